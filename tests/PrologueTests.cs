/*
 * Walks the prologue's message script: each NEXT reveals the next SMS slot, the tap after the
 * ninth slot turns the page, and some message numbers raise a question whose option sets Change
 * and moves Number on to a branch. Further tests cover the wake-up clicker on page four, the end
 * at message 125 that unlocks the parts button, and resuming from saved state. Page, Number, IDsms
 * and Change are seeded with InPrologue and compared as tuples.
 */
using UnityEngine.UI;
using Xunit;

public class PrologueTests : GameTest
{
    [Fact]
    public void Each_tap_shows_one_message_and_the_tap_after_the_ninth_turns_the_page()
    {
        // After the opening wait, one NEXT shows SMS2 with text but not SMS3, so each tap reveals
        // a single slot.
        Press("Game.Continue", "Game.open_ProloguePanel", "wait 3", "Prologue.NEXT", "wait 0.1");
        Assert.True(Shown("ProloguePanel/SMS2"));
        Assert.NotEqual("", TextOf("ProloguePanel/SMS2"));
        Assert.False(Shown("ProloguePanel/SMS3"));

        Press("Prologue.NEXT");
        Assert.True(Shown("ProloguePanel/SMS3"));
        Assert.False(Shown("ProloguePanel/SMS4"));

        // IDsms 9 is the last slot on the page; the next tap briefly shows OtherPanel, then the
        // page restarts at SMS1 with new text while Page and Number each go up by one, 5 to 6 and
        // 76 to 77.
        InPrologue("\"Page\":5,\"Number\":76,\"IDsms\":9");
        var lastPage = TextOf("ProloguePanel/SMS1");
        Press("Prologue.NEXT");
        Assert.True(Shown("ProloguePanel/OtherPanel"));
        Press("wait 2");
        Assert.False(Shown("ProloguePanel/OtherPanel"));
        Assert.False(Shown("ProloguePanel/SMS2"));
        Assert.True(Shown("ProloguePanel/SMS1"));
        Assert.NotEqual(lastPage, TextOf("ProloguePanel/SMS1"));
        Assert.Equal((6, 77), (Prologue.Page, Prologue.Number));
    }

    [Fact]
    public void Question_one_options_lead_to_their_branch_texts()
    {
        // Indexed by option number, so slot 0 stays unused.
        var texts = new string[3];
        foreach (var option in new[] { 1, 2 })
        {
            // A second tap before the question is up changes nothing.
            InPrologue("\"Number\":7,\"IDsms\":7");
            Press("Prologue.NEXT", "Prologue.NEXT", "wait 3.5");
            Assert.True(Shown("ProloguePanel/Option1"));
            Press($"Prologue.SelectOption{option}", "wait 2");
            // Either option at message 7 lands on message 9 with Change equal to the chosen
            // option; only the branch text differs.
            Assert.Equal((option, 9), (Prologue.Change, Prologue.Number));
            Assert.False(Shown("ProloguePanel/Option1"));
            texts[option] = TextOf("ProloguePanel/SMS1");
        }
        Assert.NotEqual("", texts[1]);
        Assert.NotEqual(texts[1], texts[2]);
    }

    [Fact]
    public void Questions_five_and_eight_record_the_dream_and_the_parent()
    {
        // Page 3 message 55 is question five, whose third option records dreams as 3 and sets
        // Change to 9.
        InPrologue("\"Page\":3,\"Number\":55,\"IDsms\":9");
        Press("Prologue.NEXT", "wait 3.5", "Prologue.SelectOption3", "wait 2");
        Assert.Equal((3, 9), (Prologue.dreams, Prologue.Change));

        // Page 7 message 114 is question eight; option 1 records deadParent as 2 and sets Change
        // to 14.
        InPrologue("\"Page\":7,\"Number\":114,\"IDsms\":9");
        Press("Prologue.NEXT", "wait 3.5", "Prologue.SelectOption1", "wait 2");
        Assert.Equal((2, 14), (Prologue.deadParent, Prologue.Change));
    }

