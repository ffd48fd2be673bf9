using System;
using UnityEngine;

/// <summary>
/// Something the player drags to one side to pick between two choices, such as the compass.
/// </summary>
public interface IChoiceSelector
{
    void AddDragHandler(Action<float> dragged);

    void AddSwipeHandler(Action<int> swiped);

    void IntroAnimation();

    void SetChoiceInfo(string text);

    void Attach(object model);

    void SetIsEnabled(bool isEnabled);

    void Finish();

    IChoiceSelector CreateSelector();

    GameObject Self();
}
