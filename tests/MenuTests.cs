/*
 * Presses the main menu's buttons and checks which panels show: switching panels, the rating link,
 * the warning before a new game, and buying parts and opening them in order. Each test starts on a
 * save of its own, and StartFrom loads Save fields as if an earlier run wrote them.
 */
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Menu_buttons_switch_the_panels()
    {
        Press("Game.open_ChaptersPanel");
        Assert.True(Shown("MainPanel/ChaptersPanel"));
        Assert.False(Shown("MainPanel/MainBttns"));

        Press("Game.open_MainBttns", "Game.open_SettingPanel");
        Assert.True(Shown("MainPanel/SettingPanel"));
        Assert.False(Shown("MainPanel/ChaptersPanel"));

        Press("Game.open_MainBttns");
        Assert.True(Shown("MainPanel/MainBttns"));
        Assert.False(Shown("MainPanel/SettingPanel"));
    }

    [Fact]
    public void Rating_opens_the_store_page()
    {
        // Output catches what the press prints, and the stub's OpenURL prints the address instead
        // of opening it.
        Assert.Contains("OpenURL: market://details?id=", Output("Game.rating"));
    }

    [Fact]
    public void A_new_game_warns_then_opens_the_prologue_and_its_first_message()
    {
        Press("Game.open_WarnPanel");
        Assert.True(Shown("MainPanel/WarnPanel"));

        Press("Game.Continue", "Game.open_ProloguePanel");
        Assert.True(Shown("ProloguePanel"));
        // Right after the press both panels show; MainPanel goes only after the wait below.
        Assert.True(Shown("MainPanel"));

        Press("wait 3");
        Assert.False(Shown("MainPanel"));
        Assert.False(Shown("MainPanel/WarnPanel"));
        Assert.True(Shown("ProloguePanel/FirstSms"));
        Assert.True(Shown("ProloguePanel/PROLOGUETEXT"));
        Assert.Equal(1, Prologue.Number);
    }

    [Fact]
    public void The_warning_and_the_prologue_need_a_fresh_start_and_Continue()
    {
        // Opened before the warning and Continue, the prologue stays shut. Continue pressed before
        // the warning then keeps the warning from opening.
        Press("Game.open_ProloguePanel", "wait 3");
        Assert.False(Shown("ProloguePanel"));

        Press("Game.Continue", "Game.open_WarnPanel");
        Assert.False(Shown("MainPanel/WarnPanel"));
    }

    [Fact]
    public void Parts_stay_shut_until_bought_and_the_prologue_end_flashes()
    {
        // With the prologue done but no BUYPARTS in the save, the button that buys the parts
        // shows.
        StartFrom("\"startGame\":1,\"qqq\":1");
        Assert.True(Shown("MainPanel/ActivatePartsBttn"));

        Press("Game.open_Part1Panel", "Game.open_ProloguePanel");
        Assert.False(Shown("Part1Panel"));
        Assert.True(Shown("PrologueEnd"));
        // One second is 60 frames, and by then PrologueEnd has hidden again.
        Press("wait 1");
        Assert.False(Shown("PrologueEnd"));

        Press("Game.BuyPartsMethod", "Game.open_Part1Panel");
        Assert.True(Shown("Part1Panel"));
        Press("wait 3.5");
        Assert.False(Shown("MainPanel"));
        Assert.True(Shown("Part1Panel/SMS1"));
        Assert.Equal(1, PartOne.NumberP1);
    }

    [Fact]
    public void Parts_open_only_in_order()
    {
        StartFrom("\"startGame\":1,\"qqq\":1,\"BUYPARTS\":1");
        // Bought, but with part one not done, neither later part opens.
        Press("Game.open_Part2Panel", "Game.open_Part3Panel");
        Assert.False(Shown("Part2Panel"));
        Assert.False(Shown("Part3Panel"));
    }
}
