// Stands in for the Spine runtime (Spine.AnimationState, TrackEntry, Event, Animation) and Spine.Unity's SkeletonGraphic: animations play on the virtual clock and fire their events and completion, nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; private set; }
    }

    /// <summary>A keyed event of an animation, at Time seconds into it.</summary>
    public class Event
    {
        public readonly EventData data;
        public Event(float time, EventData data) { Time = time; this.data = data; }
        public float Time { get; private set; }
        public EventData Data { get { return data; } }
    }

    public class Animation
    {
        public Animation(string name, float duration, params Event[] events)
        {
            Name = name;
            Duration = duration;
            Events = new List<Event>(events);
        }

        public string Name { get; private set; }
        public float Duration { get; set; }
        public List<Event> Events { get; private set; }
    }

    public class SkeletonData
    {
        public List<Animation> Animations { get; } = new List<Animation>();
        public Animation FindAnimation(string animationName) { return Animations.Find(a => a.Name == animationName); }
    }

    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; internal set; }
        public bool IsComplete { get; internal set; }
        internal float animationTime;
        internal bool started;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Spine.Event e);

        public event TrackEntryDelegate Start, End, Complete;
        public event TrackEntryEventDelegate Event;

        readonly SkeletonData data;
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public AnimationState(SkeletonData data) { this.data = data; }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            var animation = data.FindAnimation(animationName);
            if (animation == null) throw new ArgumentException("Animation not found: " + animationName, "animationName");
            return SetAnimation(trackIndex, animation, loop);
        }

        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            ClearTrack(trackIndex);
            var entry = new TrackEntry { TrackIndex = trackIndex, Animation = animation, Loop = loop };
            tracks[trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            tracks.TryGetValue(trackIndex, out var entry);
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            if (tracks.TryGetValue(trackIndex, out var old)) {
                tracks.Remove(trackIndex);
                End?.Invoke(old);
            }
        }

        public void ClearTracks()
        {
            foreach (var i in new List<int>(tracks.Keys)) ClearTrack(i);
        }

        /// <summary>Advances every track; fires Start, the keyed events passed, and Complete at each end of the animation.</summary>
        public void Update(float delta)
        {
            foreach (var entry in new List<TrackEntry>(tracks.Values)) {
                // Start fires here on the first Update after SetAnimation; the Spine runtime fires
                // it during SetAnimation itself.
                if (!entry.started) { entry.started = true; Start?.Invoke(entry); }
                if (entry.IsComplete && !entry.Loop) continue;
                float duration = entry.Animation.Duration;
                entry.TrackTime += delta;
                float remaining = delta;
                do {
                    float from = entry.animationTime;
                    float to = Math.Min(duration, from + remaining);
                    remaining -= to - from;
                    bool end = to >= duration;
                    // Keyed events and Complete are fired from Update here; the Spine runtime
                    // raises them when the state is applied to a skeleton.
                    foreach (var e in entry.Animation.Events) {
                        if (e.Time >= from && (e.Time < to || (end && e.Time <= to))) Event?.Invoke(entry, e);
                    }
                    entry.animationTime = to;
                    if (!end) break;
                    entry.IsComplete = true;
                    Complete?.Invoke(entry);
                    if (!entry.Loop || duration <= 0 || GetCurrent(entry.TrackIndex) != entry) break;
                    entry.animationTime = 0;
                } while (remaining > 0);
            }
        }
    }
}

namespace Spine.Unity
{
    /// <summary>Marks a string field as a Spine event name (an editor hint).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SpineEvent : Attribute
    {
        public SpineEvent(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false) { }
    }

    /// <summary>Plays startingAnimation from Start and advances its AnimationState each frame by Time.deltaTime.</summary>
    public class SkeletonGraphic : MonoBehaviour
    {
        public string startingAnimation;
        public bool startingLoop;
        /// <summary>
        /// This SkeletonData starts with no animations, so each one must be added to Animations
        /// before use, whereas Spine.Unity reads them from the skeleton's data asset.
        /// </summary>
        public SkeletonData SkeletonData { get; } = new SkeletonData();
        public Spine.AnimationState AnimationState { get; private set; }

        public SkeletonGraphic() { AnimationState = new Spine.AnimationState(SkeletonData); }

        void Start()
        {
            if (!string.IsNullOrEmpty(startingAnimation)) AnimationState.SetAnimation(0, startingAnimation, startingLoop);
        }

        void Update() { AnimationState.Update(Time.deltaTime); }
    }
}
