using FMODUnity;
using UnityEngine;

/// <summary>
/// Holds the music source and the sounds of the card being played, which a dodge or immunity cuts
/// short; on creation it applies the saved music and sound switches.
/// </summary>
public class SoundManager : MonoBehaviour {
    private static SoundManager _instance;

    public AudioSource MusicSource;
    public FMOD.Studio.EventInstance CurrentCardSound1;
    public FMOD.Studio.EventInstance CurrentCardSound2;

    public static SoundManager Instance {
        get {
            if (_instance == null) {
                var go = new GameObject("SoundManager");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<SoundManager>();
            }
            return _instance;
        }
    }

    void Awake() {
        MusicSource = gameObject.AddComponent<AudioSource>();
        FmodUtil.EnableMusic(PersistentData.Instance.IsMusicEnabled);
        FmodUtil.EnableSound(PersistentData.Instance.IsSoundEnabled);
    }

    public void PlayEffect(string path) {
        RuntimeManager.PlayOneShot(path);
    }

    public void CancelInProgressCardSounds() {
        CurrentCardSound1.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
        CurrentCardSound2.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
    }
}
