/*
 * Sets up a harness that registers builders for scenes 0, 1 and 2. Each builder creates named
 * GameObjects on demand, attaches the game scripts, fills their public fields by name, then hides
 * every object not listed as shown or named after a script. Each test's constructor resets the
 * scripts' statics, PlayerPrefs, Time and settings, and captures console output so Said can return
 * what was printed since its previous call. The helpers drive the game through Engine: Load
 * switches scene and runs one step, Click and Enter run one step with a call or trigger message,
 * and Stay and Wait run for a span of seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep their state in statics, PlayerPrefs and Time: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the game's scenes as the engine loads them (the way the example does) and starts each test
/// as a new launch: the scripts' statics, PlayerPrefs and Time as a fresh start leaves them.
/// </summary>
public abstract class Play
{
    /// <summary>
    /// Maps a public field name to the object it is filled with, so differently named fields in
    /// different scripts share one object; for example, field "double_bus" gets object "ferrari".
    /// Names not listed are used as they stand.
    /// </summary>
    static readonly Dictionary<string, string> SameThing = new Dictionary<string, string>
    {
        ["double_bus"] = "ferrari", ["single_bus"] = "hammar", ["single_bus2"] = "car1", ["olli_bus"] = "car2", ["hammaer"] = "hammar",
        ["cam_double"] = "cameraferrari", ["cam_single"] = "camerahammar", ["cam_single2"] = "cameraCar1", ["cam_doublePurple"] = "cameraCar2",
        ["rcccam_doublebus"] = "rcccamferrari", ["rcccam_singlebus"] = "rcccamhammar", ["rcccam_singlebus2"] = "rcccamcar1", ["rcccam_ollibus"] = "rcccamcar2",
        ["faild_panel"] = "gameover_panel", ["failed_panel"] = "gameover_panel",
    };
    /// <summary>
    /// Each of these gets a car controller and a Rigidbody in scene 1, so tests can set speed and
    /// read isKinematic.
    /// </summary>
    protected static readonly string[] Vehicles = { "ferrari", "hammar", "car1", "car2" };
    /// <summary>
    /// Replaced by every Build, so after a Load, names resolve only to the new scene's objects.
    /// </summary>
    static Dictionary<string, GameObject> objects;
    /// <summary>
    /// Script&lt;T&gt; expects exactly one placed script of a type.
    /// </summary>
    static List<MonoBehaviour> scripts;
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// How much of output Said has already returned.
    /// </summary>
    int said;

    static Play()
    {
        // Names("U_", 2, 19) adds U_2 through U_19 to the shown list.
        Engine.RegisterScene(0, () => Build("startpanel ferrari racebar1 hand1 " + Names("U_", 2, 19), typeof(Menu_Controller)));
        Engine.RegisterScene(1, () =>
        {
            // Several scripts share one object: Passnger_Count and Pick both go on "passenger".
            Build("gamepanel road terrar1 terrar2 pickbox pickpoint wait_passengers passenger colorbox nextbutton steeron crash arrow pointer spinner " + Names("s", 1, 10),
                typeof(Level_Manager), typeof(Game_Manager), (typeof(Bus_Picking), "pickbox"), (typeof(Bus_Droping), "dropbox"),
                (typeof(Game_Over), "crash"), (typeof(Passnger_Count), "passenger"), (typeof(Pick), "passenger"),
                (typeof(models_controller), "arrow"), (typeof(models_target_bus), "pointer"), (typeof(rotation), "spinner"));
            // From here on, whether the passenger is shown follows whether pick_passengers is
            // active.
            O("passenger").transform.SetParent(O("pick_passengers").transform);
            foreach (var v in Vehicles) { O(v).AddComponent<RCC_CarControllerV3>(); O(v).AddComponent<Rigidbody>(); }
            O("road").AddComponent<Renderer>();
            // Spaced along x: s1 at (10,0,100), s3 at (30,0,100), s10 at (100,0,100).
            for (int n = 1; n <= 10; n++) O("s" + n).transform.position = new Vector3(10 * n, 0, 100);
        });
        Engine.RegisterScene(2, () => Build("game_panel", typeof(Level_Manager2)));
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test.
    /// </summary>
    protected Play()
    {
        Level_Manager.levelcheck = 1; Level_Manager.taxicheck = 4; Menu_Controller.env_check = 0;
        Game_Manager.i = Game_Manager.nextcheck = 0; Game_Manager.complete = Game_Manager.failed = false; Passnger_Count.pass_count = 0;
        Level_Manager2.levelcheck = Level_Manager2.buscheck = Level_Manager2.timercount = 0;
        Time.timeScale = AudioListener.volume = 1; RenderSettings.skybox = null;
        RCC_Settings.Instance.useSteeringWheelForSteering = RCC_Settings.Instance.useAccelerometerForSteering = false;
        // Zeroes every key from L2 to L22, so progress saved by an earlier test doesn't carry
        // over.
        for (int n = 2; n <= 22; n++) PlayerPrefs.SetFloat("L" + n, 0);
        Console.SetOut(output);
    }

    /// <summary>
    /// Inclusive range: Names("s", 1, 3) gives "s1 s2 s3".
    /// </summary>
    static string Names(string prefix, int from, int to) => string.Join(" ", Enumerable.Range(from, to - from + 1).Select(n => prefix + n));

    /// <summary>Each script on its object (one named after it, unless given); each public field filled by name.</summary>
    static void Build(string shown, params object[] parts)
    {
        // Materials are shared by name within one build only.
        objects = new Dictionary<string, GameObject>();
        var materials = new Dictionary<string, Material>();
        // A bare Type goes on the object named after the type; a (Type, name) tuple gives the
        // object.
        var placed = parts.Select(p => p is Type t ? (t, t.Name) : ((Type, string))p).ToList();
        scripts = placed.Select(p => (MonoBehaviour)Part(O(p.Item2), p.Item1)).ToList();
        foreach (var script in scripts)
            foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Material fields share one Material per name, GameObject and Transform fields get
                // the named object, and any other type gets a component of that type on it.
                // Components added this way don't have their own fields filled.
                string name = SameThing.GetValueOrDefault(f.Name, f.Name);
                f.SetValue(script, f.FieldType == typeof(Material) ? (materials.TryGetValue(name, out var m) ? m : materials[name] = new Material(name))
                    : f.FieldType == typeof(GameObject) ? O(name) : f.FieldType == typeof(Transform) ? O(name).transform : Part(O(name), f.FieldType));
            }
        // Tuple object names aren't kept unless listed: "pickbox" is listed but "dropbox" is not,
        // so the drop-off starts hidden.
        var keep = shown.Split(' ').Concat(placed.Select(p => p.Item1.Name)).ToHashSet();
        foreach (var obj in objects.Values) obj.SetActive(keep.Contains(obj.name));
    }

    /// <summary>
    /// Reuses a component of that type if the object has one, otherwise adds one.
    /// </summary>
    static Component Part(GameObject obj, Type type) => (Component)(Generic("GetComponent", type, obj) ?? Generic("AddComponent", type, obj));

    static object Generic(string method, Type type, GameObject obj) => typeof(GameObject).GetMethod(method).MakeGenericMethod(type).Invoke(obj, null);

    /// <summary>
    /// An unknown name creates a new, active, empty object rather than failing.
    /// </summary>
    protected static GameObject O(string name) => objects.TryGetValue(name, out var obj) ? obj : objects[name] = new GameObject(name);
    /// <summary>
    /// Uses activeInHierarchy, so an inactive parent hides its children.
    /// </summary>
    protected static bool Shown(string name) => O(name).activeInHierarchy;
    protected static T Script<T>() => scripts.OfType<T>().Single();
    protected static T Part<T>(string name) where T : Component => O(name).GetComponent<T>();

    /// <summary>Loads the scene and runs its first frame.</summary>
    protected static void Load(int scene) { SceneManager.LoadScene(scene); Engine.Run(Engine.Step); }
    protected static void Wait(float seconds) => Engine.Run(seconds);
    /// <summary>A button press, in a frame of its own.</summary>
    protected static void Click<T>(Action<T> press) => Engine.Run(Engine.Step, () => press(Script<T>()));
    protected static void Enter(string name) => Engine.Run(Engine.Step, () => O(name).SendMessage("OnTriggerEnter"));
    /// <summary>
    /// Sends OnTriggerStay only while the object is shown, so a box hidden partway through stops
    /// receiving it.
    /// </summary>
    protected static void Stay(string name, float seconds) => Engine.Run(seconds, () => { if (Shown(name)) O(name).SendMessage("OnTriggerStay"); });

    /// <summary>What was printed since the last call.</summary>
    protected string Said()
    {
        var all = output.ToString();
        // If 40 characters have been printed and 25 were returned, this returns the last 15 and
        // moves said to 40.
        var text = all.Substring(said);
        said = all.Length;
        return text;
    }

    /// <summary>Gameplay on that level with that vehicle, picked in that environment.</summary>
    protected static void Level(int env, int level, int vehicle)
    {
        // Sets the statics the menu would, before loading, so scene 1 reads them when it starts.
        Menu_Controller.env_check = env; Level_Manager.levelcheck = level; Level_Manager.taxicheck = vehicle;
        Load(1);
    }

    /// <summary>The pick-up with a stopped vehicle: boards, counts the passenger, opens the drop-off.</summary>
    protected static void PickUp(string vehicle)
    {
        // Stopped first, because MovingVehicleNeitherBoardsNorDrops shows a moving vehicle doesn't
        // board.
        Part<RCC_CarControllerV3>(vehicle).speed = 0;
        // 1.1 seconds in the pick box, then the passenger's trigger, then one more frame in the
        // box.
        Stay("pickbox", 1.1f);
        Enter("passenger");
        Stay("pickbox", Engine.Step);
    }
}
