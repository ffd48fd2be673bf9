using System.Collections.Generic;

/// <summary>
/// Plays queued tasks one after another. Each channel is its own queue, so tasks on other channels
/// run beside the main one.
/// </summary>
public class Timeline {
    private static Timeline _instance;
    public static Timeline Instance {
        get {
            if (_instance == null) {
                _instance = new Timeline();
            }
            return _instance;
        }
    }

    public float AnimationMultiplier = 1f;

    private readonly Dictionary<string, Queue<Task>> _queues = new Dictionary<string, Queue<Task>>();
    private readonly Dictionary<string, Task> _playing = new Dictionary<string, Task>();

    /// <summary>
    /// True when no task waits its turn; a playing task may still be waiting for the player.
    /// </summary>
    public bool IsIdle {
        get {
            foreach (var queue in _queues.Values) {
                if (queue.Count > 0) {
                    return false;
                }
            }
            return true;
        }
    }

    public void QueueAction(Task task) {
        var channel = task.Channel ?? "";
        if (!_queues.ContainsKey(channel)) {
            _queues[channel] = new Queue<Task>();
        }
        _queues[channel].Enqueue(task);
        if (!_playing.ContainsKey(channel)) {
            PlayNext(channel);
        }
    }

    public void Complete(Task task) {
        var channel = task.Channel ?? "";
        Task current;
        if (!_playing.TryGetValue(channel, out current) || current != task) {
            return;
        }
        _playing.Remove(channel);
        PlayNext(channel);
    }

    public void ClearQueue() {
        foreach (var queue in _queues.Values) {
            queue.Clear();
        }
    }

    /// <summary>
    /// Drops the queued and playing tasks, as a fresh start of the game does.
    /// </summary>
    public void Reset() {
        ClearQueue();
        _playing.Clear();
    }

    private void PlayNext(string channel) {
        Queue<Task> queue;
        if (!_queues.TryGetValue(channel, out queue) || queue.Count == 0) {
            return;
        }
        var task = queue.Dequeue();
        _playing[channel] = task;
        task.Play();
    }

    public override string ToString() {
        return "Timeline: " + _playing.Count + " playing";
    }
}
