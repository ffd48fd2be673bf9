using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows speech messages one after another in a panel in front of everything. A tap on the panel's
/// button moves on when the message allows it; Continue(false) moves on regardless. Completed is
/// raised once the last message is gone.
/// </summary>
public class SpeechManager : MonoBehaviour {
    public Text Title;
    public Text Info;
    public Button TapToContinue;

    public delegate void OnCompletedHandler();
    public event OnCompletedHandler Completed;

    private Queue<SpeechMessage> _messages = new Queue<SpeechMessage>();
    private SpeechMessage _current;
    private GameObject _highlight;

    private static SpeechManager _instance;

    public static SpeechManager Instance {
        get {
            if (_instance == null) {
                _instance = Prefab<SpeechManager>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                _instance.transform.position = new Vector3(0f, 0f, Ui.MODAL_LEVEL * 2);
                _instance.gameObject.SetActive(false);
            }
            return _instance;
        }
    }

    private void Start() {
        TapToContinue.onClick.AddListener(() => Continue(true));
    }

    public void Show(SpeechMessage message) {
        _messages.Enqueue(message);
        if (_current == null) {
            ShowNext();
        }
    }

    /// <summary>
    /// Does nothing while no message is up, or for a tap on a message that does not continue on tap.
    /// </summary>
    public void Continue(bool isTap) {
        if (_current == null || (isTap && !_current.ContinueOnTap)) {
            return;
        }
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
        ShowNext();
    }

    void ShowNext() {
        if (_highlight != null) {
            Destroy(_highlight);
        }

        if (_messages.Count == 0) {
            _current = null;
            gameObject.SetActive(false);
            if (Completed != null) {
                Completed();
            }
            return;
        }

        _current = _messages.Dequeue();
        Title.text = _current.Title;
        Info.text = _current.Info;
        TapToContinue.gameObject.SetActive(_current.ContinueOnTap);
        if (_current.FeaturedObject != null) {
            _current.FeaturedObject.transform.SetAsLastSibling();
        }
        if (_current.HighlightedObject != null && _current.HighlightPrefab != null) {
            _highlight = Prefab<GameObject>.Create(_current.HighlightPrefab);
            _highlight.MoveAbovePosition(_current.HighlightedObject);
        }
        gameObject.SetActive(true);
    }
}
