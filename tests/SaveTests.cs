/*
 * Checks persistence: progress is written to the Save string in PlayerPrefs on pause, read back
 * after Restart, kept per part, and cleared by a reset except for bought parts.
 */
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void Progress_is_saved_on_pause_and_quit_and_restored_at_the_next_start()
    {
        // Number 2 is already in the save at pause; one more tap before restarting brings Number
        // and IDsms to 3.
        Press("Game.Continue", "Game.open_ProloguePanel", "wait 3", "Prologue.NEXT", "pause");
        Assert.Contains("\"Number\":2", PlayerPrefs.GetString("Save"));

        Press("Prologue.NEXT");
        Restart();
        Assert.Equal((1, 1, 3, 3), (Game.startGame, Game.startGameTwo, Prologue.Number, Prologue.IDsms));
    }

    [Fact]
    public void Part_three_restarts_at_its_saved_message()
    {
        InPart(3, ",\"part1\":1,\"part2\":1");
        Press("PartThree.NEXT", "PartThree.NEXT", "PartThree.NEXT");
        Restart();
        Assert.Equal((1, 4), (PartThree.PageP3, PartThree.NumberP3));
    }

    [Fact]
    public void Resetting_progress_starts_a_new_game_but_keeps_purchases()
    {
        Press("Game.Continue", "Game.open_ProloguePanel", "wait 3", "Prologue.NEXT", "Game.BuyPartsMethod");
        // After confirming the reset, startGame, qqq, Number and clicks are back to zero on
        // restart while BUYPARTS stays 1.
        Press("Prologue.BackMainPanel", "Game.YesResetProgress", "Game.open_WarnPanel");
        Assert.True(Shown("MainPanel/WarnPanel"));

        Restart();
        Assert.Equal((0, 0, 0), (Game.startGame, Game.qqq, Prologue.Number));
        Assert.Equal((1, 1, 0), (Prologue.Page, Prologue.IDsms, Prologue.clicks));
        Assert.Equal(1, Game.BUYPARTS);
    }
}