    [Fact]
    public void Branches_skip_the_scenes_they_leave_out()
    {
        // Change 1 skips question 3 and goes on to page 2.
        InPrologue("\"Number\":17,\"IDsms\":9,\"Change\":1");
        // The jump lands on message 28 of page 2 without ever setting question, which stays 0.
        Press("Prologue.NEXT", "wait 2");
        Assert.Equal((2, 28, 0), (Prologue.Page, Prologue.Number, Prologue.question));

        // Change 2 asks question 3.
        InPrologue("\"Number\":17,\"IDsms\":9,\"Change\":2");
        Press("Prologue.NEXT", "wait 3.5");
        Assert.Equal((3, 18), (Prologue.question, Prologue.Number));
        Assert.True(Shown("ProloguePanel/Option1"));

        // Declining at question 4 skips the Change 5 scene.
        InPrologue("\"Page\":2,\"Number\":36,\"IDsms\":9");
        // Option 2 at message 36 goes straight to Page 3, Number 47.
        Press("Prologue.NEXT", "wait 3.5", "Prologue.SelectOption2", "wait 2");
        Assert.Equal((3, 47), (Prologue.Page, Prologue.Number));
    }

    [Fact]
    public void The_wake_up_clicker_drains_until_seventy_then_continues_to_page_five()
    {
        // Page 4 message 66 is the clicker scene; ten taps and a wait leave clickAwake at 7, so
        // the count drains between taps, and the slider follows it while the tap button is off.
        InPrologue("\"Page\":4,\"Number\":66,\"IDsms\":1");
        for (var i = 0; i < 10; i++) Press("Prologue.clickAwakeMethod");
        Press("wait 2");
        Assert.Equal(7, Prologue.clickAwake);
        Assert.False(On("ProloguePanel/CLICKBTTN"));
        Assert.Equal(7f, Obj("ProloguePanel/SliderAwake").GetComponent<Slider>().value);

        while (Prologue.clickAwake < 70) Press("Prologue.clickAwakeMethod");
        Press("wait 2");
        Assert.True(Shown("ProloguePanel/ContinueObj"));
        Assert.True(On("ProloguePanel/ContinueObj"));

        Press("Prologue.clickContinue", "wait 2");
        Assert.Equal((5, 68), (Prologue.Page, Prologue.Number));
        Assert.False(Shown("ProloguePanel/ContinueObj"));
    }

    [Fact]
    public void The_prologue_ends_at_message_125_and_shows_the_parts_button()
    {
        // Message 124 under Change 14 is the final branch; the next tap ends the prologue, after
        // which Number reads 126 and prologueid, stage and qqq are set as asserted.
        InPrologue("\"Page\":7,\"Number\":124,\"IDsms\":9,\"Change\":14");
        Press("Prologue.NEXT", "wait 4");
        Assert.True(Shown("PrologueEnd"));
        Assert.True(Shown("ProloguePanel/BackMainPanelBttn"));
        Assert.Equal((1, 1, 126, 2), (Game.prologueid, Prologue.stage, Prologue.Number, Game.qqq));

        Press("Prologue.BackMainPanel", "wait 0.1");
        Assert.False(Shown("ProloguePanel"));
        Assert.True(Shown("MainPanel/ActivatePartsBttn"));
    }

    [Fact]
    public void A_started_prologue_resumes_where_it_was_left_but_not_once_left()
    {
        // With stage 0 the prologue is unfinished, so reopening shows it over the main panel until
        // the wait hides the main panel and resumes at SMS2; with stage 1 below the panel stays
        // closed.
        StartFrom("\"startGame\":1,\"startGameTwo\":1,\"qqq\":1,\"stage\":0,\"prologueid\":0,\"Number\":2,\"IDsms\":2");
        Press("Prologue.open_ProloguePanelTwo");
        Assert.True(Shown("ProloguePanel"));
        Assert.True(Shown("MainPanel"));
        Press("wait 3.5");
        Assert.False(Shown("MainPanel"));
        Assert.True(Shown("ProloguePanel/SMS2"));

        StartFrom("\"startGame\":1,\"startGameTwo\":1,\"qqq\":1,\"stage\":1,\"prologueid\":0,\"Number\":2");
        Press("Prologue.open_ProloguePanelTwo");
        Assert.False(Shown("ProloguePanel"));
    }
}
