/*
 * GameState adds nothing of its own to the Singleton base.
 */
using UnityEngine;

public class GameState : Singleton<GameState> { }
