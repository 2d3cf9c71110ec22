// The placeholder scenes of the example: for each controller, just the objects that its scripts
// find by name or keep in fields, with the components they use, placed so that its job plays.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "CraneLevel1", CraneLevel1 },
    };

    /// <summary>Empties the scene and builds the named one; GameManager lives on.</summary>
    public static bool Load(string scene)
    {
        if (!builders.ContainsKey(scene))
            return false;
        Host.Clear();
        builders[scene]();
        return true;
    }

    static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0f);
        if (tag != null)
            go.tag = tag;
        return go;
    }

    static GameObject Sprite(string name, float x, float y, GameObject parent = null, float alpha = 1f, params string[] sprites)
    {
        var go = Make(name, x, y, parent);
        var sprite = go.AddComponent<tk2dSprite>();
        sprite.color = new Color(1f, 1f, 1f, alpha);
        if (sprites.Length > 0)
            sprite.Collection = new tk2dSpriteCollectionData(sprites);
        return go;
    }

    static GameObject Boxed(GameObject go, string tag = null)
    {
        go.AddComponent<BoxCollider>();
        if (tag != null)
            go.tag = tag;
        return go;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string message, GameObject parent = null)
    {
        var go = Sprite(name, x, y, parent);
        var button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        return go;
    }

    static GameObject Camera(float x, float y)
    {
        var go = Make("camera", x, y, null, "MainCamera");
        go.AddComponent<Camera>();
        return go;
    }

    static void Sounds(params string[] names)
    {
        foreach (var name in names)
            Make(name, 0f, 0f).AddComponent<AudioSource>();
    }

    static void Particles(params string[] names)
    {
        foreach (var name in names)
            Make(name, 0f, 0f).AddComponent<ParticleSystem>();
    }

    /// <summary>A part that turns on its own (a wheel, a gear, a crane segment).</summary>
    static GameObject Spinning(GameObject go)
    {
        iTween.RotateBy(go, iTween.Hash("z", -1f, "time", 1f, "looptype", iTween.LoopType.loop));
        return go;
    }

    /// <summary>A part that bobs up and down on its own.</summary>
    static GameObject Bobbing(GameObject go, string tag = null)
    {
        if (tag != null)
            go.tag = tag;
        iTween.MoveTo(go, iTween.Hash("y", go.transform.localPosition.y + 0.2f, "islocal", true, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        return go;
    }

    // The crane object is named "truck": the lever's release and each pick-up stop it by that name.
    static void CraneLevel1()
    {
        var s1 = Make("s1", 0f, 0f);
        var level = s1.AddComponent<CraneLevel1>();
        level.camera = Camera(-4.7f, 0f);
        level.krane = Sprite("truck", -14f, 1.15f);
        level.CraneSegment1 = Spinning(Sprite("segment1", 2f, 0.5f, level.krane));
        level.CraneSegment2 = Spinning(Sprite("segment2", 4f, 0.5f, level.krane));
        level.CraneSegment3 = Spinning(Sprite("segment3", 6f, 0.5f, level.krane));
        level.hand = Boxed(Sprite("hand", 7.4f, -1.15f, level.krane));
        level.hand.AddComponent<s1_cols>();
        level.truck = Sprite("cargotruck", 20f, -0.4f);
        level.TruckWheel1 = Spinning(Sprite("wheel1", -1f, -0.6f, level.truck));
        level.TruckWheel2 = Spinning(Sprite("wheel2", 1f, -0.6f, level.truck));
        level.CargoPart1 = Boxed(Sprite("z1", 1.5f, -0.5f), "my");
        level.CargoPart2 = Boxed(Sprite("z2", 4f, -0.5f), "my");
        level.CargoPart3 = Sprite("z3", -3f, -0.5f);
        level.CargoPart4 = Boxed(Sprite("z4", 6.5f, -0.5f), "my");
        level.button = Sprite("button", 4.4f, -6f);
        level.DragItem = Sprite("h", 0f, -0.01f, level.button);
        level.LeftItem = Sprite("Sprite", -0.6f, 0f, level.button);
        level.RightItem = Sprite("Sprite (1)", 0.6f, 0f, level.button);
        for (int i = 1; i <= 3; i++)
            Bobbing(Sprite("t" + i, -6f + 2f * i, 3f));
        Sounds("crane", "trucks", "tg", "tasks", "ends", "mg", "click");
        Particles("star", "end");
        Button("next", 7.28f, -8f, s1, "gonext");
    }
}
