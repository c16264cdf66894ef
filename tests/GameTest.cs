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
    readonly string save = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    protected GameTest()
    {
        Start();
    }

    // Quits and starts again on the same save.
    protected void Restart()
    {
        PlayerLoop.Quit();
        Start();
    }

    void Start()
    {
        foreach (var type in typeof(Game).Assembly.GetTypes())
        {
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            type.TypeInitializer?.Invoke(null, null);
        }
        UnityEngine.Purchasing.UnityPurchasing.approvePurchases = false;
        PlayerPrefs.Open(save);
        Scene.Load();
        PlayerLoop.Frame();
    }

    public void Dispose() => File.Delete(save);

    protected static void Press(params string[] lines)
    {
        foreach (var line in lines) Scene.Command(line);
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
