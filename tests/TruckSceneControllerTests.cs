/*
 * Paints in TruckSceneController: a colour button sets GameManager.Instance.ps and the carp
 * sprite, and holding the brush over the car at (0, -0.2) plays the red particles and the pp sound
 * while the alpha of carp climbs to full. Once the car is painted, the truck drives to x 13.09 and
 * next loads level 9; held off the car, the brush paints nothing and returns to x 3.85.
 */
using UnityEngine;
using Xunit;

public class TruckSceneControllerTests
{
    [Fact]
    public void RedPaintedToFullThenLevel9()
    {
        Play.Load("TruckSceneController");
        Play.Wait(3.6f);
        Play.Tap("RedButton");
        Assert.Equal(2, GameManager.Instance.ps);
        Assert.Equal("redcar", Play.SpriteName("carp"));
        Play.Wait(2.1f);
        Host.Press(Play.Find("brush"));
        Host.Point(0f, -0.2f);
        Play.Wait(1f);
        Assert.True(Play.Find("red").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Play.Find("pp").GetComponent<AudioSource>().isPlaying);
        // An alpha between 0.1 and 0.9 after one second shows that the paint builds up over time
        // rather than at once.
        Assert.InRange(Play.Alpha("carp"), 0.1f, 0.9f);
        Host.Release();
        Assert.False(Play.Find("red").GetComponent<ParticleSystem>().isPlaying);
        Host.Press(Play.Find("brush"));
        Host.Point(0f, -0.2f);
        Play.Wait(3.5f);
        Host.Release();
        Assert.True(Play.Alpha("carp") >= 1f);
        Assert.False(Play.Find("red").GetComponent<ParticleSystem>().isPlaying);
        Play.Wait(7f);
        Assert.Equal(13.09f, Play.Find("truck").transform.position.x, 2);
        Assert.Contains("level 9", Play.Output(() => Play.Tap("next")));
    }

    [Fact]
    public void BrushHeldOffTheCarPaintsNothingAndGoesBack()
    {
        Play.Load("TruckSceneController");
        Play.Wait(3.6f);
        Play.Tap("PurpleButton");
        Play.Wait(2.1f);
        Play.Drag("brush", 0f, -3f, 1f);
        Assert.Equal(0f, Play.Alpha("carp"));
        Assert.False(Play.Find("pp").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(3.85f, Play.Find("brush").transform.position.x, 2);
    }
}
