using Xunit;

public class CarStorySequenceTests
{
    [Fact]
    public void SixPiecesPlacedThenLevel6()
    {
        Play.Load("CarStorySequence");
        Play.Wait(12.2f);
        Assert.Equal("s5", Play.Find("car").transform.parent.name);
        for (int i = 1; i <= 6; i++)
        {
            var outline = Play.Find("t" + i + "a").transform.position;
            Play.Drag("t" + i, outline.x, outline.y);
            Assert.Equal(1f, Play.Alpha("t" + i + "a"));
            Play.Wait(1.2f);
        }
        Play.Wait(3.2f);
        Assert.Contains("level 6", Play.Output(() => Play.Tap("next")));
    }
}
