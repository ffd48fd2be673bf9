using UnityEngine;

/// <summary>
/// One message of a guide's speech: a title and text, optionally an object it is about (brought to
/// the front) and one to point at with a highlight, and whether a tap moves on from it.
/// </summary>
public class SpeechMessage {
    public string Title;
    public string Info;
    public GameObject FeaturedObject;
    public GameObject HighlightedObject;
    public bool ContinueOnTap;
    public string HighlightPrefab;

    public SpeechMessage(string title, string info, GameObject featuredObject, GameObject highlightedObject, bool continueOnTap) {
        Title = title;
        Info = info;
        FeaturedObject = featuredObject;
        HighlightedObject = highlightedObject;
        ContinueOnTap = continueOnTap;
    }

    public SpeechMessage SetHighlightPrefab(string highlightPrefab) {
        HighlightPrefab = highlightPrefab;
        return this;
    }
}
