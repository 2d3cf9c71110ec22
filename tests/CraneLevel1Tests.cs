/*
 * Works the CraneLevel1 lever by pressing h and pointing. Held right at x 4.6, it lifts z1, z2 and
 * z4 into the hand, and they ride on cargotruck to x 15.64 before next loads level 2; x 4.3
 * silences the crane sound and x 4.0 sends the crane left.
 */
using UnityEngine;
using Xunit;

public class CraneLevel1Tests
{
    [Fact]
    public void CraneLoadsThreePiecesOntoTheTruckAndGoesToLevel2()
    {
        Play.Load("CraneLevel1");
        Play.Wait(11f);
        foreach (var piece in new[] { "z1", "z2", "z4" })
        {
            Host.Press(Play.Find("h"));
            Host.Point(4.6f, -1.57f);
            // Frames step one at a time, up to 300, until the piece has a parent, so the lever is
            // held only as long as the pickup takes.
            for (int frames = 0; frames < 300 && Play.Find(piece).transform.parent == null; frames++)
                Host.Frame();
            Host.Release();
            Play.Wait(1.2f);
            Assert.Equal("hand", Play.Find(piece).transform.parent.name);
        }
        Play.Wait(15f);
        foreach (var piece in new[] { "z1", "z2", "z4" })
            Assert.Equal("cargotruck", Play.Find(piece).transform.parent.name);
        Assert.Equal(15.64f, Play.Find("cargotruck").transform.position.x, 2);
        Assert.Contains("level 2", Play.Output(() => Play.Tap("next")));
    }

    [Fact]
    public void LeverHeldRightKeepsTheCraneSoundGoingTheMiddleStopsItAndLeftSendsTheCraneBack()
    {
        Play.Load("CraneLevel1");
        Play.Wait(11f);
        var crane = Play.Find("truck");
        Host.Press(Play.Find("h"));
        Host.Point(4.6f, -1.57f);
        Play.Wait(0.2f);
        Assert.True(Play.Find("crane").GetComponent<AudioSource>().time > 0.1f);
        Host.Point(4.3f, -1.57f);
        Play.Wait(0.1f);
        Assert.False(Play.Find("crane").GetComponent<AudioSource>().isPlaying);
        float right = crane.transform.position.x;
        Host.Point(4f, -1.57f);
        Play.Wait(1f);
        Assert.True(crane.transform.position.x < right);
        Host.Release();
    }
}
