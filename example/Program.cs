// The start: does the host's part for the game's scripts. It reads commands from standard input,
// one a line: load SCENE, wait SECONDS, tap NAME, press NAME, point X Y, release, show NAME.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Both settings make float.Parse and the "0.##" formats in Show use the invariant culture,
        // so "wait 0.5" reads the dot as the decimal mark whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string line;
        // ReadLine gives null at the end of input, which ends the loop. Blank lines are skipped,
        // and every other line is trimmed and split at its first space only.
        while ((line = Console.ReadLine()) != null)
            if (line.Trim() != "")
                Console.WriteLine(Run(line.Trim().Split(' ', 2)));
    }

    static string Run(string[] words)
    {
        // With Split(' ', 2) the argument keeps any inner spaces, so "point 1.5 -2" gives "1.5
        // -2". A bare command gets "" as its argument.
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "load":
                return Scenes.Load(argument) ? "loaded " + argument : "no scene " + argument;
            case "wait":
                // Host.Step rounds the time to frames of 0.02 s, so "wait 0.5" runs 25 frames. A
                // non-numeric argument makes float.Parse throw.
                Host.Step(float.Parse(argument));
                return "waited " + argument;
            case "point":
                // Empty entries are dropped, so several spaces between X and Y still give two
                // numbers. The point is in world units.
                var xy = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();
                Host.Point(xy[0], xy[1]);
                return "pointing at " + argument;
            case "release":
                Host.Release();
                return "released";
            case "tap":
            case "press":
            case "show":
                // Find returns the first object of that name in the scene list. Where several
                // objects share a name, only the first one built is reached.
                var target = GameObject.Find(argument);
                if (target == null)
                    return "no object " + argument;
                if (words[0] == "show")
                    return Show(target);
                // A tap presses and releases with no frame between, so the target gets OnMouseDown
                // and OnMouseUp but never OnMouseDrag. After a press, each frame of a later wait
                // sends OnMouseDrag until release.
                Host.Press(target);
                if (words[0] == "press")
                    return "pressing " + argument;
                Host.Release();
                return "tapped " + argument;
            default:
                return "unknown command: " + string.Join(" ", words);
        }
    }

    /// <summary>One line: position, parent, scale, rotation, sprite, what plays, the button and the components.</summary>
    public static string Show(GameObject target)
    {
        var t = target.transform;
        string text = string.Format("{0} at ({1:0.##}, {2:0.##}) parent {3} scale ({4:0.##}, {5:0.##}) rotation {6:0.#}",
            target.name, t.position.x, t.position.y, t.parent == null ? "-" : t.parent.name, t.localScale.x, t.localScale.y, t.localEulerAngles.z);
        var sprite = target.GetComponent<tk2dSprite>();
        if (sprite != null)
            text += string.Format(" sprite {0} alpha {1:0.###}", sprite.Collection == null ? "-" : sprite.Collection.spriteNames[sprite.spriteId], sprite.color.a);
        if (target.GetComponent<AudioSource>() != null)
            text += target.GetComponent<AudioSource>().isPlaying ? string.Format(" sound playing at {0:0.##} s", target.GetComponent<AudioSource>().time) : " sound stopped";
        if (target.GetComponent<ParticleSystem>() != null)
            text += target.GetComponent<ParticleSystem>().isPlaying ? " particles playing" : " particles stopped";
        if (target.GetComponent<tk2dSpriteAnimator>() != null)
            text += target.GetComponent<tk2dSpriteAnimator>().Playing ? " animation playing" : " animation stopped";
        if (target.GetComponent<tk2dButton>() != null)
            text += target.GetComponent<tk2dButton>().enabled ? " button enabled" : " button disabled";
        // Skip(1) drops the Transform, which the GameObject constructor adds as the first
        // component.
        return text + " [" + string.Join(", ", target.GetComponents<Component>().Skip(1).Select(c => c.GetType().Name)) + "]";
    }
}
