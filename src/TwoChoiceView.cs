using UnityEngine;

/// <summary>
/// A pair of anchors where the two cards of a choice are laid out, left and right.
/// </summary>
public class TwoChoiceView : MonoBehaviour {
    public GameObject LeftAnchor;
    public GameObject RightAnchor;
}
