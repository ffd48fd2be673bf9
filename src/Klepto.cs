/*
 * A modifier that ties the hero's max HP to the cards held instead of to level-ups. Level-ups
 * grant no HP, and the bonus max HP is replaced with an offset computed from the card levels.
 * Adding a card to the hero outside battle, or upgrading a card, recalculates max HP and heals 1.
 * Removing a card only recalculates.
 */
using UnityEngine;

public class Klepto : BaseModifier {
    public Klepto() {}

    public override int ModifyHpFromLevelUp(int hpFromLevelUp) {
        return 0;
    }

    public override void OnCardAddedToDeck(AbilityData card, Unit unit) {
        // The casts to object force a reference comparison that skips any user-defined ==
        // operator. Cards added to other units, or added during battle, do nothing here.
        if ((object)unit == (object)Session.Instance.Hero && !BattleApp.Instance.IsBattleGoing) {
            UpdateHealth();
            Session.Instance.Hero.Hp.Update(1);
        }
    }

    public override void OnCardUpgraded(AbilityData card) {
        UpdateHealth();
        Session.Instance.Hero.Hp.Update(1);
    }

    public override void OnCardRemoved(AbilityData card) {
        UpdateHealth();
    }

    private void UpdateHealth() {
        Session.Instance.Hero.RecalculateMaxHp();
    }

    public override int ModifyBonusMaxHeroHp(int bonusMaxHeroHp) {
        int currentMaxHp = Session.Instance.Hero.Hp.RawMax;
        int bonusHp = 0;
        Session.Instance.Hero.AllCards.ForEach(data => {
            bonusHp += data.Level + 1;
        });
        // The incoming bonus is ignored. For example, RawMax 20 and three cards at levels 0, 0 and
        // 1 give 1+1+2 = 4, so this returns -16.
        return bonusHp - currentMaxHp;
    }

    public override RewardStatBonus GetStatRewardCard() {
        return new RewardStatBonus {
            Amount = 2,
            StatType = StatType.Stamina,
            Title = Strings.PLUS_STAMINA,
            SpritePath = Sprites.STAMINA,
            ColorSplash = Colors.COLOR_SPLASH_GREEN,
            TooltipText = Strings.STAT_BUFF_STAMINA
        };
    }
}
