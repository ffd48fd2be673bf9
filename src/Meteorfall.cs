/*
 * Puts a one-turn buff on the current player. Unless 16 attack damage received breaks it first,
 * the buff removes itself at its next BeforeTurn and drops a meteor dealing 16 physical damage on
 * the current target.
 */
using System;
using UnityEngine;
using FMODUnity;
using DG.Tweening;

[Serializable]
public class Meteorfall : BaseEffect
{
    /// <summary>
    /// Total attack damage the buff must receive to break.
    /// </summary>
    private static readonly int DAMAGE_UNTIL_CANCELED = 16;
    private static readonly int METEOR_DAMAGE = 16;

    public Meteorfall()
    {
    }

    public override void Apply()
    {
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new Buff(Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_METEORFALL_DESCRIPTION, DAMAGE_UNTIL_CANCELED);
    }

    public class Buff : BaseEffect
    {
        private int _damageUntilCanceled;

        public Buff(AbilityData ability, BaseEffect parentEffect)
        {
            Ability = ability;
            Duration = 1;
            ParentEffect = parentEffect;
            _damageUntilCanceled = DAMAGE_UNTIL_CANCELED;
        }

        public override string CustomDescription()
        {
            return string.Format(Strings.CARD_METEORFALL_DESCRIPTION, _damageUntilCanceled);
        }

        public override string EffectName()
        {
            return Strings.CARD_METEORFALL;
        }

        public override string BuffRepresentation
        {
            get
            {
                return _damageUntilCanceled.ToString();
            }
        }

        public override void OnAttackDamageReceived(int damage)
        {
            // Damage accumulates across hits: taking 10 and then 7 moves the counter from 16 to 6
            // to -1, which removes the buff.
            _damageUntilCanceled -= damage;
            if (_damageUntilCanceled <= 0)
            {
                AttachedUnit.RemoveEffect(this);
            }
        }

        public override void BeforeTurn()
        {
            AttachedUnit.RemoveEffect(this);
            // Creates the meteor prefab and places it in the modal layer over the target's view
            // before the damage lands.
            GameObject obj = Prefab<GameObject>.Create("meteor", Sprites.PREFAB_UI_PATH);
            obj.gameObject.MoveToModal();
            obj.gameObject.transform.position = BattleApp.Instance.CurrentTarget.View.gameObject.transform.position;
            BattleApp.Instance.CurrentTarget.TakeDamage(METEOR_DAMAGE, DamageType.Physical);
        }

        /// <summary>
        /// The merge is empty, so casting again while one is active keeps the existing counter.
        /// </summary>
        public override void Merge(BaseEffect effect)
        {
        }
    }
}
