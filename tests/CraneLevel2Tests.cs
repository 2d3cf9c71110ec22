/*
 * Plays CraneLevel2: a wheel tap sends the trash to dish1 and, 7.5 seconds later, has removed the
 * wheel's LoopRotate. After a second tap, dropping the lighter at (-2, -2) lights the fire, which
 * is out 10.5 seconds later with lava shown and DishPiece in dish2. Tapping hand then shrinks the
 * lava to zero width and tilts Pivot2 to -87.
 */
using UnityEngine;
using Xunit;

public class CraneLevel2Tests
{
    [Fact]
    public void TrashMeltsAndPoursThenLevel3()
    {
        Play.Load("CraneLevel2");
        Play.Wait(5f);
        Play.Tap("wheel");
        Play.Wait(7.5f);
        Assert.Null(Play.Find("wheel").GetComponent<LoopRotate>());
        Assert.Equal(1f, Play.Alpha("i1"));
        Assert.Equal("dish1", Play.Find("trash").transform.parent.name);
        Play.Tap("wheel");
        Play.Wait(3.2f);
        Play.Drag("lighter", -2f, -2f);
        Assert.Equal(1f, Play.Alpha("fire"));
        Play.Wait(10.5f);
        Assert.Equal(0f, Play.Alpha("fire"));
        Assert.Equal(1f, Play.Alpha("lava"));
        Assert.Equal("dish2", Play.Find("DishPiece").transform.parent.name);
        Play.Tap("hand");
        Play.Wait(6f);
        Assert.Equal(0f, Play.Find("lava").transform.localScale.x);
        Assert.Equal(-87f, Play.Find("Pivot2").transform.localEulerAngles.z);
        Assert.Contains("level 3", Play.Output(() => Play.Tap("next")));
    }

    [Fact]
    public void LighterDroppedOutsideTheZoneGoesBack()
    {
        Play.Load("CraneLevel2");
        Play.Wait(12.5f);
        Play.Tap("wheel");
        Play.Wait(3.2f);
        Play.Drag("lighter", 0f, 0f);
        Play.Wait(0.1f);
        // Dropped at (0, 0), the lighter is back at (-5.66, -2.1) within 0.1 seconds and the fire
        // stays unlit.
        Assert.Equal(-5.66f, Play.Find("lighter").transform.position.x, 2);
        Assert.Equal(-2.1f, Play.Find("lighter").transform.position.y, 2);
        Assert.Equal(0f, Play.Alpha("fire"));
    }
}
