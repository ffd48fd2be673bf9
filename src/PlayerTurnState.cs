/*
 * Input state for the player's turn whose key handler reacts to no key.
 */
using UnityEngine;

public class PlayerTurnState : InputState
{
    bool _isDebugEnabled = false;

    public override void OnKeyPress(KeyCode key)
    {
        switch (key)
        {
            default:
                break;
        }
    }
}
