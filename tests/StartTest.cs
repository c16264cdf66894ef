using Xunit;

public class StartTest : GameTest
{
    [Fact]
    public void A_typed_press_reaches_its_script()
    {
        Press("Game.open_ChaptersPanel");

        Assert.True(Shown("MainPanel/ChaptersPanel"));
        Assert.False(Shown("MainPanel/MainBttns"));
    }
}
