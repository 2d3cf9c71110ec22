using UnityEngine;
using Xunit;

/// <summary>
/// Plays IntroSequence: tapping ActionButton and wheel fills the progress panel within 3.2 seconds
/// and moves the button to y 0.54 with its glow shown. A second button tap brings the car under s3
/// at x 13, and next loads level 4.
/// </summary>
public class IntroSequenceTests
{
    [Fact]
    public void WheelThenButtonBringTheCarOutThenLevel4()
    {
        Play.Load("IntroSequence");
        Play.Wait(2.1f);
        Play.Tap("ActionButton");
        Play.Tap("wheel");
        Play.Wait(3.2f);
        Assert.Equal(1f, Play.Find("ProgressPanel").transform.localScale.x);
        float stopped = Play.Find("wheel").transform.localEulerAngles.z;
        Play.Wait(1f);
        // Equal angles a second apart show that the wheel has stopped.
        Assert.Equal(stopped, Play.Find("wheel").transform.localEulerAngles.z);
        Assert.Equal(0.54f, Play.Find("ActionButton").transform.position.y, 2);
        Assert.Equal(1f, Play.Alpha("ButtonGlow"));
        Play.Tap("ActionButton");
        Play.Wait(10.3f);
        Assert.Equal("s3", Play.Find("car").transform.parent.name);
        Assert.Equal(13f, Play.Find("car").transform.position.x, 2);
        Play.Wait(3.2f);
        Assert.Contains("level 4", Play.Output(() => Play.Tap("next")));
    }
}
