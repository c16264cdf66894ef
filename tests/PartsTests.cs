/*
 * Plays chapters through typed taps, starting from saves set up by InPart. The tests check the
 * messages shown, the progress counters and the end marks left in Game. PlayUntil taps NEXT, or
 * picks an option when the options are up, until a counter reaches a chapter's last message.
 */
using Xunit;

public class PartsTests : GameTest
{
    [Fact]
    public void Part_one_plays_through_its_questions_to_its_end()
    {
        InPart(1);
        Press("PartOne.NEXT");
        Assert.True(Shown("Part1Panel/SMS2"));
        Assert.False(Shown("Part1Panel/SMS3"));

        // At most 300 rounds of a tap and two seconds, after which PlayUntil's own assert fails if
        // message 96 was never reached.
        PlayUntil("PartOne", "Part1Panel", () => PartOne.NumberP1 == 96);
        Press("wait 2");
        Assert.Equal((96, 1, 1, 2), (PartOne.NumberP1, PartOne.eatPill, Game.part1, Game.qqq));
        Assert.True(Shown("Part1Panel/Part1End"));

        Press("PartOne.BackMainPanel");
        Assert.False(Shown("Part1Panel"));
        Assert.True(Shown("MainPanel"));

        // A second tap before the question is up changes nothing.
        InPart(1, ",\"PageP1\":1,\"NumberP1\":9");
        // From NumberP1 9, the expected state is message 10 with questionP1 at 1.
        Press("PartOne.NEXT", "PartOne.NEXT", "wait 2");
        Assert.Equal((10, 1), (PartOne.NumberP1, PartOne.questionP1));
    }

    [Fact]
    public void Part_one_tells_of_the_parent_the_prologue_left()
    {
        // The first message's text is read before the second InPart rebuilds the scene, so the two
        // values of deadParent can be compared.
        InPart(1, ",\"deadParent\":1");
        var father = TextOf("Part1Panel/SMS1");
        InPart(1, ",\"deadParent\":2");
        Assert.NotEqual("", father);
        Assert.NotEqual(father, TextOf("Part1Panel/SMS1"));
    }

    [Fact]
    public void Part_two_opens_after_part_one_and_starts_its_counters()
    {
        InPart(2, ",\"part1\":1");
        Assert.True(Shown("Part2Panel"));
        Assert.False(Shown("MainPanel"));
        Assert.Equal((1, 1, 1, 1), (PartTwo.PageP2, PartTwo.NumberP2, PartTwo.startSmsP2, Game.OnAudioPart2));
    }

    [Fact]
    public void Part_three_plays_to_its_end_and_is_marked_done()
    {
        InPart(3, ",\"part1\":1,\"part2\":1");
        PlayUntil("PartThree", "Part3Panel", () => PartThree.NumberP3 == 46);
        Press("wait 3");
        Assert.Equal((46, 6, 1, 2), (PartThree.NumberP3, PartThree.PageP3, Game.part3, Game.qqq));
        Assert.True(Shown("Part3Panel/Part3End"));

        // With part3 marked done, opening Part3Panel again leaves it shut.
        Press("PartThree.BackMainPanel", "Game.open_Part3Panel");
        Assert.False(Shown("Part3Panel"));
    }
}
