/*
 * Reads commands from standard input and runs each through GamePlayer. Main starts the game,
 * prints the first screen, then loops until input ends or "quit" arrives. Run turns the words of
 * one line into a single GamePlayer call. It returns null on success, a message for Main to print
 * on a problem, or the word "quit" to end the loop.
 */
using System;
using UnityEngine;

/// <summary>
/// The console player: one command a line on standard input; the screen is printed after each.
/// </summary>
public static class Program {
    public static void Main(string[] args) {
        GamePlayer.Start();
        Console.Write(GamePlayer.Screen());
        string line;
        while ((line = Console.ReadLine()) != null) {
            // Blank or all-space lines are skipped with no echo and no reprinted screen.
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) {
                continue;
            }
            Console.WriteLine("> " + line.Trim());
            string problem = Run(words);
            // "quit" returns at once, so no last screen is printed.
            if (problem == "quit") {
                return;
            }
            if (problem != null) {
                Console.WriteLine(problem);
            }
            Console.Write(GamePlayer.Screen());
        }
    }

    private static string Run(string[] words) {
        // The words after the command are joined with single spaces, so names with spaces work:
        // "tap Play  Game" taps "Play Game".
        string argument = words.Length > 1 ? string.Join(" ", words, 1, words.Length - 1) : "";
        switch (words[0]) {
            case "tap":
                return GamePlayer.Tap(argument) ? null : "no active object named " + argument;
            case "swipe":
                if (words.Length < 3 || (words[words.Length - 1] != "left" && words[words.Length - 1] != "right")) {
                    return "usage: swipe NAME left|right";
                }
                // The last word gives the direction and the words between give the name: "swipe
                // Fire Ball left" swipes "Fire Ball".
                var name = string.Join(" ", words, 1, words.Length - 2);
                return GamePlayer.Swipe(name, words[words.Length - 1] == "right") ? null : "no active object named " + name;
            case "key":
                KeyCode key;
                // Matching ignores case, so "key escape" finds KeyCode.Escape.
                if (!Enum.TryParse(argument, true, out key)) {
                    return "unknown key " + argument;
                }
                GamePlayer.Key(key);
                return null;
            case "wait":
                float seconds;
                // Invariant culture makes "0.5" parse the same on any system locale.
                if (!float.TryParse(argument, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) {
                    return "usage: wait SECONDS";
                }
                GamePlayer.Wait(seconds);
                return null;
            // Nothing to run: Main prints the screen after every command except quit.
            case "screen":
                return null;
            case "quit":
                return "quit";
            default:
                return "commands: tap NAME, swipe NAME left|right, key KEY, wait SECONDS, screen, quit";
        }
    }
}
