/*
 * Playing the card puts a Buff on the card's owner, sized by a per-level table; each time the
 * holder is healed, the Buff applies a BlockBuff of that size.
 */
using System;

[Serializable]
public class SunlightCuirass : BaseEffect {
    /// <summary>
    /// Indexed by Ability.Level, so levels 0 to 2 give 2, 4 and 6 block per heal.
    /// </summary>
    private int[] _block = new int[] { 2, 4, 6 };

    public override void Apply() {
        Ability.Owner.ApplyEffect(new Buff(_block[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_SUNLIGHT_CUIRASS_DESCRIPTION, _block[level]);
    }

    /// <summary>
    /// Lasting buff granting block each time its holder is healed.
    /// </summary>
    [Serializable]
    public class Buff : BaseEffect {
        public int Block;

        public Buff(int block, AbilityData ability, BaseEffect parentEffect) {
            Block = block;
            Ability = ability;
            ParentEffect = parentEffect;
            // A duration of 99 is what keeps this buff lasting.
            Duration = 99;
        }

        public override void OnHealed() {
            AttachedUnit.ApplyEffect(new BlockBuff(Block, ParentEffect, Ability));
        }

        public override string EffectName() => Strings.CARD_SUNLIGHT_CUIRASS;

        public override string CustomDescription() => string.Format(Strings.CARD_SUNLIGHT_CUIRASS_DESCRIPTION, Block);

        public override string BuffRepresentation => Block.ToString();

        /// <summary>
        /// Merged buffs add their block, so two level-0 plays give 4 block per heal.
        /// </summary>
        public override void Merge(BaseEffect effect) {
            Block += (effect as Buff).Block;
        }
    }
}
