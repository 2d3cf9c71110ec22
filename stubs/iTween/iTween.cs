// Stand-in for the iTween tweening script: MoveTo, RotateTo, RotateBy, ScaleTo, Pause, Resume,
// Stop and Hash, run by the engine stand-in's frames. Every ease type eases linearly.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutCirc, easeOutElastic, easeOutBounce, easeOutQuart, easeInBounce, easeInElastic }

    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float clock;
    bool running, paused;
    Vector3 from, to;
    Vector3[] path;

    /// <summary>Builds the arguments from name, value pairs; names are read without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An odd last argument is dropped here without notice, whereas iTween logs an error and
        // returns null for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "rotateby", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

    /// <summary>Stops the clock of every tween on the object, its children aside.</summary>
    public static void Pause(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>())
            tween.paused = true;
    }

    public static void Resume(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>())
            tween.paused = false;
    }

    /// <summary>Ends every tween on the object without its oncomplete.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>())
            Destroy(tween);
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    string Group => kind == "rotateby" ? "rotate" : kind;

    float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    bool Local => args.ContainsKey("islocal") && (bool)args["islocal"];

    Vector3 Value
    {
        get
        {
            switch (Group)
            {
                case "move": return Local ? transform.localPosition : transform.position;
                // Rotation always reads and writes local Euler angles in this stub, while iTween
                // rotates in world space unless islocal is true.
                case "rotate": return transform.localEulerAngles;
                default: return transform.localScale;
            }
        }
        set
        {
            switch (Group)
            {
                case "move":
                    if (Local) transform.localPosition = value;
                    else transform.position = value;
                    break;
                case "rotate": transform.localEulerAngles = value; break;
                default: transform.localScale = value; break;
            }
        }
    }

    void Begin()
    {
        running = true;
        foreach (var other in GetComponents<iTween>())
            if (other != this && other.running && other.Group == Group)
                Destroy(other);
        from = Value;
        if (kind == "rotateby")
            to = from + new Vector3(Number("x", 0f), Number("y", 0f), Number("z", 0f)) * 360f;
        else
            to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
        // The path starts at the object's current position, and Apply crosses its legs as straight
        // lines at an even speed, whereas iTween moves along a smooth curve through the nodes.
        if (args["path"] is Vector3[] nodes)
            path = new[] { from }.Concat(nodes).ToArray();
    }

    void Update()
    {
        if (paused)
            return;
        clock += Time.deltaTime;
        if (!running)
        {
            float delay = Number("delay", 0f);
            if (clock < delay)
                return;
            clock -= delay;
            Begin();
        }
        float time = Number("time", 1f);
        float t = time > 0f ? clock / time : 1f;
        var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop == LoopType.none && t >= 1f)
        {
            Apply(1f);
            Destroy(this);
            var message = args["oncomplete"] as string;
            if (!string.IsNullOrEmpty(message))
                ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
            return;
        }
        if (loop == LoopType.loop)
            t %= 1f;
        else if (loop == LoopType.pingPong)
            t = 1f - Math.Abs(t % 2f - 1f);
        Apply(t);
    }

    void Apply(float t)
    {
        if (path == null)
        {
            Value = from + (to - from) * t;
            return;
        }
        float total = 0f;
        for (int i = 1; i < path.Length; i++)
            total += Length(path[i] - path[i - 1]);
        float left = total * t;
        for (int i = 1; i < path.Length; i++)
        {
            float length = Length(path[i] - path[i - 1]);
            if (left <= length || i == path.Length - 1)
            {
                Value = path[i - 1] + (path[i] - path[i - 1]) * (length > 0f ? Math.Min(left / length, 1f) : 1f);
                return;
            }
            left -= length;
        }
    }

    static float Length(Vector3 v) => (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
}
