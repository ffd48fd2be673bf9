/*
 * Adds four curse cards to the hero's deck rather than the current player's, then shuffles that
 * deck.
 */
using System;

[Serializable]
public class CacklingLaughEffect : BaseEffect
{
    public override void Apply() {
        for (int i = 0; i < 4; i++) {
            Singleton<Session>.Instance.Hero.Deck.AddCard(AbilityFactory.Curse());
        }
        Singleton<Session>.Instance.Hero.Deck.Shuffle();
    }
}
