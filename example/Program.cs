/*
 * Runs the game without a real engine. New resets static state and has SceneManager rebuild the
 * scene through Build. Command turns a text line into simulated frames, trigger messages or direct
 * calls on the game's components, then returns a one-line Status. Build wires every object by hand
 * with Make, Add and the Platform, Pool, Label and Trigger helpers, and keeps the objects Status
 * reads in static fields. Status stops each sound or particle system it reports, so every report
 * lists only what started since the previous one.
 */
using System;
using System.Globalization;
using System.Linq;
using static System.Reflection.BindingFlags;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    /// <summary>
    /// Build reassigns these on every scene load, so after New or a restart they point at the
    /// newest objects.
    /// </summary>
    public static GameObject player, cam, menu, panel, bonusBox;
    static Text scoreText, bestText;
    static Image soundImage;

    static void Main()
    {
        New();
        Console.WriteLine(Status());
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Command(line));
    }

    public static void New()
    {
        // LoadScene spares objects marked with DontDestroyOnLoad, so an earlier SoundManager's
        // object is destroyed here in case it was one of them.
        if (SoundManager.instance)
            Object.Destroy(SoundManager.instance.gameObject);
        // Static fields and PlayerPrefs outlive a scene load, so sound is switched back on, the
        // heading MovePlatform reads is zeroed and every stored value is dropped before
        // rebuilding.
        ToggleSound.isAudioEnabled = true;
        PlayerInput.changeY = 0;
        PlayerPrefs.DeleteAll();
        // LoadScene destroys every object not marked kept and then calls this builder, so Build
        // must be set before the load.
        SceneManager.builder = Build;
        SceneManager.LoadScene(0);
    }

    public static string Command(string line)
    {
        // Splits only at the first space, so the rest, spaces included, is the argument: "enter
        // Audio Manager" gives the name "Audio Manager", and a bare word gives an empty name.
        string[] words = line.Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "play": Object.FindObjectOfType<PlayButtonScript>().ActivateGame(); break;
            // Runs one frame with the click flag set, which GetMouseButtonDown(0) reports during
            // that frame only.
            case "tap": Time.RunFrame(true); break;
            // An argument that does not parse falls through to the default case. The frame count
            // is seconds over the fixed 0.02 deltaTime, rounded: "wait 0.1" runs 5 frames, "wait
            // 1.1" runs 55, and a wait under 0.01 runs none.
            case "wait" when float.TryParse(name, CultureInfo.InvariantCulture, out float seconds):
                for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
                    Time.RunFrame(false);
                break;
            case "enter":
            case "exit":
                // Find only sees objects active in the hierarchy, so an inactive pooled copy
                // counts as missing.
                GameObject other = GameObject.Find(name);
                if (!other)
                    return "no object " + name;
                string message = words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                // After one plain frame, both sides get the message: the other object receives the
                // player's CharacterController, and the player receives the other object's
                // Collider.
                Time.RunFrame(false);
                other.SendMessage(message, player.GetComponent<CharacterController>());
                player.SendMessage(message, other.GetComponent<Collider>());
                break;
            case "score": Object.FindObjectOfType<ScoreManager>().UpdateScore(); break;
            case "bonus":
                ShowBonusText bonus = Object.FindObjectOfType<ShowBonusText>();
                // Runs as a coroutine, so its waits are resumed by the frames that later commands
                // run.
                bonus.StartCoroutine(bonus.BonusSetActive());
                break;
            case "sound": Object.FindObjectOfType<ToggleSound>().ToggleAudio(); break;
            case "restart": Object.FindObjectOfType<PersistentObject>().Restart(); break;
            // Returns without calling Status, so nothing is stopped or reported.
            default: return "unknown command " + line;
        }
        return Status();
    }

    static string Status()
    {
        // FindObjectsOfType only finds objects active in the hierarchy, so a sound or effect on an
        // inactive object is neither listed nor stopped.
        AudioSource[] sounds = Object.FindObjectsOfType<AudioSource>().Where(s => s.isPlaying).ToArray();
        ParticleSystem[] particles = Object.FindObjectsOfType<ParticleSystem>().Where(p => p.isPlaying).ToArray();
        string played = string.Join(",", sounds.Select(s => s.clip.name).Concat(particles.Select(p => p.gameObject.name)));
        // Stopping what was just listed means the next report shows only what started in between.
        // Sounds are named by their clip and come first, followed by particle systems, named by
        // their object.
        Array.ForEach(sounds, s => s.Stop());
        Array.ForEach(particles, p => p.Stop());
        Vector3 turn = player.transform.rotation.eulerAngles;
        Color background = cam.GetComponent<Camera>().backgroundColor;
        // The invariant culture keeps a dot as the decimal point on any locale, and the tests
        // match these strings exactly. platforms counts active SpawnPoint-tagged objects, and
        // coins counts active RotateOnY components.
        return string.Create(CultureInfo.InvariantCulture,
            $"t={Time.time:0.00} menu={menu.activeSelf} camY={cam.transform.rotation.eulerAngles.y:0} y={player.transform.position.y:0.00} " +
            $"rot={turn.x:0},{turn.y:0},{turn.z:0} grounded={player.GetComponent<CharacterController>().isGrounded} " +
            $"platforms={GameObject.FindGameObjectsWithTag("SpawnPoint").Length} coins={Object.FindObjectsOfType<RotateOnY>().Length} " +
            $"score={scoreText.text} best={bestText.text} bg={background.r:0.00},{background.g:0.00},{background.b:0.00} " +
            $"bonus={bonusBox.activeSelf} gameover={panel.activeSelf} sound={soundImage.sprite.name} played={played}");
    }

    /// <summary>
    /// Order matters here. On an active object, AddComponent runs Awake and OnEnable at once,
    /// before Add assigns the listed fields, so a script that needs its fields in Awake must be
    /// added to an inactive object.
    /// </summary>
    static void Build()
    {
        GameObject platforms = Make("Platforms", "Platform");
        // Starts disabled, so the path stands still until play; the tests expect it to be enabled
        // after the play command.
        Add<MovePlatform>(platforms, "speed", 5f).enabled = false;
        // Only this first platform has a parent and so is built active. The pool prototypes made
        // below get no parent and stay inactive.
        Platform("Platform", platforms.transform);

        player = Make("Player", "Player");
        Add<CharacterController>(player);
        // PlayerInput also starts disabled. Its Floor field is a particle system on a child
        // object, which Status reports as Floor.
        Add<PlayerInput>(player, "gravity", 1f, "jumpSpeed", 0.4f, "Floor", Add<ParticleSystem>(Make("Floor", parent: player.transform))).enabled = false;
        Add<PlayerRotate>(player, "rotationspeed", 450f);
        Add<RotatePlayer>(player, "Tail", Add<ParticleSystem>(Make("Tail")));

        cam = Make("Main Camera");
        Add<Camera>(cam, "backgroundColor", new Color(0.5f, 0.8f, 1));
        Add<Orbit>(cam, "target", player.transform, "speed", 100f);
        Add<StopCameraOrbit>(cam);
        Add<ColorLerping>(cam, "colors", new[] { new Color(1, 0.5f, 0.5f), new Color(0.5f, 1, 0.5f), new Color(0.5f, 0.5f, 1) });

        Add<FindActiveSpawnPoint>(Make("PlatformSpawnManager"));
        Pool(Make("AllStraightPlatform", "AllStraightPlatform"), Platform("Straight", null), platforms);
        Pool(Make("AllRightPlatform", "AllRightPlatform"), Platform("Right", null), platforms);
        // The template stays inactive, so Status never counts it as a coin; only the pool's
        // activated copies are counted.
        GameObject coin = Make("Coin");
        coin.SetActive(false);
        Add<RotateOnY>(coin, "speed", 180f, "direction", 1);
        Add<ResetScale>(coin);
        GameObject coins = Make("CoinSpawner");
        coins.transform.position = new Vector3(0, 1, 30);
        Pool(coins, coin, platforms);
        Add<SpawnCoins>(coins, "minDilayTime", 1f, "maxDilayTime", 2f);

        menu = Make("MainMenu", "MainMenu");
        GameObject manager = Make("GameManager");
        Add<StartGame>(manager);
        Add<PlayButtonScript>(manager, "mainMenu", menu);
        panel = Make("GameOverPanel");
        // Status reports this panel's activeSelf as gameover, and the bonus box's as bonus, so
        // both start hidden.
        panel.SetActive(false);
        scoreText = Label("ScoreText", null);
        bestText = Label("BestScoreText", null);
        Add<ScoreManager>(Make("ScoreManager"), "scoreText", scoreText, "scoreOnPanel", Label("PanelScoreText", panel.transform),
            "incrimentScore", 10, "bestScore", bestText);
        Add<GameOverScript>(Make("GameOver"), "gameOverPanel", panel);
        bonusBox = Make("BonusBox");
        bonusBox.SetActive(false);
        Add<ShowBonusText>(Make("Bonus"), "bonusBox", bonusBox);
        GameObject soundButton = Make("SoundButton");
        // The two sprites differ only by name, which Status prints as sound=on or sound=off.
        Sprite on = new Sprite { name = "on" };
        soundImage = Add<Image>(soundButton, "sprite", on);
        Add<ToggleSound>(soundButton, "soundButton", soundImage, "audioOn", on, "audioOff", new Sprite { name = "off" });

        Add<PullPlayerDown>(Trigger("FallTrigger"));
        Add<StopPlatform>(Trigger("StopTrigger"));
        // These triggers carry no script, so only the player's side of an enter or exit message
        // can react to them, through their tag and their layer, 11 or 12.
        Trigger("TurnRight", "Direction_Trigger", 11);
        Trigger("TurnStraight", "Direction_Trigger", 12);

        GameObject audio = Make("Audio Manager");
        // Kept inactive while its components are added, so SoundManager and PersistentObject get
        // Awake and OnEnable only at SetActive(true), after the sounds array is assigned.
        audio.SetActive(false);
        // Each sound's clip has the same name as the sound, which Status prints, for example
        // played=jump.
        Add<SoundManager>(audio, "sounds", new[] { "jump", "fall" }.Select(n => new Sound { name = n, clip = new AudioClip { name = n }, volume = 1 }).ToArray());
        Add<PersistentObject>(audio);
        audio.SetActive(true);
    }

    static GameObject Make(string name, string tag = "Untagged", Transform parent = null)
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.parent = parent;
        return gameObject;
    }

    /// <summary>
    /// The arguments alternate between field name and value. Each name is looked up on T, public or
    /// not, and set by reflection after AddComponent. If GetField finds no field, SetValue is
    /// called on null and throws, and an odd count fails on the missing last value.
    /// </summary>
    static T Add<T>(GameObject gameObject, params object[] fields) where T : Component, new()
    {
        T component = gameObject.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
            typeof(T).GetField((string)fields[i], Instance | Public | NonPublic).SetValue(component, fields[i + 1]);
        return component;
    }

    /// <summary>
    /// Positions are set after parenting, so they go through the platform's transform, which is
    /// still at the origin. The obstacle ends up 5 units ahead at height 0.5, and the
    /// SpawnPoint-tagged child 10 units ahead.
    /// </summary>
    static GameObject Platform(string name, Transform parent)
    {
        GameObject platform = Make(name, parent: parent);
        platform.SetActive(parent != null);
        Add<Collider>(platform);
        Add<SpawnAtSpawnPoint>(platform);
        GameObject obstacle = Make("Obstacle", parent: platform.transform);
        obstacle.transform.position = new Vector3(0, 0.5f, 5);
        Add<Animator>(obstacle);
        Add<ResetPosition>(obstacle);
        // The obstacle's Animator starts with no controller; AnimateObstacle holds this one to
        // hand over.
        Add<AnimateObstacle>(platform, "obstacleToAnimate", obstacle, "animatorController", new RuntimeAnimatorController());
        Add<ResetAnimator>(platform);
        Make("SpawnPoint", "SpawnPoint", platform.transform).transform.position = new Vector3(0, 0, 10);
        return platform;
    }

    /// <summary>
    /// The container holds seven references to one prototype, and Platforms' transform goes into
    /// the spawner's _parent field.
    /// </summary>
    static void Pool(GameObject spawner, GameObject prefab, GameObject platforms)
    {
        Add<Spawner>(spawner, "container", new PlatformContainer { platform = Enumerable.Repeat(prefab, 7).ToArray() }, "_parent", platforms.transform);
    }

    static Text Label(string name, Transform parent) => Add<Text>(Make(name, parent: parent), "text", "0");

    /// <summary>
    /// A trigger is a root object with only a bare Collider, a tag and a layer.
    /// </summary>
    static GameObject Trigger(string name, string tag = "Untagged", int layer = 0)
    {
        GameObject trigger = Make(name, tag);
        trigger.layer = layer;
        Add<Collider>(trigger);
        return trigger;
    }
}
