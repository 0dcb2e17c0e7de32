// The game's scenes, built in code from its own classes, with the inspector fields set as the
// scene files would set them. Art, sounds and materials are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld.Demo;

/// <summary>
/// Builders for the host's scenes. Host.LoadScene runs a builder with Host.building set, so Enable
/// does nothing while objects are being made and filled. Only after the builder returns does it
/// wake the objects still active in the hierarchy.
/// </summary>
public static class Scenes
{
    // Fields whose object is not named after the field (type.field -> object name).
    static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
    {
        ["CamAnim.PauseMenu"] = "PauseButton", ["CamAnim.target"] = "Player", ["Obstacleleft.target"] = "Player",
        ["SelectionMenu.RightArrow"] = "MenuRightArrow", ["SelectionMenu.LeftArrow"] = "MenuLeftArrow",
        ["SelectionMenu.PlayMenu"] = "Playmenu", ["SelectionMenu.IncreaseMenu"] = "IncreaseDuration",
        ["SelectionMenu.InAppMenu"] = "Purchase", ["SelectionMenu.PopMenu"] = "PopUpScreen",
        ["player.GamePlayMenu"] = "GameplayMenu", ["player.GreenAnim"] = "GreenCar",
        ["player.YellowAnim"] = "YellowCar", ["player.QuadAnim"] = "QuadCar",
        ["MenuEventHandler.Respawn"] = "RespawnMenu", ["MenuEventHandler.playerObj"] = "Player",
        ["Obstacle.CameraMain"] = "MainCamera", ["Obstacle.Collider"] = "RespawnCollider", ["PowerUp.Cam"] = "MainCamera",
        ["SetFalse.Parent"] = "RoadPiece", ["Pointer.wheel"] = "Wheel",
        ["Nitro.PowerObj"] = "PowerUp", ["Shield.PowerObj"] = "PowerUp", ["Magnet.PowerObj"] = "PowerUp",
        ["TutLeft.RightArrow"] = "LeftArrow", ["TutJump.RightArrow"] = "UpArrow",
    };

    // Panels and effects that the scene holds switched off until the game shows them.
    static readonly HashSet<string> HiddenAtStart = new HashSet<string>(
        ("PopUpScreen InsufficientCoins InsufficientCoinsTicket Settings RespawnMenu GameplayMenu PauseMenu " +
         "IncreaseDuration Purchase TicketMenu CreditMenu ExitMenu CrashMenu GameOver Restoring Restored Curved " +
         "YellowLock YellowPlay QuadLock QuadPlay YellowSpecs QuadSpecs RespawnText StartTimeText ObsParticle " +
         "RWParticle NitroObj ShieldObj MagnetObj RightArrow LeftArrow UpArrow DownArrow CoinOne WaterSkidmark " +
         "SkidmarkYellow Coin0 Coin1 Coin2 Coin3").Split(' '));

