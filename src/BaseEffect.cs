/*
 * Base class for card effects and unit buffs. Its hooks for game events default to doing nothing
 * or to neutral values: zero bonuses, damage and healing passed through unchanged, and every card
 * playable. Links to the unit, card, parent effect and view are not serialized. Duration counts
 * down in AfterTurn only after BeforeTurn has run, descriptions fall back to the parent effect,
 * and Merge adds durations when one effect is folded into another.
 */
using System;
using UnityEngine;

[Serializable]
public class BaseEffect
{
    [NonSerialized] public Unit AttachedUnit;
    [NonSerialized] public AbilityData Ability;
    [NonSerialized] public BaseEffect ParentEffect;
    [NonSerialized] public StoneView View;

    public int Duration;

    private bool _isPresentAtStartOfTurn;

    public BaseEffect()
    {

    }

    /// <summary>
    /// Links both ways, so the card's Effect and this effect's Ability point at each other.
    /// </summary>
    public void Attach(AbilityData ability)
    {
        this.Ability = ability;
        ability.Effect = this;
    }

    public virtual void OnRemoval()
    {

    }

    public string Name
    {
        get
        {
            return this.EffectName();
        }
    }

    public virtual string EffectName()
    {
        return string.Empty;
    }

    public virtual void BeforeTurn()
    {
        // Once set, the flag is never cleared, so every later AfterTurn lowers Duration.
        this._isPresentAtStartOfTurn = true;
    }

    public virtual int ProcessDamageReceived(int damageReceived)
    {
        return damageReceived;
    }

    #region Buffs

    public virtual bool IsEquipment
    {
        get
        {
            // Returns true only when a card is attached, that card is equipment, and this effect
            // counts as a buff; with no card it returns false.
            return this.Ability != null ? this.Ability.IsEquipment && this.IsBuff : false;
        }
    }

    public virtual void AfterTurn()
    {
        // An effect added after its turn began is not counted down that turn. With Duration 2
        // applied mid-turn, the first AfterTurn leaves 2; after the next BeforeTurn, each
        // AfterTurn takes off one.
        if (this._isPresentAtStartOfTurn)
        {
            this.Duration--;
        }

        this.SyncView();
    }

    public virtual bool IsPlayable
    {
        get
        {
            return true;
        }
    }

    public virtual bool IsBuff
    {
        get
        {
            return true;
        }
    }

    public virtual bool CanPlay
    {
        get
        {
            return true;
        }
    }

    public virtual string CantPlayReason
    {
        get
        {
            return string.Empty;
        }
    }

    public virtual int MaxHpBonus
    {
        get
        {
            return 0;
        }
    }

    public virtual int MaxStaminaBonus
    {
        get
        {
            return 0;
        }
    }

    public void DisableInteraction()
    {
        // Only a card view that carries a ChoiceView is disabled; otherwise nothing changes.
        if (this.Ability.View != null && this.Ability.View.gameObject.GetComponent<ChoiceView>() != null)
        {
            this.Ability.View.gameObject.GetComponent<ChoiceView>().IsDisabled = true;
        }
    }


    #endregion




    public virtual string SpriteName
    {
        get
        {
            return this.Ability.Sprite;
        }
    }

    public virtual string BuffRepresentation
    {
        get
        {
            // Shows the remaining duration as text, such as "3".
            return this.Duration + string.Empty;
        }
    }

    public virtual void OnDrawn()
    {
    }

    public virtual int BonusAttackDamage()
    {
        return 0;
    }

    public virtual int BonusDamageReduction()
    {
        return 0;
    }

    public virtual int BlockDamageIfApplicable(int damage)
    {
        return damage;
    }

    public virtual int ChanceToAvoidAttack()
    {
        return 0;
    }

    public virtual int BonusSpeed()
    {
        return 0;
    }

    public virtual void AfterCardDiscarded(AbilityData discardedCard)
    {

    }

    public virtual int CostReduction()
    {
        return 0;
    }

    public virtual CostType ForceCostType()
    {
        return CostType.None;
    }

    public virtual void OnAttackTarget(Unit attacker, Unit defender, AbilityData card)
    {

    }

    public virtual void OnAttacked(Unit attacker, Unit defender, AbilityData card)
    {

    }

    public virtual void OnAttachToUnit()
    {

    }

    public virtual void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender)
    {

    }

    public virtual void OnAttackDamageReceived(int damage)
    {

    }

    public virtual int ModifyHealingReceived(int healing)
    {
        return healing;
    }

    public virtual int BonusSpellDamage()
    {
        return 0;
    }

    public virtual void OnCurseDamageInflicted()
    {

    }

    public virtual void OnSelfDamageTaken()
    {
    }

    public virtual void Apply()
    {

    }

    public virtual void OnHealed()
    {

    }

    public virtual void OnAfterBattle()
    {


    }

    public virtual void OnOpponentDrewCard(AbilityData data)
    {
    }

    public virtual void OnCardDrawn(AbilityData data)
    {

    }

    public virtual float DamageResistance(DamageType damageType)
    {
        return 0f;
    }

    public virtual int BonusStaminaWhenResting
    {
        get
        {
            return 0;
        }
    }

    public virtual DamageType Immunity
    {
        get
        {
            return DamageType.None;
        }
    }

    public virtual DamageType Vulnerability
    {
        get
        {
            return DamageType.None;
        }
    }

    public virtual void NotifyApplied()
    {

    }

    public virtual float DamageMultiplier
    {
        get
        {
            return 0f;
        }
    }

    public virtual string CustomDescription()
    {
        // With no card attached, the level 0 text is used.
        int level = this.Ability != null ? this.Ability.Level : 0;
        return this.DescriptionForLevel(level);
    }

    public virtual string UpgradeDescription()
    {
        // Asks for the next level's text, so a card must be attached.
        return this.DescriptionForLevel(this.Ability.Level + 1);
    }

    public virtual string DescriptionForLevel(int level)
    {
        // Buffs built with a parent reuse the card's text for the same level.
        if (this.ParentEffect != null)
        {
            return this.ParentEffect.DescriptionForLevel(level);
        }

        return string.Empty;
    }

    public virtual void AfterCardPlayed(AbilityData data)
    {

    }

    public virtual void AfterOpponentCardPlayed(AbilityData data)
    {

    }

    public virtual void Merge(BaseEffect effect)
    {
        // The incoming effect's Duration is added, so 2 and 3 give 5, and then the view is
        // refreshed.
        this.Duration += effect.Duration;
        this.SyncView();
    }

    protected void SyncView()
    {
        // Effects that are not on screen have no view and skip the refresh.
        if (this.View != null)
        {
            this.View.Sync();
        }
    }

    public virtual bool CanBeUpgraded
    {
        get
        {
            return true;
        }
    }
}
