/*
 * Input state whose key handler does nothing, so every key press is ignored.
 */
using UnityEngine;

public class EncounterDelegateInputState : InputState
{
    bool _isDebugEnabled = false;

    public override void OnKeyPress(KeyCode key)
    {
       
    }
}
