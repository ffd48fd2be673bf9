/*
 * A modifier that empties the hero's starting deck. On floor 0 it also puts ten
 * LevelUpRewardEncounter(1, true) cards at the front of the encounter list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Draft : BaseModifier {
    public Draft() {}

    public override Deck<AbilityData> ModifyHeroStartingDeck(Deck<AbilityData> deck) {
        deck.Empty();
        return deck;
    }

    public override List<EncounterCard> ModifyEncounterDeck(List<EncounterCard> deck, int floor) {
        if (floor == 0)  {
            for(int j = 0; j < 10; j++) {
                // Inserting at index 0 places these ahead of every encounter already in the list.
                deck.Insert(0,new LevelUpRewardEncounter(1,true));
            }
        }
        return deck;
    }
}
