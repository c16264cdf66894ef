/*
 * Builds the scene the game's scripts need and turns typed lines into presses and frames. Load
 * empties PlayerLoop and makes the panels. Wire then fills each script's public GameObject, Text
 * and Slider fields by name, and Load leaves only the host, the main buttons and the click objects
 * active. Nothing runs until the next PlayerLoop.Frame, which sends Awake and Start. Command finds
 * a script by its type name, calls one of its public methods by reflection and runs one frame.
 * Screen prints the active hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: the plainest scene that the scripts' fields call for, built in code where Unity
/// would load a scene file, and the typed commands that stand for taps.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Game's fields with these names are made under MainPanel, so hiding MainPanel hides them too.
    /// </summary>
    static readonly string[] menu = { "MainBttns", "ChaptersPanel", "SettingPanel", "ActivatePartsBttn" };
    /// <summary>
    /// Objects made for fields with these names get a Button, so Screen can mark them [off] when a
    /// script disables them.
    /// </summary>
    static readonly string[] buttons = { "CLICKBTTN", "Option1", "Option2", "Option3", "ContinueObj" };

    public static void Load()
    {
        // Drops the objects, pending Invoke calls and coroutines of an earlier load, so the scene
        // can be loaded again in one process, as GameTest does on each restart.
        PlayerLoop.Clear();
        var host = new GameObject("Game");
        var mainPanel = new GameObject("MainPanel");
        var prologuePanel = new GameObject("ProloguePanel");
        var part1Panel = new GameObject("Part1Panel");
        var part3Panel = new GameObject("Part3Panel");
        // These objects are shared by every script that names them. Part1Panel and PartOnePanel
        // are one object, as are Part3Panel and PartThreePanel, so either field name gets the same
        // panel.
        var shared = new Dictionary<string, GameObject>
        {
            ["MainPanel"] = mainPanel,
            ["ProloguePanel"] = prologuePanel,
            ["WarnPanel"] = Child("WarnPanel", mainPanel),
            ["PrologueEnd"] = new GameObject("PrologueEnd"),
            ["FirstSms"] = Child("FirstSms", prologuePanel),
            ["PROLOGUETEXT"] = Child("PROLOGUETEXT", prologuePanel),
            ["Part1Panel"] = part1Panel,
            ["PartOnePanel"] = part1Panel,
            ["Part3Panel"] = part3Panel,
            ["PartThreePanel"] = part3Panel,
        };

        // Game's unshared fields outside menu become root objects; each part's unshared fields go
        // under that part's panel.
        var game = Wire(host.AddComponent<Game>(), shared, name => menu.Contains(name) ? mainPanel : null);
        var prologue = Wire(host.AddComponent<Prologue>(), shared, name => prologuePanel);
        var partOne = Wire(part1Panel.AddComponent<PartOne>(), shared, name => part1Panel);
        var partThree = Wire(part3Panel.AddComponent<PartThree>(), shared, name => part3Panel);
        host.AddComponent<SaveSystem>();
        host.AddComponent<IAPManager>();
        host.AddComponent<DontDestroy>();
        // These scripts are added without Wire, so none of their fields are set here.
        prologue["CLICKBTTN"].AddComponent<ClickBttn>();
        var clickObject = Child("ClickObject", prologuePanel);
        clickObject.AddComponent<Text>();
        clickObject.AddComponent<Animation>();
        clickObject.AddComponent<ClickObject>();

        // Objects under an inactive parent are out of the hierarchy too, so the part scripts get
        // no Awake or Start until a script activates their panel.
        var shown = new[] { host, mainPanel, game["MainBttns"], prologue["CLICKBTTN"], partOne["CLICKBTTN"], partThree["CLICKBTTN"], clickObject };
        foreach (var obj in PlayerLoop.objects) obj.SetActive(shown.Contains(obj));
    }

    static GameObject Child(string name, GameObject parent)
    {
        var obj = new GameObject(name);
        obj.transform.parent = parent?.transform;
        return obj;
    }

    /// <summary>
    /// Sets each GameObject, Text and Slider field to the object named after it: XText is the Text on
    /// X, an object that another script names too is the shared one, and the rest are the script's own.
    /// </summary>
    static Dictionary<string, GameObject> Wire(MonoBehaviour script, Dictionary<string, GameObject> shared, Func<string, GameObject> parentOf)
    {
        // Starts from a copy of the shared objects, so objects made for this script stay its own.
        // The returned map lets Load reach them by field name, as in prologue["CLICKBTTN"].
        var own = new Dictionary<string, GameObject>(shared);
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var name = field.Name;
            // A Text field drops the last four characters of its name: Option1Text uses Option1,
            // ClickText uses ClickObj and ContinueText uses the button ContinueObj. A Slider field
            // X uses SliderX, and fields of any other type are skipped.
            if (field.FieldType == typeof(Text)) name = name.Substring(0, name.Length - 4) switch { "Click" => "ClickObj", "Continue" => "ContinueObj", var x => x };
            else if (field.FieldType == typeof(Slider)) name = "Slider" + name;
            else if (field.FieldType != typeof(GameObject)) continue;

            // A name seen before, shared or made for an earlier field, reuses that object, so a
            // GameObject field and a Text field with matching names share one object.
            if (!own.TryGetValue(name, out var obj))
            {
                own[name] = obj = Child(name, parentOf(name));
                if (buttons.Contains(name)) obj.AddComponent<Button>();
            }
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, obj);
            else if (field.FieldType == typeof(Text)) field.SetValue(script, obj.GetComponent<Text>() ?? obj.AddComponent<Text>());
            else field.SetValue(script, obj.GetComponent<Slider>() ?? obj.AddComponent<Slider>());
        }
        return own;
    }

    /// <summary>
    /// One typed line: `Script.method [number]` presses a button, `wait seconds` runs frames,
    /// `pause`/`resume` and `quit` are the application's. False once the application has quit.
    /// </summary>
    public static bool Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        switch (words[0])
        {
            case "quit":
                PlayerLoop.Quit();
                return false;
            case "pause":
            case "resume":
                // Sends OnApplicationPause with true for pause and false for resume to every
                // script; no frame runs.
                PlayerLoop.Send("OnApplicationPause", words[0] == "pause");
                return true;
        }

        // Every word after the first must parse as an invariant-culture number such as 3.5. One
        // that fails becomes NaN, and the whole line is refused.
        var numbers = words.Skip(1).Select(w => double.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : double.NaN).ToArray();
        if (numbers.Any(double.IsNaN))
        {
            Console.Error.WriteLine("Not a number: " + line);
        }
        else if (words[0] == "wait" && numbers.Length == 1)
        {
            // wait 3.5 runs Math.Round(3.5 * 60) = 210 frames, so Invoke calls and coroutines that
            // fall due in that time fire.
            PlayerLoop.Run((float)numbers[0]);
        }
        else
        {
            var name = words[0].Split('.');
            // The first word must hold exactly one dot. The first script whose class name matches
            // is used, so a second script of that type is never reached.
            var script = PlayerLoop.Scripts.FirstOrDefault(s => name.Length == 2 && s.GetType().Name == name[0]);
            var method = script?.GetType().GetMethods().FirstOrDefault(m => m.Name == name[1] && m.GetParameters().Length == numbers.Length);
            if (method == null) Console.Error.WriteLine("No such button: " + line);
            else
            {
                // Each number is converted to its parameter's type; for an int, Convert rounds
                // halves to even, so 2.5 gives 2. The frame that follows runs Update and any
                // Invoke given zero delay before Screen prints.
                method.Invoke(script, method.GetParameters().Select((p, i) => Convert.ChangeType(numbers[i], p.ParameterType)).ToArray());
                PlayerLoop.Frame();
            }
        }
        return true;
    }

    /// <summary>
    /// Every object active in the hierarchy, indented under its parent, with what it shows.
    /// </summary>
    public static string Screen()
    {
        var screen = new StringBuilder("----\n");
        void Show(GameObject obj, string indent)
        {
            // An inactive object is skipped along with all its children.
            if (!obj.activeSelf) return;
            screen.Append(indent).Append(obj.name);
            var text = obj.GetComponent<Text>();
            if (text != null && text.text != "") screen.Append(": ").Append(text.text);
            if (obj.GetComponent<Button>() is { interactable: false }) screen.Append(" [off]");
            if (obj.GetComponent<Slider>() is Slider slider) screen.Append($" {slider.value:0.###}/{slider.maxValue:0.###}");
            // Position and scale print only when they differ from a zero position and a unit
            // scale.
            if (!obj.transform.localPosition.Equals(default(Vector3))) screen.Append(" at ").Append(Format(obj.transform.localPosition));
            if (!obj.transform.localScale.Equals(new Vector3(1f, 1f, 1f))) screen.Append(" scale ").Append(Format(obj.transform.localScale));
            screen.Append('\n');
            // Children print in the order they were made, two spaces deeper than their parent.
            foreach (var child in PlayerLoop.objects.Where(o => o.transform.parent == obj.transform)) Show(child, indent + "  ");
        }
        foreach (var root in PlayerLoop.objects.Where(o => o.transform.parent == null)) Show(root, "");
        return screen.ToString();
    }

    /// <summary>
    /// Invariant culture, up to three decimals: (0.5, 1/3, 2) prints as (0.5, 0.333, 2).
    /// </summary>
    static string Format(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", v.x, v.y, v.z);
}
