/*
 * Drags the s6 handle: it holds x 4.01 and moves only in y, between -2.34 and -2, changing the
 * height of u until release. With pslected 0, hand2 keeps a tween after release, and with 1, hand
 * does.
 */
using UnityEngine;
using Xunit;

public class S6DragTests
{
    [Fact]
    public void HandleSlidesOnlyVerticallyAndReleaseStopsTheHint()
    {
        // Reset to 0 at the end so later tests start from the same value.
        GameManager.Instance.pslected = 0;
        Play.Load("s6");
        Play.Wait(0.1f);
        var handle = Play.Find("handle");
        float u = Play.Find("u").transform.position.y;
        Host.Press(handle);
        Host.Point(9f, -5f);
        Play.Wait(0.2f);
        Assert.Equal(4.01f, handle.transform.position.x, 3);
        Assert.Equal(-2.34f, handle.transform.position.y, 3);
        Assert.NotEqual(u, Play.Find("u").transform.position.y);
        Host.Point(0f, 5f);
        Play.Wait(0.1f);
        Assert.Equal(-2f, handle.transform.position.y, 3);
        Host.Release();
        // -2.17 is the midpoint of the bounds -2.34 and -2 that the drag reached.
        Assert.Equal(-2.17f, handle.transform.position.y, 3);
        Assert.Null(Play.Find("hand").GetComponent<iTween>());
        Assert.NotNull(Play.Find("hand2").GetComponent<iTween>());
        u = Play.Find("u").transform.position.y;
        Play.Wait(0.2f);
        Assert.Equal(u, Play.Find("u").transform.position.y);

        GameManager.Instance.pslected = 1;
        Play.Load("s6");
        Play.Wait(0.1f);
        Play.Drag("handle", 4f, -2f);
        Assert.NotNull(Play.Find("hand").GetComponent<iTween>());
        Assert.Null(Play.Find("hand2").GetComponent<iTween>());
        GameManager.Instance.pslected = 0;
    }
}
