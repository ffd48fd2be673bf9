/*
 * Advances time, gives the current player stamina of 1 + 2 per level (so level 2 gives 5) and
 * applies a ChargeBuff. The description appends the buff's text.
 */
using System;

[Serializable]
public class ChargeEffect : BaseEffect
{
    int _baseStamina = 1;
    int _bonusStaminaPerLevel = 2;

    public override void Apply() {
        BattleApp.Instance.AddTime(1);
        Actions.UpdateStamina(BattleApp.Instance.CurrentPlayer, TotalStamina(Ability.Level));
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new ChargeBuff(this, Ability));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_CHARGE_DESCRIPTION, TotalStamina(level)) + Strings.CARD_CHARGE_BUFF_DESCRIPTION;
    }

    private int TotalStamina(int level) {
        return _baseStamina + _bonusStaminaPerLevel * level;
    }
}
