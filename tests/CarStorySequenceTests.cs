/*
 * Plays CarStorySequence: after 12.2 seconds the car sits under s5, and six pieces placed 1.2
 * seconds apart let next load level 6.
 */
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
            Play.PlaceOnOutline("t" + i);
            Play.Wait(1.2f);
        }
        Play.Wait(3.2f);
        Assert.Contains("level 6", Play.Output(() => Play.Tap("next")));
    }
}
