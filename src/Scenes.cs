/*
 * Holds the two scene names as shared string constants.
 */
using UnityEngine;

public class Scenes {
    public Scenes() {}

    public static readonly string MAIN_MENU = "MainMenu";
    public static readonly string GAME_SCENE = "GameScene";
}
