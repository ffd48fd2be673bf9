/*
 * When drawn, the current player takes physical damage set by level, time advances by two, the
 * player gains stamina and the card queues its own destruction. At level 0 this costs 6 HP for 4
 * stamina.
 */
using System;

[Serializable]
public class BurningBloodEffect : BaseEffect
{
    private int[] _damageWhenDrawn = new int[]{ 6, 8, 10 };
    private int[] _staminaWhenDrawn = new int[]{ 4, 5, 6 };

    public override void OnDrawn() {
        DisableInteraction();
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE, default(UnityEngine.Vector3));

        BattleApp.Instance.CurrentPlayer.TakeDamage(_damageWhenDrawn[Ability.Level], DamageType.Physical);
        BattleApp.Instance.AddTime(2);
        BattleApp.Instance.CurrentPlayer.Stamina.Update(_staminaWhenDrawn[Ability.Level]);
        Timeline.Instance.QueueAction(new DestroyCardWhenDrawnTask());
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BURNING_BLOOD_DESCRIPTION, _damageWhenDrawn[level], _staminaWhenDrawn[level]);
    }
}
