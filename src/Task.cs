using System;

/// <summary>
/// One step on the Timeline. Play runs it; it must call NotifyCompletion when done so the next
/// task of its channel can start.
/// </summary>
public class Task {
    public Action<Task> Action;
    public string Channel; public string Name;

    public Task SetChannel(string channel) {
        Channel = channel;
        return this;
    }

    public Task SetAction(Action<Task> action) {
        Action = action;
        return this;
    }

    public virtual void Play() {
        if (Action != null) {
            Action(this);
        } else {
            NotifyCompletion();
        }
    }

    public void NotifyCompletion() {
        Timeline.Instance.Complete(this);
    }
}
