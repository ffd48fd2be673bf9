/*
 * Base class for run modifiers, where each event hook is an empty virtual method and each Modify
 * hook returns its input unchanged. A subclass overrides only the hooks it needs. The event hooks
 * receive the card involved, and the Modify hooks take a value and return the adjusted one. By
 * default a modifier adds zero special bonus points and returns null instead of a stat reward
 * card.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseModifier {
    public BaseModifier() {}

    public virtual void OnBattleStart() {}

    public virtual void OnHeroCardDrawn(AbilityData card) {}

    public virtual void OnCardAddedToDeck(AbilityData card, Unit unit) {}

    public virtual void OnCardUpgraded(AbilityData card) {}

    public virtual void OnCardRemoved(AbilityData card) {}

    public virtual Deck<AbilityData> ModifyHeroStartingDeck(Deck<AbilityData> deck) { return deck; }

    public virtual List<EncounterCard> ModifyEncounterDeck(List<EncounterCard> deck, int floor) { return deck; }

    public virtual int ModifyShopCardCost(int cost) { return cost; }

    public virtual int ModifyHpFromLevelUp(int hpFromLevelUp) { return hpFromLevelUp; }

    public virtual int ModifyBonusMaxHeroHp(int bonusMaxHeroHp) { return bonusMaxHeroHp; }

    public virtual int GetSpecialBonusPoints() { return 0; }

    public virtual RewardStatBonus GetStatRewardCard() { return null; }

}
