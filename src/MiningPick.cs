/*
 * Gives the owner a lasting buff that acts whenever a dealt hit meets a damage threshold. It
 * copies a random piece of equipment at the pick's level, shows it over the owner and applies its
 * effect at once. Recasting merges into the existing buff.
 */
using System;
using ScreenLibrary.Components;
using UnityEngine;
using DG.Tweening;
using FMODUnity;

[Serializable]
public class MiningPick : BaseEffect
{
    /// <summary>
    /// Thresholds for levels 0 to 2; the buff copies its entry into its own field of the same name.
    /// </summary>
    public static readonly int[] DamageDealtRequirement = new[] { 5, 7, 10 };

    public override void Apply()
    {
        Ability.Owner.ApplyEffect(new Buff(Ability.Level, Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_MINING_PICK_DESCRIPTION, DamageDealtRequirement[level], level + 1);
    }

    public class Buff : BaseEffect
    {
        public int ItemLevel;
        public int DamageDealtRequirement;

        public Buff(int itemLevel, AbilityData ability, BaseEffect parentEffect)
        {
            ItemLevel = itemLevel;
            // Qualified with the class name because the instance field of the same name hides the
            // static table here.
            DamageDealtRequirement = MiningPick.DamageDealtRequirement[itemLevel];
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        public override string CustomDescription()
        {
            return string.Format(Strings.CARD_MINING_PICK_DESCRIPTION, DamageDealtRequirement, ItemLevel + 1);
        }

        public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender)
        {
            if (damage >= DamageDealtRequirement)
            {
                // Picks uniformly from all equipment using the session RNG. The copy gets the
                // carrier as its owner and the pick's level.
                AbilityData card = GameData.Instance.AllEquipment[Session.Instance.Rng.Next(GameData.Instance.AllEquipment.Count)];
                AbilityData foundItem = card.Copy();
                foundItem.Owner = AttachedUnit;
                foundItem.Level = ItemLevel;

                AbilityCard topCardView = Ui.ShowAbilityView(foundItem);
                topCardView.gameObject.MoveToModal();
                topCardView.gameObject.transform.position = AttachedUnit.View.gameObject.transform.position;

                topCardView.gameObject.transform
                    .DOScale(0, 0.3f)
                    .SetDelay(1.5f)
                    .OnComplete(() =>
                    {
                        GameObject.Destroy(topCardView.gameObject);
                        RuntimeManager.PlayOneShot(Sounds.COMBAT_EQUIP_ITEM);
                    });

                // The effect applies immediately, while the card shrinks over 0.3 s after a 1.5 s
                // delay and only then is destroyed with the equip sound.
                foundItem.Effect.Apply();
            }
        }

        public override void Merge(BaseEffect effect)
        {
            Buff miningPickToMerge = effect as Buff;
            ItemLevel = Math.Max(ItemLevel, miningPickToMerge.ItemLevel);
            // Merging keeps the stronger values from both buffs: the higher item level and the
            // lower threshold.
            DamageDealtRequirement = Math.Min(DamageDealtRequirement, miningPickToMerge.DamageDealtRequirement);
        }

        public override string EffectName()
        {
            return Strings.CARD_MINING_PICK;
        }

        public override string BuffRepresentation
        {
            get
            {
                // Shown 1-based, so level 0 displays as 1.
                return (ItemLevel + 1).ToString();
            }
        }
    }
}
