using System;
using UnityEngine;

/// <summary>
/// A card drawn as an icon on a coloured splash under a title, as SimpleIconCardView shows it.
/// </summary>
[Serializable]
public class SimpleIconCard
{
    public string Title;
    public string SpritePath;
    public Color ColorSplash;
}
