using System.Collections.Generic;
using UnityEngine;

public class ShowSpeechTask : Task
{
  private List<SpeechMessage> _messages = new List<SpeechMessage> ();

  public ShowSpeechTask (string title, string info, GameObject featuredObject = null, GameObject highlightedObject = null, string highlightPrefab = "bouncingArrow")
  {
    AddMessage(title, info, featuredObject, highlightedObject, true, highlightPrefab);
  }

  public ShowSpeechTask (SpeechMessage message)
  {
    _messages.Add (message);
  }

  public ShowSpeechTask AddMessage(string title, string info, GameObject featuredObject = null, GameObject highlightedObject = null, bool continueOnTap = true, string highlightPrefab = "bouncingArrow")
  {
    _messages.Add(new SpeechMessage(title, info, featuredObject, highlightedObject, continueOnTap).SetHighlightPrefab(highlightPrefab));
    return this;
  }

  public override void Play ()
  {
    _messages.ForEach (message => SpeechManager.Instance.Show (message));
    SpeechManager.Instance.Completed += new SpeechManager.OnCompletedHandler (Instance_Completed);
  }

  void Instance_Completed ()
  {
    SpeechManager.Instance.Completed -= new SpeechManager.OnCompletedHandler (Instance_Completed);
    NotifyCompletion ();
  }
}
