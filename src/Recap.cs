using System.Collections.Generic;

/// <summary>
/// The cards played and skipped during the current turn.
/// </summary>
public class Recap {
    public List<AbilityData> Played = new List<AbilityData>();
    public List<AbilityData> Skipped = new List<AbilityData>();

    public void PlayedCard(AbilityData card) {
        Played.Add(card);
    }

    public void SkipCard(AbilityData card) {
        Skipped.Add(card);
    }
}
