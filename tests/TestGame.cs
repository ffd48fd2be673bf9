using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the player does, on a fresh data folder, with the game's singletons dropped
/// and its random sources seeded (confirming a hero reseeds the journey's own at random).
/// </summary>
public static class TestGame {
    public static void Start(string dataFolder = null) {
        dataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataFolder);
        Environment.SetEnvironmentVariable("SCOREBOARD_URL", "http://127.0.0.1:9/");
        Engine.Log = null;
        foreach (var type in typeof(Session).Assembly.GetTypes().Where(t => !t.IsGenericType && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)) {
            typeof(Singleton<>).MakeGenericType(type).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }
        UnityEngine.Random.InitState(1);
        GamePlayer.Start();
        Session.Instance.Rng = new System.Random(1);
    }

    public static void Tap(string name) {
        Assert.True(GamePlayer.Tap(name), "no active object named " + name + "\n" + GamePlayer.Screen());
    }

    public static void Swipe(string name, bool right) {
        Assert.True(GamePlayer.Swipe(name, right), "no active object named " + name + "\n" + GamePlayer.Screen());
    }

    /// <summary>
    /// From the menu to a new journey with that hero, through the intro story, up to the biome
    /// choice; the tutorial is marked done first unless asked for.
    /// </summary>
    public static void StartJourney(string heroClass = "warrior", bool tutorial = false, string dataFolder = null) {
        Start(dataFolder);
        if (!tutorial) {
            PersistentData.Instance.IsTutorialFinished = true;
            PersistentData.Instance.Save();
        }
        while (Engine.Find(heroClass) == null) {
            Tap("StartButton");
        }
        Tap(heroClass);
        Tap("ConfirmButton");
        Tap("ContinueButton");
    }
}
