// Stand-in for Unity's API: Coroutine and the yield instructions.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    /// <summary>
    /// Yield types coroutines wait on, plus per-coroutine state the engine keeps.
    /// </summary>
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float resumeAt;
        internal int frame, idleFrames;
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class AsyncOperation : YieldInstruction {
        public virtual bool isDone { get; protected set; }
        /// <summary>
        /// Only 0 or 1 here, whereas Unity reports intermediate progress.
        /// </summary>
        public virtual float progress => isDone ? 1f : 0f;
        public bool allowSceneActivation { get; set; } = true;
        public event System.Action<AsyncOperation> completed;
        protected void InvokeCompleted() => completed?.Invoke(this);
    }
}
