using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene through the example's builders and the stand-in's frame loop.</summary>
static class Game
{
    static readonly string[] Keys = { "mode", "current_index", "score", "player_level", "green", "steering_option", "ADSUNLOCK" };

    /// <summary>As at a fresh launch: saved progress as given (the rest 0), then the scene loaded
    /// and started.</summary>
    public static void Load(int buildIndex, params (string key, int value)[] prefs)
    {
        foreach (var key in Keys) PlayerPrefs.SetInt(key, 0);
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        canvas_script.for_next = false;
        Engine.quit = false;
        Time.timeScale = 1;
        Scenes.Register();
        Application.LoadLevel(buildIndex);
        Engine.Frame();
    }

    public static GameObject Obj(string name) => Engine.objects.First(g => g.name == name);

    public static bool Shown(string name) => Obj(name).activeInHierarchy;

    public static T Script<T>() where T : Component => UnityEngine.Object.FindObjectOfType<T>();

    public static void Hit(string a, string b) => Obj(a).SendMessage("OnCollisionEnter", new Collision(Obj(b)));

    public static void Touch(string a, string b) => Obj(a).SendMessage("OnTriggerEnter", new Collider(Obj(b)));

    public static float Facing(string name) => Obj(name).transform.eulerAngles.y;

    /// <summary>What the player's log got while the action ran.</summary>
    public static string Log(Action action)
    {
        var before = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try { action(); } finally { Console.SetError(before); }
        return log.ToString();
    }
}
