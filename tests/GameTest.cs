using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep their progress in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example program does, on a save file of its own, with the scripts'
/// static fields back at their declared values.
/// </summary>
public abstract class GameTest : IDisposable
{
    // The scripts' static fields as declared, and the ad service's, read before any test runs the game.
    static readonly (FieldInfo, object)[] declared = typeof(Game).Assembly.GetTypes().Append(typeof(UnityEngine.Advertisements.Advertisement))
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Select(f => (f, f.GetValue(null))).ToArray();

    readonly string save = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    protected GameTest()
    {
        Start();
    }

    public void Dispose() => File.Delete(save);

    void Start()
    {
        foreach (var (field, value) in declared) field.SetValue(null, value);
        UnityEngine.Purchasing.UnityPurchasing.approvePurchases = false;
        PlayerPrefs.Open(save);
        Scene.Load();
        PlayerLoop.Frame();
    }

    // Quits and starts again on the same save.
    protected void Restart()
    {
        Press("quit");
        Start();
    }

    // Starts again from a save holding these Save fields, as JSON members.
    protected void StartFrom(string fields)
    {
        PlayerPrefs.SetString("Save", "{" + fields + "}");
        PlayerPrefs.Save();
        Start();
    }

    // Starts again from a save inside the prologue, and resumes it.
    protected void InPrologue(string fields)
    {
        StartFrom("\"startGame\":1,\"startGameTwo\":1,\"qqq\":1,\"stage\":0,\"prologueid\":0," + fields);
        Press("Prologue.open_ProloguePanelTwo", "wait 3.5");
    }

    // Starts again from a save past the prologue with the parts bought and these parts done, and opens the next.
    protected void InPart(int part, string done = "")
    {
        StartFrom("\"startGame\":1,\"startGameTwo\":1,\"qqq\":1,\"BUYPARTS\":1" + done);
        Press($"Game.open_Part{part}Panel", "wait 3.5");
    }

    // Taps the script's button, or picks the option when its options are up, until done holds.
    protected static void PlayUntil(string script, string panel, Func<bool> done, int option = 1)
    {
        for (var i = 0; i < 300 && !done(); i++)
            Press(Shown(panel + "/Option1") ? $"{script}.SelectOption{option}" : $"{script}.NEXT", "wait 2");
        Assert.True(done());
    }

    protected static void Press(params string[] lines)
    {
        foreach (var line in lines) Scene.Command(line);
    }

    protected static string Output(params string[] lines)
    {
        var output = new StringWriter();
        var standard = Console.Out;
        Console.SetOut(output);
        try { Press(lines); }
        finally { Console.SetOut(standard); }
        return output.ToString();
    }

    // An object by its path from the top, such as "ProloguePanel/SMS2".
    protected static GameObject Obj(string path)
    {
        Transform at = null;
        foreach (var name in path.Split('/'))
            at = PlayerLoop.objects.Single(o => o.name == name && o.transform.parent == at).transform;
        return at.gameObject;
    }

    protected static bool Shown(string path) => Obj(path).activeInHierarchy;

    protected static string TextOf(string path) => Obj(path).GetComponent<Text>().text;

    protected static bool On(string path) => Obj(path).GetComponent<Button>().interactable;
}
