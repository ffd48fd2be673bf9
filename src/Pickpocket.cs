/*
 * Card effect dealing physical damage of 3, 5 or 8, then moving one random buff or equipment
 * effect from the target to the current player. Only effects whose card level is at most this
 * card's level qualify. If none do, the player instead gets a coin, 1 gold and 1 time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class Pickpocket : BaseEffect
{
    private int[] _damage = new[] { 3, 5, 8 };

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
        // Candidates are gathered into a separate list first, so the target's effect collection is
        // not changed while it is being walked.
        var buffs = new List<BaseEffect>();
        foreach (var eff in BattleApp.Instance.CurrentTarget.EffectsRef)
        {
            if (eff.IsBuff || eff.IsEquipment)
            {
                if (eff.Ability.Level <= this.Ability.Level)
                {
                    buffs.Add(eff);
                }
            }
        }
        buffs.Shuffle(Session.Instance.Rng);
        if (buffs.Count > 0)
        {
            BattleApp.Instance.CurrentTarget.RemoveEffect(buffs[0]);
            // The same effect object is removed from the target and applied to the player.
            BattleApp.Instance.CurrentPlayer.ApplyEffect(buffs[0]);
        } else
        {
            // Add 1 gold to the player if the effect fails
            var goldPos = BattleApp.Instance.CurrentTarget.View.gameObject.transform.position;
            goldPos.z = 0f;
            var coin = Prefab<Coin>.CreatePrefab(goldPos, Sprites.PREFAB_UI_PATH);
            Ui.MoveToForground(coin.gameObject);
            BattleApp.Instance.GoldStackAnchor.GetComponent<CoinStack>().AddCoin(coin);
            BattleApp.Instance.UpdateGold(1);
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.COINS_APPEAR);
            BattleApp.Instance.AddTime(1);
        }
    }

    public override string DescriptionForLevel(int level)
    {
        // The second value is level + 1, so level 0 shows 1.
        return String.Format(Strings.CARD_PICKPOCKET_DESCRIPTION, _damage[level], level + 1);
    }
}
