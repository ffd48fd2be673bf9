using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the player does, on a fresh data folder, with the game's singletons dropped.
/// </summary>
public static class TestGame {
    public static void Start(string dataFolder = null) {
        dataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataFolder);
        Environment.SetEnvironmentVariable("SCOREBOARD_URL", "http://127.0.0.1:9/");
        Engine.Log = null;
        foreach (var type in typeof(Session).Assembly.GetTypes().Where(t => !t.IsGenericType && IsSingleton(t))) {
            typeof(Singleton<>).MakeGenericType(type).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }
        GamePlayer.Start();
    }

    private static bool IsSingleton(Type type) {
        for (var t = type.BaseType; t != null; t = t.BaseType) {
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Singleton<>)) {
                return true;
            }
        }
        return false;
    }

    public static void Tap(string name) {
        Assert.True(GamePlayer.Tap(name), "no active object named " + name + "\n" + GamePlayer.Screen());
    }

    public static void Swipe(string name, bool right) {
        Assert.True(GamePlayer.Swipe(name, right), "no active object named " + name + "\n" + GamePlayer.Screen());
    }
}
