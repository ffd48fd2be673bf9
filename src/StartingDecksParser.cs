/*
 * Builds each hero class's starting deck from the text resource data/hero_decks. A line containing
 * '#' starts a new hero: the text after the first '#', up to a comma, is parsed as a HeroClass
 * name and given an empty list. Every other line adds a card to the current hero in the form
 * name[:level],quantity, with the level stored zero-based. Load must run only once per instance,
 * because a repeated hero makes Dictionary.Add throw. A card line before any hero line also
 * throws, because no hero is set yet.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StartingDecksParser {
    public StartingDecksParser() {}

    public Dictionary <HeroClass, List<AbilityGenerator>> HeroIdToDeckMap = new Dictionary<HeroClass, List<AbilityGenerator>>() ;
    private string _currentHeroId;

    public void Load() {
        TextAsset mytxtData = (TextAsset) Resources.Load <TextAsset>("data/hero_decks");
        // Splits only on CRLF, so a file saved with bare LF line endings reads as one line; blank
        // lines are dropped.
        string[] lines = mytxtData.text.Split (new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

        for (int j = 0; j < lines.Length; j++) {
            if(lines[j].Contains("#")) {
                string[] parts = lines [j].Split ('#');
                // For example, "#warrior,extra" sets the current hero to warrior.
                _currentHeroId = parts [1].Split(',')[0];

                HeroIdToDeckMap.Add((HeroClass) Enum.Parse(typeof(HeroClass),_currentHeroId),new List<AbilityGenerator>());

            } else {
                string[] parts = lines[j].Split (',');
                string[] name = parts[0].Split(':');

                string cardName = name[0];
                // For example, "Strike:2,3" gives card Strike at level 1 with quantity 3, and
                // "Strike,3" gives level 0.
                int level = name.Length == 2 ? int.Parse(name[1]) - 1 : 0;

                Debug.Log ("about to add " + cardName);
                HeroIdToDeckMap[(HeroClass) Enum.Parse(typeof(HeroClass),_currentHeroId)].Add(new AbilityGenerator(cardName, level, int.Parse(parts[1])));
                Debug.Log ("finishied adding" + cardName);

            }
        }

        // Prints every parsed deck to the log.
        MonoBehaviour.print("STARTERS");
        foreach (var entry in HeroIdToDeckMap) {

            MonoBehaviour.print("starter for " + entry.Key);

            foreach (var card in entry.Value) {
                MonoBehaviour.print(card.AbilityName + " / " + card.Quantity);
            }
        }

    }
}
