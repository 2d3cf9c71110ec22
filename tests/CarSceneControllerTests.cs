/*
 * Plays CarSceneController from one shared setup: AssembleTheCar places four pieces, sees the car
 * under s8, taps freeButton and waits until the car's Rigidbody2D has no constraints and bb shows
 * eo. From there goButton drives the car to (3, -1.16) with the ca sound playing, and stopButton
 * freezes the car, the left gear and the sound. The colour picked in TruckSceneController carries
 * into both car sprites.
 */
using UnityEngine;
using Xunit;

public class CarSceneControllerTests
{
    /// <summary>Places the four parts, frees the car and waits until its drive along the path is ready.</summary>
    static void AssembleTheCar()
    {
        Play.Load("CarSceneController");
        Play.Wait(6.1f);
        for (int i = 1; i <= 4; i++)
        {
            Play.PlaceOnOutline("t" + i);
            Play.Wait(i == 2 ? 5.1f : 1.1f);
        }
        Play.Wait(4f);
        Assert.Equal("s8", Play.Find("car").transform.parent.name);
        Play.Tap("freeButton");
        Play.Wait(6.7f);
        Assert.Equal(RigidbodyConstraints2D.None, Play.Find("car").GetComponent<Rigidbody2D>().constraints);
        Assert.Equal("eo", Play.SpriteName("bb"));
    }

    [Fact]
    public void CarDrivesThePathThenLevel10()
    {
        AssembleTheCar();
        Play.Wait(1f);
        Assert.Equal(-2.16f, Play.Find("car").transform.position.x, 2);
        Play.Tap("goButton");
        Assert.True(Play.Find("ca").GetComponent<AudioSource>().isPlaying);
        Play.Wait(3.1f);
        Assert.Equal(3f, Play.Find("car").transform.position.x, 2);
        Assert.Equal(-1.16f, Play.Find("car").transform.position.y, 2);
        Play.Wait(3.2f);
        Assert.Contains("level 10", Play.Output(() => Play.Tap("next")));
    }

    [Fact]
    public void PauseAllHaltsTheCarAndGearsAndResumeAllGoesOn()
    {
        AssembleTheCar();
        Play.Tap("goButton");
        Play.Wait(1.1f);
        Play.Tap("stopButton");
        float x = Play.Find("car").transform.position.x, gear = Play.Find("gearLeft").transform.localEulerAngles.z;
        Play.Wait(1f);
        // Exact equality one second after stopButton means neither the car's move nor the gear's
        // turn advanced at all while halted.
        Assert.Equal(x, Play.Find("car").transform.position.x);
        Assert.Equal(gear, Play.Find("gearLeft").transform.localEulerAngles.z);
        Assert.False(Play.Find("ca").GetComponent<AudioSource>().isPlaying);
        Play.Tap("goButton");
        Play.Wait(0.5f);
        // Tapping goButton again moves the car on from where it halted.
        Assert.True(Play.Find("car").transform.position.x > x);
    }

    [Fact]
    public void CarShowsTheColourChosenInThePaintingScene()
    {
        Play.Load("TruckSceneController");
        Play.Wait(3.6f);
        Play.Tap("BlueButton");
        // The colour choice has to outlive the scene load, since both car sprites are read one
        // frame after CarSceneController opens.
        Play.Load("CarSceneController");
        Play.Wait(Host.FrameTime);
        Assert.Equal("bluecar", Play.SpriteName("car"));
        Assert.Equal("bluecar", Play.SpriteName("car2"));
    }
}
