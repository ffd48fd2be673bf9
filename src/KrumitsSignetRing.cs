/*
 * Calls AddTime(1) and gives the owner a lasting buff that prevents one lethal hit. The damage is
 * cut so the owner keeps 1 HP, the ring is removed from the owner's cards and banished pile, and a
 * one-turn Immune buff follows.
 */
using System;
using UnityEngine;
using FMODUnity;

[Serializable]
public class KrumitsSignetRing : BaseEffect
{
    public override void Apply()
    {
        BattleApp.Instance.AddTime(1);
        Ability.Owner.ApplyEffect(new Buff(this, Ability));
    }

    public override string DescriptionForLevel(int level)
    {
        return Strings.CARD_KRUMITS_SIGNET_RING_DESCRIPTION;
    }

    public class Buff : BaseEffect
    {
        public Buff(BaseEffect parent, AbilityData ability)
        {
            Duration = 99;
            ParentEffect = parent;
            Ability = ability;
        }

        public override string BuffRepresentation
        {
            get
            {
                return string.Empty;
            }
        }

        public override int ProcessDamageReceived(int damageReceived)
        {
            // Damage at or above current HP counts as lethal: with 10 HP and 12 incoming, damage
            // becomes 9, leaving 1 HP.
            if (damageReceived >= Ability.Owner.Hp.Current)
            {
                damageReceived = Ability.Owner.Hp.Current - 1;
                // The buff and its card are removed here, so the save fires only once.
                Ability.Owner.RemoveEffect(this);
                Ability.Owner.RemoveCard(Ability);
                Ability.Owner.Banished.RemoveCard(Ability);
                RuntimeManager.PlayOneShot(Sounds.BATTLE_VICTORY);
                Ability.Owner.ApplyEffect(new Immune(this, Ability));
                return damageReceived;
            }
            return damageReceived;
        }

        public override string EffectName()
        {
            return Strings.CARD_KRUMITS_SIGNET_RING;
        }

        /// <summary>
        /// The merge is empty, so a second ring leaves the existing buff unchanged.
        /// </summary>
        public override void Merge(BaseEffect effect)
        {
        }
    }
}
