// Stands in for the FMOD Studio Unity integration (FMODUnity.RuntimeManager, FMOD.Studio.EventInstance and VCA): no sound, only the state callers read back.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Stubs;

namespace FMOD
{
    public enum RESULT { OK, ERR_INVALID_HANDLE }
}

namespace FMOD.Studio
{
    public enum STOP_MODE { ALLOWFADEOUT, IMMEDIATE }
    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }

    /// <summary>A handle to one playing event; the default value is an invalid handle, as in FMOD.</summary>
    public struct EventInstance
    {
        internal class State { public string path; public PLAYBACK_STATE playback = PLAYBACK_STATE.STOPPED; public bool released; }
        internal State state;

        bool Valid { get { return state != null && !state.released; } }

        public RESULT start()
        {
            if (!Valid) return RESULT.ERR_INVALID_HANDLE;
            // The state becomes PLAYING at once. In FMOD, a started instance reports STARTING
            // until the system's next update.
            state.playback = PLAYBACK_STATE.PLAYING;
            StubLog.Write("FMOD", "start " + state.path);
            return RESULT.OK;
        }

        public RESULT stop(STOP_MODE mode)
        {
            if (!Valid) return RESULT.ERR_INVALID_HANDLE;
            // The mode is ignored and the state becomes STOPPED at once. With ALLOWFADEOUT, FMOD
            // can report STOPPING while the event fades out.
            state.playback = PLAYBACK_STATE.STOPPED;
            StubLog.Write("FMOD", "stop " + state.path);
            return RESULT.OK;
        }

        public RESULT release()
        {
            if (!Valid) return RESULT.ERR_INVALID_HANDLE;
            state.released = true;
            return RESULT.OK;
        }

        public RESULT getPlaybackState(out PLAYBACK_STATE playback)
        {
            playback = Valid ? state.playback : PLAYBACK_STATE.STOPPED;
            return Valid ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }
    }

    /// <summary>A mixer volume control, looked up by path; its volume is kept.</summary>
    public struct VCA
    {
        internal class State { public string path; public float volume = 1f; }
        internal State state;

        public RESULT setVolume(float volume)
        {
            if (state == null) return RESULT.ERR_INVALID_HANDLE;
            state.volume = volume;
            StubLog.Write("FMOD", "volume " + state.path + " = " + volume);
            return RESULT.OK;
        }

        public RESULT getVolume(out float volume, out float finalvolume)
        {
            volume = finalvolume = state != null ? state.volume : 0f;
            return state != null ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }
    }
}

namespace FMODUnity
{
    public static class RuntimeManager
    {
        static readonly Dictionary<string, FMOD.Studio.VCA.State> vcas = new Dictionary<string, FMOD.Studio.VCA.State>();

        public static void PlayOneShot(string path, Vector3 position = default(Vector3))
        {
            StubLog.Write("FMOD", "one-shot " + path);
        }

        public static FMOD.Studio.EventInstance CreateInstance(string path)
        {
            return new FMOD.Studio.EventInstance { state = new FMOD.Studio.EventInstance.State { path = path } };
        }

        public static FMOD.Studio.VCA GetVCA(string path)
        {
            // Any path gives a control, created once and then shared, so a volume set through one
            // handle is read through every later one. FMODUnity's GetVCA throws when the path
            // names no VCA.
            if (!vcas.TryGetValue(path, out var s)) vcas[path] = s = new FMOD.Studio.VCA.State { path = path };
            return new FMOD.Studio.VCA { state = s };
        }
    }
}
