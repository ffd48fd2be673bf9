using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the stack of input states; the top one is current. Key presses of A and D (the keys
/// swipes stand for) go to the current state.
/// </summary>
public class InputManager : Singleton<InputManager> {
    private Stack<InputState> _states = new Stack<InputState>();
    private InputState _idle = new NoopState();
    private KeyListener _listener;

    public InputState State {
        get {
            return _states.Count > 0 ? _states.Peek() : _idle;
        }
    }

    public void SetState(InputState state) {
        _states.Clear();
        PushState(state);
    }

    public void PushState(InputState state) {
        Listen();
        _states.Push(state);
    }

    public void PopState() {
        if (_states.Count > 0) {
            _states.Pop();
        }
    }

    /// <summary>
    /// Keys are read by a small object living across scenes, made again if it is gone.
    /// </summary>
    void Listen() {
        if (_listener == null) {
            GameObject listener = new GameObject("InputManager");
            Object.DontDestroyOnLoad(listener);
            _listener = listener.AddComponent<KeyListener>();
        }
    }

    class KeyListener : MonoBehaviour {
        private void Update() {
            if (Input.GetKeyDown(KeyCode.A)) {
                Instance.State.OnKeyPress(KeyCode.A);
            }
            if (Input.GetKeyDown(KeyCode.D)) {
                Instance.State.OnKeyPress(KeyCode.D);
            }
        }
    }
}
