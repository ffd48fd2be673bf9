using System.Collections.Generic;

/// <summary>
/// Finds the game's keywords in a card's text and gives their explanations.
/// </summary>
public static class KeywordExtractor {
    /// <summary>
    /// Keywords match in any case; the explanations are joined in the order below, or empty when
    /// the text has none.
    /// </summary>
    public static string KeywordExplanationForAbility(AbilityData data) {
        string[][] keywords = {
            new[] { Strings.KEYWORD_AVOID_NOSUB, Strings.KEYWORD_AVOID_DESCRIPTION_NOSUB },
            new[] { Strings.KEYWORD_BLOCK_NOSUB, Strings.KEYWORD_BLOCK_DESCRIPTION_NOSUB },
            new[] { Strings.KEYWORD_FROZEN_NOSUB, Strings.KEYWORD_FROZEN_DESCRIPTION_NOSUB },
            new[] { Strings.KEYWORD_INSTANT_NOSUB, Strings.KEYWORD_INSTANT_DESCRIPTION_NOSUB },
            new[] { Strings.KEYWORD_POISON_NOSUB, Strings.KEYWORD_POISON_DESCRIPTION_NOSUB },
            new[] { Strings.KEYWORD_BLEED_NOSUB, Strings.KEYWORD_BLEED_DESCRIPTION_NOSUB }
        };
        string text = (data.Description ?? string.Empty).ToLowerInvariant();
        List<string> explanations = new List<string>();
        foreach (string[] keyword in keywords) {
            if (text.Contains(keyword[0])) {
                explanations.Add(keyword[1]);
            }
        }
        return string.Join(" ", explanations.ToArray());
    }
}
