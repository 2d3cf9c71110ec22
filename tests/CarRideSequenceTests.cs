/*
 * Plays CarRideSequence: five pieces dragged onto their outlines 1.1 seconds apart bring the car
 * to x 25.81 within 13 seconds, after which next loads level 5.
 */
using UnityEngine;
using Xunit;

public class CarRideSequenceTests
{
    [Fact]
    public void FivePiecesPlacedThenTheCarFinishesAndLevel5()
    {
        Play.Load("CarRideSequence");
        Play.Wait(6.6f);
        for (int i = 1; i <= 5; i++)
        {
            Play.PlaceOnOutline("t" + i);
            Play.Wait(1.1f);
        }
        Play.Wait(13f);
        Assert.Equal(25.81f, Play.Find("car").transform.position.x, 2);
        Assert.Contains("level 5", Play.Output(() => Play.Tap("next")));
    }

    [Fact]
    public void PieceDroppedAwayGoesBackAndTheCountStays()
    {
        Play.Load("CarRideSequence");
        Play.Wait(6.6f);
        Play.Drag("t1", 3f, 3f);
        Play.Wait(0.1f);
        // Dropped at (3, 3), off its outline, t1 is back at (-1.23, -0.13) within 0.1 seconds,
        // with its outline hidden and progress still at 1.
        Assert.Equal(-1.23f, Play.Find("t1").transform.position.x, 2);
        Assert.Equal(-0.13f, Play.Find("t1").transform.position.y, 2);
        Assert.Equal(0f, Play.Alpha("t1a"));
        Assert.Equal(1, Play.Find("s4").GetComponent<CarRideSequence>().ProgressIndex);
    }
}
