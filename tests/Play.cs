using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the one scene that the engine stand-in keeps: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a scene of the example as a player would, through the host's part.</summary>
static class Play
{
    public static void Load(string scene) => Assert.True(Scenes.Load(scene));

    public static GameObject Find(string name) => GameObject.Find(name);

    public static void Wait(float seconds) => Host.Step(seconds);

    /// <summary>Presses the object, drags the touch to (x, y) for the given time, and lets go.</summary>
    public static void Drag(string name, float x, float y, float seconds = 0.1f)
    {
        Host.Press(Find(name));
        Host.Point(x, y);
        Host.Step(seconds);
        Host.Release();
    }

    /// <summary>Drags the piece onto its outline (its name plus "a") and checks that the outline shows.</summary>
    public static void PlaceOnOutline(string piece)
    {
        var outline = Find(piece + "a").transform.position;
        Drag(piece, outline.x, outline.y);
        Assert.Equal(1f, Alpha(piece + "a"));
    }

    public static void Tap(string name)
    {
        Host.Press(Find(name));
        Host.Release();
    }

    public static float Alpha(string name) => Find(name).GetComponent<tk2dSprite>().color.a;

    public static string SpriteName(string name)
    {
        var sprite = Find(name).GetComponent<tk2dSprite>();
        return sprite.Collection.spriteNames[sprite.spriteId];
    }

    /// <summary>What the action prints to standard output.</summary>
    public static string Output(Action action)
    {
        var before = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(before);
        }
        return text.ToString();
    }
}
