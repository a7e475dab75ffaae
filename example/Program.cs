// The example plays the Unity engine's part: it builds a level and the level select as their scenes hold them,
// wires the scripts' public fields as the Inspector would, sends the engine's messages and prints the screens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    const string Usage = "usage: dotnet run --project example -- <level> <seconds> [<bronze> <silver> <gold>] [backwards]\n" +
                         "  <level> names its Timer, e.g. 1point1, 8point6, Spoint1, Bronze: dotnet run --project example -- 1point1 12.5 30 20 10";

    // What a level scene starts with hidden; the rest is shown
    static readonly string[] hiddenInLevel = { "levelFinish", "noTrophy", "bronzeTrophy", "silverTrophy", "goldTrophy",
        "bronzeRecord", "silverRecord", "goldRecord", "progressionBlocker", "finishSound" };

    /// <summary>
    /// objects lists every object built for the level; Send and Print walk it in that order.
    /// </summary>
    public sealed class Level
    {
        public GameObject finish, player, camera, minimap;
        public List<GameObject> objects = new List<GameObject>();
    }

    public static int Main(string[] args)
    {
        bool backwards = args.Length > 0 && args[^1] == "backwards";
        // Drops the level name and a trailing backwards: "1point1 12.5 30 20 10" gives 12.5, 30,
        // 20, 10, and "1point1 12.5 backwards" gives 12.5 alone.
        string[] numbers = args.Skip(1).Take(args.Length - (backwards ? 2 : 1)).ToArray();
        // The timer script is looked up as Timer_ plus the level in the assembly holding the game
        // scripts; an unknown level gives null and the usage message.
        Type timer = args.Length > 0 ? typeof(GameDataStorageSINGLETON).Assembly.GetType("Timer_" + args[0]) : null;
        var values = new float[numbers.Length];
        bool parsed = numbers.Select((n, i) => float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out values[i])).All(ok => ok);
        // Only one number (the run time) or four (run time and three trophy times) are accepted;
        // exit code 2 marks bad arguments.
        if (timer == null || !parsed || (numbers.Length != 1 && numbers.Length != 4))
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }
        // values[1..] holds bronze, silver and gold in that order; with no trophy times the level
        // uses 30, 20 and 10.
        float[] trophyTimes = numbers.Length == 4 ? values[1..] : new[] { 30f, 20f, 10f };

        Level level = BuildLevel(timer, trophyTimes[0], trophyTimes[1], trophyTimes[2]);
        Play(level, values[0], backwards);
        Print($"{timer.Name}, {values[0]:F2} s{(backwards ? ", leaving backwards" : "")}", level.objects);
        // Camera_follows_player keeps its start offset (0, 9.5, -8) from the ball, so a 12.5 s run
        // ends with the ball near z 12.5 and the camera near (0.00, 10.00, 4.50).
        Vector3 shot = level.camera.transform.position;
        Console.WriteLine($"camera: ({shot.x:F2}, {shot.y:F2}, {shot.z:F2})");

        Click(typeof(Load_level_select));
        Console.WriteLine("== scene: " + SceneManager.GetActiveScene().name);
        foreach (List<GameObject> screen in BuildLevelSelect())
        {
            Print(screen[0].name, screen.Skip(1).ToList());
        }
        Social.LoadAchievements(achievements =>
        {
            foreach (var achievement in achievements)
            {
                Console.WriteLine($"achievement {achievement.id}: {achievement.percentCompleted:F1} %");
            }
        });
        return 0;
    }

    // The objects every scene holds: game data, social controller, button click sound; gives back the new record call-out
    public static GameObject BuildSceneBasics()
    {
        new GameObject("SocialController").AddComponent<SocialDataStorage>();
        new GameObject("Audio_source_button_click").AddComponent<AudioSource>();
        // AddComponent runs Awake at once, so when a storage from an earlier scene is already
        // kept, the new one destroys its own object and this reference compares equal to null
        // through Object's operator.
        var storage = new GameObject("GameDataStorage").AddComponent<GameDataStorageSINGLETON>();
        if (storage == null) // destroyed itself: the storage kept from an earlier scene stays, with its call-out
        {
            return GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>().newRecordCallOut;
        }
        // The call-out is its own object rather than a child, hidden until the storage's
        // callOutTime switches it on.
        storage.newRecordCallOut = new GameObject("newRecordCallOut");
        storage.newRecordCallOut.SetActive(false);
        UnityEngine.Object.DontDestroyOnLoad(storage.newRecordCallOut); // kept with the storage, as its child would be
        return storage.newRecordCallOut;
    }

    public static Level BuildLevel(Type timerType, float bronzeTime, float silverTime, float goldTime)
    {
        GameObject callOut = BuildSceneBasics();
        var level = new Level { player = new GameObject("Player"), camera = new GameObject("Camera"),
            minimap = new GameObject("Minimap"), finish = new GameObject("Finish") };
        level.player.tag = "PlayerSphere";
        level.player.AddComponent<Rigidbody>();
        level.player.AddComponent<Collider>();
        level.player.transform.position = new Vector3(0f, 0.5f, 0f);
        level.camera.AddComponent<Camera>();
        level.camera.AddComponent<Camera_follows_player>().player = level.player;
        // The camera starts 9.5 above and 8 behind the ball at (0, 0.5, 0); Camera_follows_player
        // reads that offset in its Start.
        level.camera.transform.position = new Vector3(0f, 10f, -8f);
        level.minimap.AddComponent<minimap_perk_controller>().minimap = level.minimap;
        level.finish.AddComponent<Collider>().isTrigger = true;
        // AddComponent runs the timer's Awake here, before the fields below are set; they are in
        // place by Start, which Play sends.
        var timer = (MonoBehaviour)level.finish.AddComponent(timerType);
        // Set by reflection because the timer type is chosen at run time; a Timer_ type lacking
        // one of these public fields makes GetField return null and SetValue throw.
        timerType.GetField("bronzeTime").SetValue(timer, bronzeTime);
        timerType.GetField("silverTime").SetValue(timer, silverTime);
        timerType.GetField("goldTime").SetValue(timer, goldTime);
        timerType.GetField("camera").SetValue(timer, level.camera.GetComponent<Camera>());
        timerType.GetField("player").SetValue(timer, level.player.GetComponent<Rigidbody>());
        // This list order is the order in which Send delivers Start, Update and LateUpdate; the
        // timer's wired objects follow.
        level.objects.AddRange(new[] { level.player, level.camera, level.minimap, level.finish, callOut });
        level.objects.AddRange(Wire(timer, name => hiddenInLevel.Contains(name)));
        // The timer must have a public finishSound field; otherwise Find gives null and
        // AddComponent throws.
        level.objects.Find(o => o.name == "finishSound").AddComponent<AudioSource>();
        return level;
    }

    // Starts the scene, enters the start trigger, runs the frames with the player rolling forward, then leaves the finish
    public static void Play(Level level, float seconds, bool backwards)
    {
        Send(level.objects, "Start");
        Collider ball = level.player.GetComponent<Collider>();
        Rigidbody body = level.player.GetComponent<Rigidbody>();
        level.finish.SendMessage("OnTriggerEnter", ball);
        // Frames of 0.02 s, rounded and at least one: 12.5 s gives 625 frames of 0.02 s; 0.01 s
        // gives 0.5, which Math.Round takes to 0 (halves go to even), so one frame of 0.01 s.
        int frames = Math.Max(1, (int)Math.Round(seconds / 0.02f));
        Time.deltaTime = seconds / frames;
        body.velocity = new Vector3(0f, 0f, 1f);
        for (int frame = 0; frame < frames; frame++)
        {
            Vector3 at = level.player.transform.position;
            // The ball moves one unit per second along z, matching the velocity above, so it ends
            // about seconds units further on.
            level.player.transform.position = new Vector3(at.x, at.y, at.z + Time.deltaTime);
            Send(level.objects, "Update");
            Send(level.objects, "LateUpdate");
        }
        // The timer holds this Rigidbody, so on OnTriggerExit it sees z velocity 1, or -1 with
        // backwards.
        body.velocity = new Vector3(0f, 0f, backwards ? -1f : 1f);
        level.finish.SendMessage("OnTriggerExit", ball);
    }

    // Clicks a scene button, as the event system does; gives back the button's sound
    public static AudioClip Click(Type buttonType)
    {
        Component button = new GameObject(buttonType.Name).AddComponent(buttonType);
        var clip = new AudioClip { name = "button_click" };
        // The button type must have a public audioClip field; the clip is returned so the caller
        // can check it.
        buttonType.GetField("audioClip").SetValue(button, clip);
        ((IPointerClickHandler)button).OnPointerClick(new PointerEventData());
        return clip;
    }

    // The level select's screens: trophy icons hidden and blockers shown until the scripts start
    public static List<List<GameObject>> BuildLevelSelect()
    {
        // Builds the basics anew; if the storage was kept from the level, the new one destroys
        // itself and the existing one with its data stays.
        BuildSceneBasics();
        var screens = new List<List<GameObject>>();
        foreach (Type script in new[] { typeof(levelSelectTrophyController), typeof(levelUnlockStatusController), typeof(level_select_trophy_totals), typeof(perk_UI_controller) })
        {
            var screen = new GameObject(script.Name);
            var objects = Wire((MonoBehaviour)screen.AddComponent(script), name => name.EndsWith("TBronze") || name.EndsWith("TSilver") || name.EndsWith("TGold"));
            objects.Insert(0, screen);
            screens.Add(objects);
        }
        // Start is sent only once all four screens are built, so every wired object exists when
        // any script starts.
        foreach (List<GameObject> screen in screens)
        {
            screen[0].SendMessage("Start");
        }
        return screens;
    }

    // Gives each public Text and GameObject field of the script an object of the field's name
    static List<GameObject> Wire(MonoBehaviour script, Func<string, bool> startsHidden)
    {
        var objects = new List<GameObject>();
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Text) || field.FieldType == typeof(GameObject))
            {
                var wired = new GameObject(field.Name);
                wired.SetActive(!startsHidden(field.Name));
                // A Text field gets the object's Text component, a GameObject field the object
                // itself.
                field.SetValue(script, field.FieldType == typeof(Text) ? wired.AddComponent<Text>() : wired);
                objects.Add(wired);
            }
        }
        return objects;
    }

    static void Send(List<GameObject> objects, string message)
    {
        foreach (GameObject gameObject in objects)
        {
            gameObject.SendMessage(message);
        }
    }

    static void Print(string screen, List<GameObject> objects)
    {
        Console.WriteLine("== " + screen);
        foreach (GameObject gameObject in objects.Where(o => o.GetComponent<Text>() != null))
        {
            Console.WriteLine($"{gameObject.name}: {gameObject.GetComponent<Text>().text}");
        }
        // The shown line lists only active objects without a Text, in list order.
        Console.WriteLine("shown: " + string.Join(" ", objects.Where(o => o.activeSelf && o.GetComponent<Text>() == null).Select(o => o.name)));
    }
}
