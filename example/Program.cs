// The engine's part for a play in the console: builds the menu (0), gameplay (1) and timed-level (2)
// scenes as the engine would load them, with each script's public fields filled by name, then feeds
// them clicks, contacts, speeds and time from the lines typed (README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps one scene's objects and scripts in static fields that each Build replaces, so the commands
/// typed afterwards look names up only in the scene built last.
/// </summary>
static class Program
{
    /// <summary>Where two scripts name one thing differently: the other name, then the one used.</summary>
    static readonly Dictionary<string, string> SameThing = new Dictionary<string, string>
    {
        ["double_bus"] = "ferrari", ["single_bus"] = "hammar", ["single_bus2"] = "car1", ["olli_bus"] = "car2",
        ["hammaer"] = "hammar",
        ["cam_double"] = "cameraferrari", ["cam_single"] = "camerahammar", ["cam_single2"] = "cameraCar1", ["cam_doublePurple"] = "cameraCar2",
        ["rcccam_doublebus"] = "rcccamferrari", ["rcccam_singlebus"] = "rcccamhammar", ["rcccam_singlebus2"] = "rcccamcar1", ["rcccam_ollibus"] = "rcccamcar2",
        ["faild_panel"] = "gameover_panel", ["failed_panel"] = "gameover_panel",
    };

    /// <summary>
    /// The four vehicle objects of scene 1, in this order; each one gets a car controller and a
    /// rigid body once the scene is built.
    /// </summary>
    static readonly string[] Vehicles = { "ferrari", "hammar", "car1", "car2" };

    /// <summary>
    /// Objects of the current scene by name. Get adds any name it is asked for, so an object
    /// reached only through a script field exists even if no shown list names it.
    /// </summary>
    static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// Scripts put on objects by the parts list, in that order. A click finds its script here by
    /// type name, and the first match wins.
    /// </summary>
    static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    /// <summary>
    /// Registers the three scenes, loads scene 0 and runs one frame, so the menu's Awake and Start
    /// have run before any input; then it reads commands until the input ends.
    /// </summary>
    static void Main()
    {
        // Names("U_", 2, 19) adds U_2 to U_19 to the shown list, so eighteen U_ objects start
        // active along with the four objects named before them.
        Engine.RegisterScene(0, () => Build("startpanel ferrari racebar1 hand1 " + Names("U_", 2, 19),
            ("Menu_Controller", typeof(Menu_Controller))));
        Engine.RegisterScene(1, () =>
        {
            // Two scripts go on passenger, and Build fills the public fields of both; the shown
            // list ends with the targets s1 to s10.
            Build("gamepanel road terrar1 terrar2 pickbox pickpoint wait_passengers passenger colorbox nextbutton steeron crash arrow pointer spinner " + Names("s", 1, 10),
                ("Level_Manager", typeof(Level_Manager)), ("Game_Manager", typeof(Game_Manager)),
                ("pickbox", typeof(Bus_Picking)), ("dropbox", typeof(Bus_Droping)), ("crash", typeof(Game_Over)),
                ("passenger", typeof(Passnger_Count)), ("passenger", typeof(Pick)),
                ("arrow", typeof(models_controller)), ("pointer", typeof(models_target_bus)), ("spinner", typeof(rotation)));
            // pick_passengers is not in the shown list, so it starts hidden, and passenger, now
            // its child, is inactive in hierarchy even though its own active flag is true.
            Get("passenger").transform.SetParent(Get("pick_passengers").transform);
            // A vehicle that no field named is made here by Get; the speed and show commands read
            // the controller and rigid body added here.
            foreach (var v in Vehicles) { Get(v).AddComponent<RCC_CarControllerV3>(); Get(v).AddComponent<Rigidbody>(); }
            // The road needs a renderer for show to report its material.
            Get("road").AddComponent<Renderer>();
            // The level targets stand apart, so that the arrow turns to a different one each level.
            for (int n = 1; n <= 10; n++) Get("s" + n).transform.position = new Vector3(10 * n, 0, 100);
        });
        // Scene 2 shows game_panel and the Level_Manager2 object; the timed command sets that
        // script's static level and bus before loading it.
        Engine.RegisterScene(2, () => Build("game_panel", ("Level_Manager2", typeof(Level_Manager2))));
        // LoadScene only marks the scene as pending; the one-frame Run below builds it at the
        // frame's start, before Awake and Start.
        SceneManager.LoadScene(0);
        Engine.Run(Engine.Step);
        // Each non-blank line is split on spaces. Do returns false for an unknown word, a wrong
        // word count or a missing number, and that line is then reported.
        for (string line; (line = Console.ReadLine()) != null;)
            if (line.Trim().Length > 0 && !Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                Console.WriteLine("unknown input: " + line.Trim());
    }

    /// <summary>
    /// Names("s", 1, 3) gives "s1 s2 s3"; a to of from - 1 gives an empty string.
    /// </summary>
    static string Names(string prefix, int from, int to) =>
        string.Join(" ", Enumerable.Range(from, to - from + 1).Select(n => prefix + n));

    /// <summary>
    /// Puts the scripts on their objects and fills each public field with the object of that name,
    /// made once; then hides all but the objects named after a script and those that the scene shows
    /// at start.
    /// </summary>
    static void Build(string shown, params (string Object, Type Script)[] parts)
    {
        // A fresh dictionary, so no name resolves to an object of the scene before; the engine has
        // already removed those objects before calling this build.
        objects = new Dictionary<string, GameObject>();
        // One material per name within this build, so two fields with the same name get the same
        // Material instance.
        var materials = new Dictionary<string, Material>();
        // Part reuses a component of that type if the object already has one, so the same script
        // type listed twice for one object yields a single instance.
        scripts = parts.Select(p => (MonoBehaviour)Part(Get(p.Object), p.Script)).ToList();
        // Fields are filled only after every script is placed, so a field that names another
        // script's object gets that object and its existing script, not a second one.
        foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // A field name listed in SameThing resolves to the name the other script uses, so
                // cam_single and camerahammar reach the same object.
                string name = SameThing.GetValueOrDefault(field.Name, field.Name);
                // Material fields get the named material, GameObject and Transform fields get the
                // object or its transform, and any other field type is found or added as a
                // component on the object of that name.
                field.SetValue(script,
                    field.FieldType == typeof(Material) ? (materials.TryGetValue(name, out var m) ? m : materials[name] = new Material(name))
                    : field.FieldType == typeof(GameObject) ? Get(name)
                    : field.FieldType == typeof(Transform) ? Get(name).transform
                    : Part(Get(name), field.FieldType));
            }
        // keep holds the shown names plus the script type names. The object Level_Manager stays
        // active because a script type has that name, while dropbox, which carries Bus_Droping,
        // starts hidden.
        var keep = shown.Split(' ').Concat(parts.Select(p => p.Script.Name)).ToHashSet();
        foreach (var obj in objects.Values) obj.SetActive(keep.Contains(obj.name));
    }

