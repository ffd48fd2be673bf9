using UnityEngine;

/// <summary>
/// What the keys (and the swipes that stand for them: left is A, right is D) do while it is the
/// current state; by default nothing.
/// </summary>
public class InputState {
    public virtual void OnKeyPress(KeyCode key) {
    }
}