    /// <summary>
    /// Index 0 is the scene Program loads first. Host.IndexOf looks a scene up by the second
    /// argument, so a load by name must use these exact names. Splash gets no Fill, and Loading
    /// fills only its own SceneLoading object.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene(0, "Splash", () => Make("Splash", typeof(Splash)));
        Host.RegisterScene(1, "Loading", () => Fill(Make("SceneLoading", typeof(SceneLoading))));
        Host.RegisterScene(2, "Main", MainScene);
        Host.RegisterScene(3, "Demo", DemoScene);
    }

    /// <summary>
    /// Main makes every object first and fills fields afterwards, because One resolves a field of a
    /// game script type to a script already in the scene. Filled any earlier, such a field would
    /// find nothing and stay null.
    /// </summary>
    static void MainScene()
    {
        var hero = Make("Player", typeof(Rigidbody), typeof(BoxCollider), typeof(player));
        // Magnet's trigger tests for this tag, and Shell's touch command uses the object named
        // Player as its default second party.
        hero.tag = "Player";
        // Player, camera, road pieces and road end share x = -2.16, so the pieces lie straight
        // ahead of the player along z.
        hero.transform.position = new Vector3(-2.16f, 0, 0);
        // These children are what player's GreenAnim, YellowAnim and QuadAnim fields receive
        // through Aliases, since Fill finds them by name instead of making placeholders.
        foreach (var name in new[] { "GreenCar", "YellowCar", "QuadCar", "ChildAnim" })
            Make(name, typeof(Animator)).transform.parent = hero.transform;

        var cam = Make("MainCamera", typeof(Camera), typeof(Animator), typeof(SmoothFollow),
            typeof(UnityStandardAssets.ImageEffects.MotionBlur), typeof(CamAnim));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(-2.16f, 3, -6);
        cam.GetComponent<SmoothFollow>().enabled = false;
        var camAnim = cam.GetComponent<CamAnim>();
        camAnim.StartTime = 3;
        camAnim.fadeSpeed = 2;
        Make("FadeCanvas", typeof(Image));

        Make("MenuEventHandler", typeof(MenuEventHandler));
        var menu = Make("SelectionMenu", typeof(Animator), typeof(SelectionMenu));
        menu.transform.position = new Vector3(-27.52f, 0, 0);
        // A trigger with one of these names moves the menu there on the next Animator tick. From
        // the start at x = -27.52, MainMenuRight moves it 4.65 to -22.87, MainMenuLeft moves it
        // 4.74 the other way to -32.26, and either Return trigger brings it back to -27.52.
        var ends = menu.GetComponent<Animator>().endPositions;
        ends["MainMenuRight"] = new Vector3(-22.87f, 0, 0);
        ends["MainMenuRightReturn"] = ends["MainMenuLeftReturn"] = new Vector3(-27.52f, 0, 0);
        ends["MainMenuLeft"] = new Vector3(-32.26f, 0, 0);
        // Magnet.Start finds this object by its PowerUp tag, and Aliases also point the Nitro,
        // Shield and Magnet PowerObj fields at it by name.
        Make("PowerUp", typeof(PowerUp)).tag = "PowerUp";
        Make("SoundManager", typeof(SoundManager));
        Make("PluginHandler", typeof(PluginHandler));
        var wheel = Make("Wheel", typeof(SpinWheel));
        // Thirteen segment colliders, named free and the twelve amounts, become children of the
        // wheel. Pointer is a trigger, so a Shell contact between it and a segment sends trigger
        // messages rather than collision ones.
        foreach (var segment in "free 1 5 10 15 20 25 50 75 100 150 250 500".Split(' '))
            Make(segment, typeof(BoxCollider)).transform.parent = wheel.transform;
        Make("Pointer", typeof(BoxCollider), typeof(Pointer)).GetComponent<Collider>().isTrigger = true;

        var road = Make("RoadPiece", typeof(ActivateChild));
        var roadEnd = Make("RoadEnd", typeof(Renderer), typeof(SetFalse));
        roadEnd.transform.parent = road.transform;
        roadEnd.transform.position = new Vector3(-2.16f, 0, 3);
        var track = new List<GameObject>();
        // Every piece gets Renderer and BoxCollider before its own scripts, becomes a child of
        // RoadPiece and is placed 5 apart from z = 10: Coin at 10, Ticket at 15, Thunder at 20,
        // and so on to ObstacleLeft, the twelfth, at 65.
        void Piece(string name, string tag, bool trigger, params Type[] types)
        {
            var go = Make(name, new[] { typeof(Renderer), typeof(BoxCollider) }.Concat(types).ToArray());
            go.tag = tag;
            go.GetComponent<Collider>().isTrigger = trigger;
            go.transform.parent = road.transform;
            go.transform.position = new Vector3(-2.16f, 0, 10 + 5 * track.Count);
            // Nitro, Shield and Magnet pieces get a bare child because Magnet hides and shows
            // transform.GetChild(0), and that call needs a child to exist.
            if (types.Any(t => t == typeof(Nitro) || t == typeof(Shield) || t == typeof(Magnet)))
                new GameObject(name + "Glow").transform.parent = go.transform;
            track.Add(go);
        }
        Piece("Coin", "Coin", true);
        Piece("Ticket", "Untagged", true, typeof(Ticket));
        Piece("Thunder", "Untagged", true, typeof(Thunder));
        foreach (var n in new[] { "Nitro", "Nitro2" }) Piece(n, "Untagged", true, typeof(Nitro));
        foreach (var n in new[] { "Shield", "Shield2" }) Piece(n, "Untagged", true, typeof(Shield));
        foreach (var n in new[] { "Magnet", "Magnet2" }) Piece(n, "Untagged", true, typeof(Magnet));
        // Obstacles are solid colliders, so Shell's touch sends them OnCollisionEnter with a
        // Collision naming the other object; the pickups above are triggers.
        Piece("Obstacle", "Obstacle", false, typeof(Obstacle));
        Piece("Rock", "Rock", false, typeof(BoxCollider), typeof(Obstacle));
        Piece("ObstacleLeft", "Obstacle", false, typeof(Obstacleleft));
        road.GetComponent<ActivateChild>().AllTrue = track;

        foreach (var (name, tag, trigger) in new[] { ("Road", "Road", false), ("Water", "Water", false),
            ("RoadToWater", "roadtowater", true), ("WaterToRoad", "watertoroad", true) })
        {
            var ground = Make(name, typeof(BoxCollider));
            ground.tag = tag;
            ground.GetComponent<Collider>().isTrigger = trigger;
        }
        // Tutorial triggers are named after their script types, so touch TutRight, TutLeft or
        // TutJump reaches them.
        foreach (var t in new[] { typeof(TutRight), typeof(TutLeft), typeof(TutJump) })
            Make(t.Name, typeof(BoxCollider), t).GetComponent<Collider>().isTrigger = true;
        // RightArrow is in HiddenAtStart, so this object starts inactive and its script is not
        // woken when the scene loads.
        Make("RightArrow", typeof(RightArrow));
        var respawn = Make("RespawnCollider", typeof(BoxCollider));
        respawn.tag = "Collider";
        // With its collider disabled, Shell's touch on RespawnCollider prints no contact until a
        // script enables it again.
        respawn.GetComponent<Collider>().enabled = false;

        // Host.Objects is a snapshot taken before the loop, so placeholder objects that Fill
        // creates along the way are not filled themselves.
        foreach (var go in Host.Objects.ToArray()) Fill(go);
        // This runs while building is still set; LoadScene then wakes only active objects, so
        // these panels are not woken at load.
        foreach (var go in Host.Objects) if (HiddenAtStart.Contains(go.name)) go.SetActive(false);
    }

    /// <summary>
    /// Demo is filled like Main but hides nothing. A GameObject field named rotationCenter or
    /// lastChunk gets these objects rather than a placeholder.
    /// </summary>
    static void DemoScene()
    {
        Make("rotationCenter");
        Make("RotateCamera", typeof(CFX_Demo_RotateCamera)).transform.position = new Vector3(10, 2, 0);
        Make("PanCamera", typeof(CW_Demo_Camera_Pan));
        Make("lastChunk").transform.position = new Vector3(0, 0, 60);
        Make("ChunkController", typeof(CW_Demo_ClassicRunner_ChunkController));
        Make("Spheres", typeof(CW_Demo_ClassicRunner_Spheres)).GetComponent<CW_Demo_ClassicRunner_Spheres>().direction = new Vector3(0, 0, -20);
        // Restarter and Player2D both carry Collider2D, so touch Restarter Player2D takes Shell's
        // 2D path and sends OnTriggerEnter2D both ways.
        Make("Restarter", typeof(Collider2D), typeof(CW_Demo_2D_Restarter)).GetComponent<Collider2D>().isTrigger = true;
        Make("Player2D", typeof(Collider2D)).tag = "Player";
        Make("Testanim", typeof(Animator), typeof(Testanim));
        Make("AnimationEventTestScript", typeof(AnimationEventTestScript));
        Make("ShieldTex", typeof(ShieldTex));
        Make("SwipeAnim", typeof(SwipeAnim));
        foreach (var go in Host.Objects.ToArray()) Fill(go);
    }

    static GameObject Make(string name, params Type[] components)
    {
        var go = new GameObject(name);
        foreach (var t in components) go.AddComponent(t);
        return go;
    }

    /// <summary>
    /// Host.Find also returns inactive objects, so hidden panels are found rather than duplicated.
    /// An unknown name gets a new bare object, which later lookups of the same name then find.
    /// </summary>
    static GameObject Named(string name) => Host.Find(name) ?? new GameObject(name);

    /// <summary>Sets every empty object, component, asset or array field of the object's
    /// scripts: to the object of that name, to the scene's one script of that type, or to a
    /// blank placeholder.</summary>
    static GameObject Fill(GameObject go)
    {
        // Only reference-type fields can be filled. A value-type field boxes to a non-null value
        // and is skipped, as is any field the builder or an initializer has already set.
        foreach (var script in go.GetComponents<MonoBehaviour>())
            foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // && binds before ||, so a field is skipped when it is private without
                // SerializeField, or when it already holds a value.
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.GetValue(script) != null) continue;
                // Alias keys use the script's short type name, so player.GreenAnim resolves to
                // GreenCar; without an entry the field's own name is looked up.
                var name = Aliases.TryGetValue(script.GetType().Name + "." + f.Name, out var alias) ? alias : f.Name;
                var value = f.FieldType.IsArray ? Many(f.FieldType.GetElementType(), name) : One(f.FieldType, name);
                // A null answer, as for string fields or a game script absent from the scene,
                // leaves the field null.
                if (value != null) f.SetValue(script, value);
            }
        return go;
    }

    /// <summary>
    /// Arrays get four items and AudioClip arrays six. Clip0 lasts 120 seconds and the others 1, so
    /// a source playing Clip0 reports isPlaying for two minutes of real time. AudioSource items
    /// share the names Source0 to Source3, so every such array ends up holding the same four
    /// sources. Other items are named after the field, so a GameObject[] field Coin would give
    /// Coin0 to Coin3.
    /// </summary>
    static Array Many(Type type, string name)
    {
        int count = type == typeof(AudioClip) ? 6 : 4;
        var items = Array.CreateInstance(type, count);
        for (int i = 0; i < count; i++)
            items.SetValue(type == typeof(AudioClip) ? new AudioClip("Clip" + i, i == 0 ? 120 : 1)
                : One(type, type == typeof(AudioSource) ? "Source" + i : name + i), i);
        return items;
    }

    /// <summary>
    /// Each Material or Texture is a new placeholder per call. Game scripts, recognised by sharing
    /// player's assembly, are never created: the field gets the first such script in the scene or
    /// stays null. A single AudioClip, like any other type that is neither listed nor a component,
    /// gives null, so only arrays receive clips.
    /// </summary>
    static object One(Type type, string name)
    {
        if (type == typeof(GameObject)) return Named(name);
        if (type == typeof(Material)) return new Material(name);
        if (type == typeof(Texture)) return new Texture(name);
        // An ease from 0 to 1 over time 0 to 1: the stub gives 0.5 at 0.5 and 0.15625 at 0.25.
        if (type == typeof(AnimationCurve)) return AnimationCurve.EaseInOut(0, 0, 1, 1);
        if (typeof(MonoBehaviour).IsAssignableFrom(type) && type.Assembly == typeof(player).Assembly)
            return Host.Objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        if (!typeof(Component).IsAssignableFrom(type)) return null;
        var go = Named(name);
        // Any other component comes from the object named after the field, reusing one already
        // there before adding a new one.
        return go.GetComponent(type) ?? go.AddComponent(type);
    }
}