    /// <summary>
    /// Creating an object also registers it with the engine, so it takes part in frames and in the
    /// removal at the next scene load.
    /// </summary>
    static GameObject Get(string name) => objects.TryGetValue(name, out var obj) ? obj : objects[name] = new GameObject(name);

    /// <summary>The object's component of that type, added if it has none.</summary>
    static Component Part(GameObject obj, Type type) =>
        (Component)(Generic(nameof(GameObject.GetComponent), type, obj) ?? Generic(nameof(GameObject.AddComponent), type, obj));

    /// <summary>
    /// The generic GetComponent and AddComponent take no Type argument, so the method is closed
    /// over the run-time type by reflection.
    /// </summary>
    static object Generic(string method, Type type, GameObject obj) =>
        typeof(GameObject).GetMethod(method).MakeGenericMethod(type).Invoke(obj, null);

    /// <summary>
    /// Returns whether the words matched a command form. A matched form whose object is missing or
    /// inactive prints why and still returns true.
    /// </summary>
    static bool Do(string[] w)
    {
        float value = 0;
        // number is true only when there are at least two words and the last one parses as an
        // invariant-culture float; for "stay pickbox 0.5", value is 0.5.
        bool number = w.Length > 1 && float.TryParse(w[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        // w always has at least one word, since blank lines never reach Do. A case whose when
        // clause fails falls through to false.
        switch (w[0])
        {
            // click Type.Method finds the public parameterless method on the first script of that
            // type name. It runs inside one frame only if the script's object is active, so a
            // button on a hidden panel does nothing.
            case "click" when w.Length == 2 && w[1].Contains('.'):
                var parts = w[1].Split('.');
                var script = scripts.FirstOrDefault(s => s.GetType().Name == parts[0]);
                var method = script?.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
                if (script == null || method == null) Console.WriteLine("no button " + w[1] + " in this scene");
                else if (Active(script.gameObject)) Engine.Run(Engine.Step, () => method.Invoke(script, null));
                return true;
            // The message reaches every script on the object, within one frame, after that frame's
            // Awake and Start.
            case "enter" when w.Length == 2:
                if (Active(Find(w[1]))) Engine.Run(Engine.Step, () => objects[w[1]].SendMessage("OnTriggerEnter"));
                return true;
            // stay sends OnTriggerStay once per frame for value seconds; 0.5 gives 25 frames of
            // 0.02 s. The per-frame check stops sending once a script's reaction hides the object.
            case "stay" when w.Length == 3 && number:
                if (Active(Find(w[1])))
                    Engine.Run(value, () => { if (objects[w[1]].activeInHierarchy) objects[w[1]].SendMessage("OnTriggerStay"); });
                return true;
            // No frame runs here; scripts see the new speed in the next frame that is run.
            case "speed" when w.Length == 3 && number:
                var car = Find(w[1])?.GetComponent<RCC_CarControllerV3>();
                if (car == null) Console.WriteLine("no vehicle " + w[1] + " in this scene");
                else car.speed = value;
                return true;
            // wait 1 runs 50 frames with no input.
            case "wait" when w.Length == 2 && number:
                Engine.Run(value);
                return true;
            // Both numbers are parsed into Level_Manager2's statics before scene 2 is built in one
            // frame; "timed 3 1" gives level 3 and bus 1.
            case "timed" when w.Length == 3 && number && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var level):
                Level_Manager2.levelcheck = level;
                Level_Manager2.buscheck = value;
                SceneManager.LoadScene(2);
                Engine.Run(Engine.Step);
                return true;
            case "show" when w.Length == 1:
                Show();
                return true;
            case "show" when w.Length == 2:
                if (Find(w[1]) != null) Show(objects[w[1]]);
                return true;
        }
        return false;
    }

    /// <summary>
    /// Unlike Get, Find never creates an object, so a mistyped name prints a message instead of
    /// making an empty object.
    /// </summary>
    static GameObject Find(string name)
    {
        if (objects.TryGetValue(name, out var obj)) return obj;
        Console.WriteLine("no object " + name + " in this scene");
        return null;
    }

    /// <summary>
    /// Also false for null. Find has already reported a missing name, so only an inactive object is
    /// reported here.
    /// </summary>
    static bool Active(GameObject obj)
    {
        if (obj != null && !obj.activeInHierarchy) Console.WriteLine(obj.name + " is not active");
        return obj != null && obj.activeInHierarchy;
    }

    /// <summary>
    /// The invariant culture keeps the decimal point whatever the machine's locale.
    /// </summary>
    static string F(float f) => f.ToString(CultureInfo.InvariantCulture);

    static void Show()
    {
        // Only objects active in hierarchy are listed, so a child of a hidden parent is left out.
        Console.WriteLine("active: " + string.Join(" ", objects.Values.Where(o => o.activeInHierarchy).Select(o => o.name)));
        Console.WriteLine("levelcheck " + F(Level_Manager.levelcheck) + ", taxicheck " + F(Level_Manager.taxicheck)
            + ", env_check " + F(Menu_Controller.env_check) + ", complete " + Game_Manager.complete + ", failed " + Game_Manager.failed
            + ", nextcheck " + Game_Manager.nextcheck + ", pass_count " + F(Passnger_Count.pass_count)
            + ", timercount " + F(Level_Manager2.timercount) + ", timeScale " + F(Time.timeScale) + ", volume " + F(AudioListener.volume)
            + ", skybox " + (RenderSettings.skybox?.name ?? "none")
            + ", steering wheel " + RCC_Settings.Instance.useSteeringWheelForSteering + ", tilt " + RCC_Settings.Instance.useAccelerometerForSteering);
        // Every key that the scripts save is Ln, for n from 2 to 22; a key never set reads 0.
        Console.WriteLine("saved: " + string.Join(" ", Enumerable.Range(2, 21).Select(n => "L" + n)
            .Where(k => PlayerPrefs.GetFloat(k) != 0).Select(k => k + "=" + F(PlayerPrefs.GetFloat(k)))));
    }

    static void Show(GameObject obj)
    {
        var line = obj.name + ": active " + obj.activeInHierarchy + ", position " + obj.transform.position + ", forward " + obj.transform.forward;
        // Each line adds a component's state only when the object has that component; GetComponent
        // gives the first component of that type.
        if (obj.GetComponent<RCC_CarControllerV3>() is RCC_CarControllerV3 car) line += ", car controller enabled " + car.enabled + ", speed " + F(car.speed);
        if (obj.GetComponent<Rigidbody>() is Rigidbody body) line += ", isKinematic " + body.isKinematic;
        if (obj.GetComponent<Text>() is Text text) line += ", text \"" + text.text + "\"";
        if (obj.GetComponent<Image>() is Image image) line += ", image enabled " + image.enabled;
        if (obj.GetComponent<AudioSource>() is AudioSource sound) line += ", playing " + sound.isPlaying;
        // A renderer whose material was never set prints "its own".
        if (obj.GetComponent<Renderer>() is Renderer renderer) line += ", material " + (renderer.material?.name ?? "its own");
        Console.WriteLine(line);
    }
}
