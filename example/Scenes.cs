// The placeholder scenes of the example: for each controller, just the objects that its scripts
// find by name or keep in fields, with the components they use, placed so that its job plays.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The keys are the names that "load" accepts, one builder each. "s6" builds a scene with no
    /// controller script.
    /// </summary>
    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "CraneLevel1", CraneLevel1 },
        { "CraneLevel2", CraneLevel2 },
        { "IntroSequence", IntroSequence },
        { "CarRideSequence", CarRideSequence },
        { "CarStorySequence", CarStorySequence },
        { "s6", S6 },
        { "TruckSceneController", TruckSceneController },
        { "CarSceneController", CarSceneController },
        { "EndScreenController", EndScreenController },
    };

    /// <summary>Empties the scene and builds the named one; GameManager lives on.</summary>
    public static bool Load(string scene)
    {
        // An unknown name returns before Clear, so the scene already loaded stays as it was.
        if (!builders.ContainsKey(scene))
            return false;
        // Clear destroys every root object that is not kept, along with its children. It also
        // drops pending Invoke calls and the held touch, so nothing of the last scene acts in the
        // new one.
        Host.Clear();
        builders[scene]();
        return true;
    }

    static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        // The parent is set before localPosition, so x and y are relative to the parent. For
        // example, segment1 at (2, 0.5) under the crane at (-14, 1.15) ends up at world (-12,
        // 1.65).
        go.transform.localPosition = new Vector3(x, y, 0f);
        if (tag != null)
            go.tag = tag;
        return go;
    }

    /// <summary>
    /// alpha goes into the sprite's colour, and 0 makes it start fully transparent. Sprite names,
    /// when given, become a new collection for the sprite.
    /// </summary>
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
        // Host checks only BoxColliders for triggers, so only objects passed through Boxed can
        // meet in OnTriggerEnter, Stay and Exit. The stub's box is one unit square at default
        // scale.
        go.AddComponent<BoxCollider>();
        if (tag != null)
            go.tag = tag;
        return go;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string message, GameObject parent = null)
    {
        // Each button is also a sprite. Its target is the scene's controller object and its
        // message a method name for that object.
        var go = Sprite(name, x, y, parent);
        var button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        return go;
    }

    static GameObject Camera(float x, float y)
    {
        // The MainCamera tag matters because Camera.main takes the first object with that tag, and
        // Host uses it to turn the pointer into Input.mousePosition.
        var go = Make("camera", x, y, null, "MainCamera");
        go.AddComponent<Camera>();
        return go;
    }

    static void Sounds(params string[] names)
    {
        // Each sound or particle system is a root object of its own, named after it, so it is
        // reached by name.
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
        // The move is local: from the current y to 0.2 above and back, half a second each way.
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
        // At load the hand sits at world (-6.6, 0) and z1 at (1.5, -0.5). They are 8.1 apart in x
        // against a combined box width of 2, so nothing touches until the crane moves.
        level.hand = Boxed(Sprite("hand", 7.4f, -1.15f, level.krane));
        level.hand.AddComponent<s1_cols>();
        level.truck = Sprite("cargotruck", 20f, -0.4f);
        level.TruckWheel1 = Spinning(Sprite("wheel1", -1f, -0.6f, level.truck));
        level.TruckWheel2 = Spinning(Sprite("wheel2", 1f, -0.6f, level.truck));
        // z1, z2 and z4 are boxed and tagged "my"; z3 has no collider, so it never gets trigger
        // messages.
        level.CargoPart1 = Boxed(Sprite("z1", 1.5f, -0.5f), "my");
        level.CargoPart2 = Boxed(Sprite("z2", 4f, -0.5f), "my");
        level.CargoPart3 = Sprite("z3", -3f, -0.5f);
        level.CargoPart4 = Boxed(Sprite("z4", 6.5f, -0.5f), "my");
        level.button = Sprite("button", 4.4f, -6f);
        // h, Sprite and Sprite (1) are children of button, so their positions are relative to it;
        // h sits at world (4.4, -6.01).
        level.DragItem = Sprite("h", 0f, -0.01f, level.button);
        level.LeftItem = Sprite("Sprite", -0.6f, 0f, level.button);
        level.RightItem = Sprite("Sprite (1)", 0.6f, 0f, level.button);
        // The loop makes t1, t2 and t3 at x -4, -2 and 0, each bobbing at y 3.
        for (int i = 1; i <= 3; i++)
            Bobbing(Sprite("t" + i, -6f + 2f * i, 3f));
        Sounds("crane", "trucks", "tg", "tasks", "ends", "mg", "click");
        Particles("star", "end");
        Button("next", 7.28f, -8f, s1, "gonext");
    }

    static void CraneLevel2()
    {
        var s2 = Make("s2", 0f, 0f);
        var level = s2.AddComponent<CraneLevel2>();
        level.camera = Camera(-10f, 0f);
        level.truck2 = Sprite("truck2", -16f, -1.069f);
        level.TruckWheel1 = Spinning(Sprite("wheel1", -1f, -0.6f, level.truck2));
        level.TruckWheel2 = Spinning(Sprite("wheel2", 1f, -0.6f, level.truck2));
        // trash rides on truck2 at local (0, 0.6), so it moves with the truck, as both wheels do.
        level.trash = Sprite("trash", 0f, 0.6f, level.truck2);
        level.holder = Sprite("holder", -12f, 1.47f);
        level.Pivot1 = Sprite("Pivot1", -2.1f, -1.5f);
        level.dish1 = Sprite("dish1", -2.6f, -1f);
        level.cap = Sprite("cap", -2.61f, 5.4f);
        level.wheel = Button("wheel", -0.5f, -2.5f, s2, "StartWheelRotation");
        level.lighter = Sprite("lighter", -5.66f, -6f);
        level.fire = Sprite("fire", -2.1f, -2.1f, null, 0f);
        level.holder2 = Sprite("holder2", -10f, 1.47f);
        level.DishPiece = Sprite("DishPiece", -2.6f, -0.7f);
        // lava starts transparent like fire. As a child of DishPiece it sits at world (-2.6, -0.4)
        // and follows the piece.
        level.lava = Sprite("lava", 0f, 0.3f, level.DishPiece, 0f);
        level.dish2 = Sprite("dish2", 2.66f, -0.8f);
        level.Pivot2 = Sprite("Pivot2", 3.5f, 0f);
        level.hand = Button("hand", 4.2f, 0.5f, s2, "FinishPour");
        // i1, i2 and i3 are kept in no field and start transparent, so only a search by name
        // reaches them.
        Sprite("i1", -0.5f, -1.8f, null, 0f);
        Sprite("i2", -2.1f, -1.2f, null, 0f);
        Sprite("i3", 4.2f, 1.2f, null, 0f);
        Sounds("trucks", "mg", "tg", "click", "gg", "ends");
        Particles("end");
        Button("next", 7.28f, -8f, s2, "gonext");
    }

    static void IntroSequence()
    {
        var s3 = Make("s3", 0f, 0f);
        var intro = s3.AddComponent<IntroSequence>();
        intro.camera = Camera(-10f, 0f);
        intro.wheel = Button("wheel", -6f, -1f, s3, "OnWheelPressed");
        intro.WheelGlow = Sprite("WheelGlow", -6f, -1f, null, 0f);
        intro.ProgressPanel = Sprite("ProgressPanel", -4.7f, 2f);
        // The panel starts at a twentieth of its width in x, with y unchanged.
        intro.ProgressPanel.transform.localScale = new Vector3(0.05f, 1f, 1f);
        intro.ActionButton = Button("ActionButton", -0.69f, 0.54f, s3, "OnButtonPressed");
        intro.ButtonGlow = Sprite("ButtonGlow", -0.69f, 0.54f, null, 0f);
        intro.hand = Sprite("hand", -4.89f, 3f);
        // car is a transparent child of hand at world (-4.89, 2.39), so it follows the hand.
        intro.car = Sprite("car", 0f, -0.61f, intro.hand, 0f);
        // The animator on bbbb is played at once, so "show bbbb" reports "animation playing" from
        // load.
        Make("bbbb", 0f, 0f).AddComponent<tk2dSpriteAnimator>().Play();
        Sounds("fs", "bs", "ends", "click");
        Particles("end");
        Button("next", 7.5f, -8f, s3, "gonext");
    }

    static void CarRideSequence()
    {
        var s4 = Make("s4", 0f, 0f);
        var ride = s4.AddComponent<CarRideSequence>();
        ride.camera = Camera(-10f, 0f);
        ride.car = Sprite("car", -16f, -1.14f);
        for (int i = 1; i <= 5; i++)
        {
            // t1 to t5 are stacked on one spot at (-1.23, 6). Their partners t1a to t5a ride the
            // car, transparent, at local x -1.5, -1, -0.5, 0 and 0.5.
            Sprite("t" + i, -1.23f, 6f);
            Sprite("t" + i + "a", -2f + 0.5f * i, 0.6f, ride.car, 0f);
        }
        Make("bbbb", 0f, 0f).AddComponent<tk2dSpriteAnimator>().Play();
        // cloud and bird share the tag "www", so a search by that tag gets both.
        Bobbing(Sprite("cloud", -3f, 3f), "www");
        Bobbing(Sprite("bird", 2f, 3.5f), "www");
        // h is a child of hand and sits half a unit below it, at (3.69, 2.5).
        Sprite("h", 0f, -0.5f, Sprite("hand", 3.69f, 3f));
        Sounds("bs", "ss", "ts", "ends", "click");
        Particles("fr", "star", "end");
        Button("next", 7.5f, -8f, s4, "gonext");
    }

    static void CarStorySequence()
    {
        var s5 = Make("s5", 0f, 0f);
        var story = s5.AddComponent<CarStorySequence>();
        story.camera = Camera(-10f, 0f);
        story.car = Sprite("car", -16f, -0.79f);
        story.hand = Sprite("hand", -7.2f, 5f);
        story.hand2 = Sprite("hand2", -3.36f, 1.01f);
        for (int i = 1; i <= 6; i++)
        {
            // t1 to t6 are stacked transparent under hand2, all at world (-3.36, 0.21). t1a to t6a
            // are spread on the car from local x -1 to 1 in steps of 0.4.
            Sprite("t" + i, 0f, -0.8f, story.hand2, 0f);
            Sprite("t" + i + "a", -1.4f + 0.4f * i, 0.5f, story.car, 0f);
        }
        Make("bbbb", 0f, 0f).AddComponent<tk2dSpriteAnimator>().Play();
        Bobbing(Sprite("cloud", -3f, 3f), "www");
        Sounds("bs", "ts", "ends", "click");
        Particles("star", "end");
        Button("next", 7.5f, -8f, s5, "gonext");
    }

    // No controller adds s6_drag: the scene holds it on its handle.
    static void S6()
    {
        // Without a controller the scene still needs a camera, since Camera.main, and with it
        // every press, looks for the MainCamera tag.
        Camera(0f, 0f);
        Sprite("handle", 4.01f, -2.17f).AddComponent<s6_drag>();
        // u and d get their bob tween and have it paused at once, so they hold still until it is
        // resumed; hand and hand2 bob from load.
        iTween.Pause(Bobbing(Sprite("u", 2f, 1f)));
        iTween.Pause(Bobbing(Sprite("d", 2f, -1f)));
        Bobbing(Sprite("hand", 4.01f, -1f));
        Bobbing(Sprite("hand2", 5f, -1f));
    }

    static void TruckSceneController()
    {
        var s7 = Make("s7", 0f, 0f);
        var scene = s7.AddComponent<TruckSceneController>();
        Camera(0f, 0f);
        scene.truck = Sprite("truck", -14f, -1.53f);
        scene.TrackOne = Spinning(Sprite("TrackOne", -1f, -0.6f, scene.truck));
        scene.TrackTwo = Spinning(Sprite("TrackTwo", 1f, -0.6f, scene.truck));
        Sprite("ttt", 3.28f, 1.19f, scene.truck);
        scene.car = Boxed(Sprite("car", 0f, -0.8f));
        // carp is a transparent child of car holding the three colour sprite names.
        Sprite("carp", 0f, 0f, scene.car, 0f, "purplecar", "redcar", "bluecar");
        scene.buttons = Make("buttons", 8.36f, 0.36f);
        // The colour buttons lie under buttons at local x -1, 0 and 1, which puts them at world x
        // 7.36, 8.36 and 9.36, y 0.36.
        scene.PurpleButton = Button("PurpleButton", -1f, 0f, s7, "SelectPurpleCar", scene.buttons);
        scene.RedButton = Button("RedButton", 0f, 0f, s7, "SelectRedCar", scene.buttons);
        scene.BlueButton = Button("BlueButton", 1f, 0f, s7, "SelectBlueCar", scene.buttons);
        scene.brush = Sprite("brush", 9.85f, 0.43f);
        // bcollider sits at world (9.85, -0.17) and carries s7_col on a box. The car is boxed too,
        // so when the two boxes overlap both get trigger messages.
        Boxed(Make("bcollider", 0f, -0.6f, scene.brush)).AddComponent<s7_col>();
        Particles("purp", "red", "blue", "end");
        Sounds("pp", "click", "ends");
        Sprite("i1", 3.85f, 1.2f, null, 0f);
        Button("next", 3.75f, -8f, s7, "gonext");
    }

    static void CarSceneController()
    {
        var s8 = Make("s8", 0f, 0f);
        var scene = s8.AddComponent<CarSceneController>();
        scene.camera = Camera(-10f, 0f);
        scene.truck2 = Sprite("truck2", -16f, 0.34f);
        scene.truck = Sprite("truck", -20f, -1.23f);
        scene.truck3 = Sprite("truck3", 16f, -0.9f);
        scene.van = Sprite("van", 4.64f, 6f);
        scene.box = Sprite("box", -0.74f, 6f);
        // car rides on truck at local (4, 0.2), which is world (-16, -1.03), and holds the same
        // three colour names as car2.
        scene.car = Sprite("car", 4f, 0.2f, scene.truck, 1f, "purplecar", "redcar", "bluecar");
        scene.car.AddComponent<Rigidbody2D>();
        Sprite("car2", 6f, 2f, null, 1f, "purplecar", "redcar", "bluecar");
        scene.gearLeft = Sprite("gearLeft", -1f, -2.5f);
        scene.gearRight = Sprite("gearRight", 1f, -2.5f);
        Sprite("tr1", 3.28f, 6f, s8);
        // t1 to t4 stack under s8 at (-6.7, 6), while t1a to t4a stand transparent at x -4.2,
        // -3.4, -2.6 and -1.8.
        for (int i = 1; i <= 4; i++)
        {
            Sprite("t" + i, -6.7f, 6f, s8);
            Sprite("t" + i + "a", -5f + 0.8f * i, -0.5f, null, 0f);
        }
        Sprite("bb", 0f, -3f, null, 1f, "bo", "eo");
        // The path has three nodes, from (-1, -1.16) up to (1, -0.5) and down to (3, -1.16).
        var path = Make("path", 0f, 0f).AddComponent<iTweenPath>();
        path.pathName = "path";
        path.nodes.AddRange(new[] { new Vector3(-1f, -1.16f, 0f), new Vector3(1f, -0.5f, 0f), new Vector3(3f, -1.16f, 0f) });
        Button("freeButton", -2f, -3f, s8, "b1p");
        Button("goButton", 2f, -3f, s8, "ResumeAll");
        Button("stopButton", 3f, -3f, s8, "PauseAll");
        Sounds("es", "ca", "ts", "ends", "click");
        Particles("star", "end");
        Button("next", 5.8f, -8f, s8, "gonext");
    }

    static void EndScreenController()
    {
        var s9 = Make("s9", 0f, 0f);
        var end = s9.AddComponent<EndScreenController>();
        end.camera = Camera(0f, 0f);
        end.truck = Sprite("truck", -6f, -1.3f);
        end.TruckWheel1 = Spinning(Sprite("wheel1", -1.5f, -0.6f, end.truck));
        end.TruckWheel2 = Spinning(Sprite("wheel2", -0.5f, -0.6f, end.truck));
        end.TruckWheel3 = Spinning(Sprite("wheel3", 0.5f, -0.6f, end.truck));
        end.TruckWheel4 = Spinning(Sprite("wheel4", 1.5f, -0.6f, end.truck));
        end.plan = Sprite("plan", -8f, 2.1f);
        // This scene has no next button. home, rate and replay start above and far to the right of
        // the camera, at x 20.72 to 22.83 and y 8.
        end.home = Button("home", 20.72f, 8f, s9, "goh");
        end.rate = Button("rate", 21.75f, 8f, s9, "rateus");
        end.replay = Button("replay", 22.83f, 8f, s9, "gor");
        Sounds("tg", "ends", "click");
        Particles("end");
    }
}
