/*
 * Models one combatant: its level, stats, card piles and active effects, plus the turn and
 * card-play flow that connects them. Active effects live in a private list and are read through
 * copies, so hooks may add or remove effects while callers loop. Cards move from drawing into
 * CurrentCard, then through PlayCard or SkipCard to Discard or Banished, or out of play when
 * destroyed on use. Start must run before combat so starting buffs apply and max HP is rebuilt
 * whenever a card enters Deck or Discard. Incoming damage passes through dodge, resistance, flat
 * reduction, blocking and effect hooks, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class Unit
{
    public int Level = 1;

    public string Name;

    public DamageType Resistance;
    public DamageType Weakness;

    public Stat Hp = new Stat(0);
    public Stat Stamina = new Stat(0);
    public Stat Speed = new Stat(0);

    public Deck<AbilityData> Deck = new Deck<AbilityData>();
    public Deck<AbilityData> Discard = new Deck<AbilityData>();
    public Deck<AbilityData> Banished = new Deck<AbilityData>();

    [NonSerialized]
    List<BaseEffect> _effects = new List<BaseEffect>();

    public string Id;
    public string SpriteName;

    [NonSerialized]
    public DumbAi Ai;

    [NonSerialized]
    public List<AbilityData> StartingBuffs = new List<AbilityData>();

    [NonSerialized]
    public UnitView View;

    public Unit()
    {
        // The NonSerialized field initializer also creates this list, and Start rebuilds it again
        // if deserialization left it null.
        StartingBuffs = new List<AbilityData>();
    }

    [NonSerialized]
    public bool DidReceiveHealingThisRound;

    [NonSerialized]
    AbilityData _currentCard;


    public AbilityData CurrentCard
    {
        get
        {
            return _currentCard;
        }
        set
        {
            var oldCard = _currentCard;
            _currentCard = value;
            // Only a non-null card triggers the hook, and only while the session recap has no
            // played cards yet. Clearing the card after a play never fires it.
            if (value != null && Singleton<Session>.Instance.CurrentRecap.Played.Count == 0)
            {
                OnFirstCardOfTurn();
            }
        }
    }

    public List<BaseEffect> EquippedItems
    {
        get
        {
            // Reads from the EffectsRef copy, so the result is a new list and never the live
            // effect list.
            return EffectsRef.Where(o => o.IsEquipment).ToList();
        }
    }

    public void RemoveDestroyAfterBattleCards()
    {
        var toRemove = new List<AbilityData>();

        // Matches are gathered first and removed in a second loop, so Deck.Cards is not changed
        // while it is being enumerated.
        foreach (var card in Deck.Cards)
        {
            if (card.IsDestroyedAfterBattle)
            {
                toRemove.Add(card);
            }
        }

        foreach (var card in toRemove)
        {
            Deck.RemoveCard(card);
        }
    }

    public List<BaseEffect> Debuffs
    {
        get
        {
            var debuffs = new List<BaseEffect>();
            // Any effect whose IsBuff is false counts as a debuff. There is no separate debuff
            // flag.
            EffectsRef.ForEach(effect => 
            {
                if (!effect.IsBuff)
                {
                    debuffs.Add(effect);
                }
            });
            return debuffs;
        }
    }

    public int CountOfCardId(string id)
    {
        return AllCards.Where(o => o.Id.Equals(id)).Count();
    }

    void View_Swiped(int direction)
    {
        // A negative direction skips the card and a positive one plays it. Zero does nothing. Both
        // go through Actions rather than calling SkipCard or PlayCard on this unit directly.
        if (direction < 0)
        {
            Actions.SkipCard();
        }
        else if (direction > 0)
        {
            Actions.PlayCard();
        }
    }

    public bool ImmuneToBasicAttacks
    {
        get
        {
            // Only an effect whose runtime type is exactly ToughHideBuff counts. Subclasses do not
            // match, because HasEffectType compares with ==.
            return HasEffectType(typeof(ToughHideBuff));
        }
    }

    public int StaminaRestoredWhenResting
    {
        get
        {
            var staminaBonus = 0;
            _effects.ForEach(effect => staminaBonus += effect.BonusStaminaWhenResting);
            // For example, if the base constant were 2 and two effects each gave 1, resting would
            // restore 4.
            return Stats.STAMINA_FOR_DISCARD + staminaBonus;
        }
    }

    public void Start()
    {
        // Fields marked NonSerialized can come back null after deserialization, so they are
        // rebuilt before use.
        if (StartingBuffs == null)
        {
            StartingBuffs = new List<AbilityData>();
        }

        if (_effects == null)
        {
            _effects = new List<BaseEffect>();
        }

        foreach (var buff in StartingBuffs)
        {
            // The owner is set before Apply so the buff's effect can reach this unit.
            buff.Owner = this;
            buff.Effect.Apply();
        }

        // Removing the handler before adding it keeps one subscription per pile, even if Start
        // runs more than once.
        Deck.CardAdded -= Deck_CardAdded;
        Deck.CardAdded += Deck_CardAdded;

        // Discard is hooked as well, because a card returning to the discard pile can change
        // card-based HP bonuses.
        Discard.CardAdded -= Deck_CardAdded;
        Discard.CardAdded += Deck_CardAdded;

        RecalculateMaxHp();

        if (View != null)
        {
            View.Sync();
        }
    }


    public void AttachViewListeners()
    {
        // Needs a non-null current card that has a View. The unsubscribe-then-subscribe pair keeps
        // a single handler on that view.
        _currentCard.View.Swiped -= View_Swiped;
        _currentCard.View.Swiped += View_Swiped;
    }

    void Deck_CardAdded(AbilityData card)
    {
        RecalculateMaxHp();

        Singleton<Session>.Instance.Modifiers.ForEach(mod => mod.OnCardAddedToDeck(card, this));
    }

    protected virtual void OnFirstCardOfTurn()
    {

    }
    
    public List<BaseEffect> EffectsRef
    {
        get
        {
            // Returns a new list on each read, so loops over it survive effects being added or
            // removed by the hooks they call.
            return new List<BaseEffect>(_effects);
        }
    }

    public List<Spell> Spells
    {
        get
        {
            List<Spell> spells = new List<Spell>();
            foreach (AbilityData card in AllCards)
            {
                if (card is Spell)
                {
                    spells.Add(card as Spell);
                }
            }
            return spells;
        }
    }

    public AbilityData FindCardById(string id)
    {
        // First throws InvalidOperationException when no card has this Id. Callers must only ask
        // for Ids that exist.
        return AllCards.Where(o => o.Id.Equals(id)).First();
    }

    public void RemoveCard(AbilityData data)
    {
        // Looks the card up by Id, so it can resolve to another instance that shares the Id.
        // Banished is not touched.
        var cardInDeck = FindCardById(data.Id);
        Deck.RemoveCard(cardInDeck);
        Discard.RemoveCard(cardInDeck);
    }

    public List<AbilityData> AllCards
    {
        get
        {
            var allCards = new List<AbilityData>();
            allCards.AddRange(Deck.Cards);
            allCards.AddRange(Discard.Cards);
            allCards.AddRange(Banished.Cards);
            // A card in hand counts unless it is destroyed on use or already sits in a pile, so it
            // is not listed twice.
            if (CurrentCard != null && !CurrentCard.IsDestroyedOnUse && !allCards.Contains(CurrentCard))
            {
                allCards.Add(CurrentCard);
            }
            // Sorting makes the order stable, so Id lookups with First are predictable.
            allCards.Sort();
            return allCards;
        }
    }

    public List<AbilityData> SpellsThatNeedRecharge
    {
        get
        {
            var spellsThatNeedRecharge = new List<AbilityData>();
            foreach (AbilityData card in AllCards)
            {
                // Percentage below 1 means the spell is not fully charged. For example, 2 of 3
                // charges gives about 0.67 and is included.
                if (card is Spell && (card as Spell).Charges.Percentage < 1f)
                {
                    spellsThatNeedRecharge.Add(card);
                }
            }
            // Shuffled with the session RNG, so the order changes on each read but repeats for a
            // given seed.
            spellsThatNeedRecharge.Shuffle(Singleton<Session>.Instance.Rng);
            return spellsThatNeedRecharge;
        }
    }

    public delegate void OnEffectAppliedHandler(BaseEffect effect);

    [field: NonSerialized]
    public event OnEffectAppliedHandler EffectApplied;

    public void ApplyEffect(BaseEffect effect)
    {
        try
        {
            // Effects of the same runtime type are merged into the existing one rather than
            // stacked. First throws on no match, which is caught below.
            var duplicate = _effects.Where(o => o.GetType() == effect.GetType()).First();
            if (duplicate != null)
            {
                duplicate.Merge(effect);
                return;
            }
        }
        catch (InvalidOperationException)
        {
            // LINQ match was empty, carry on adding it
        }

        effect.AttachedUnit = this;
        // The unit is assigned before OnAttachToUnit so the hook can use AttachedUnit.
        effect.OnAttachToUnit();

        _effects.Add(effect);

        if (EffectApplied != null)
        {
            EffectApplied(effect);
        }

        View.ShowBuff(effect);
    }

    public bool CanPlayCurrentCard()
    {
        // Both conditions are required, so a card whose cost type is not Stamina always reports
        // false here.
        return CurrentCard.Cost <= Stamina.Current && CurrentCard.CostType == CostType.Stamina;
    }

    public int BonusDamage
    {
        get
        {
            var bonus = 0;
            _effects.ForEach(o => bonus += o.BonusAttackDamage());
            return bonus;
        }
    }

    public int BonusSpellDamage
    {
        get
        {
            var bonus = 0;
            _effects.ForEach(o => bonus += o.BonusSpellDamage());
            return bonus;
        }
    }

    public void OnFinishEncounter()
    {
        RecalculateMaxHp();
    }

    public virtual void RecalculateMaxHp()
    {
        var hpBonus = 0;

        // Every card in every pile, plus a kept current card, adds its effect's MaxHpBonus.
        AllCards.ForEach(card => hpBonus += card.Effect.MaxHpBonus);

        Hp.BonusMax = hpBonus;
        // If the new maximum falls below current HP, HP is lowered to match. For example, Current
        // 40 with a new Max of 35 becomes 35.
        Hp.Current = Math.Min(Hp.Current, Hp.Max);
    }

    int CalculateMaxStaminaBonus()
    {
        var staminaBonus = 0;
        AllCards.ForEach(card => staminaBonus += card.Effect.MaxStaminaBonus);
        return staminaBonus;
    }

    public void Heal(int amount)
    {
        // Set before the effect hooks run, so OnHealed handlers can see it. OnEndTurn clears it.
        DidReceiveHealingThisRound = true;

        Hp.Update(amount);

        // Iterates a snapshot, so an effect may remove itself in OnHealed.
        var array = _effects.ToArray();
        foreach (var effect in array)
        {
            effect.OnHealed();
        }
    }

    public void TakeDamage(int damage, DamageType damageType = DamageType.Physical)
    {
        // A unit already at zero HP ignores further damage, and no dodge or effect hooks run.
        if (Hp.Current == 0)
        {
            return;
        }
        MonoBehaviour.print("begin take daamage");
        var dodgeBuff = FindDodgeBuff();
        if (dodgeBuff != null)
        {
            var roll = Singleton<Session>.Instance.Rng.Next(100);
            // A DodgeBuff whose chance is 30 avoids the hit for rolls 0 through 29, since
            // Next(100) returns 0 to 99.
            if (roll < dodgeBuff.ChanceToAvoidAttack())
            {
                MonoBehaviour.print("Dodged! with " + roll);
                SoundManager.Instance.CancelInProgressCardSounds();
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_DODGE);
                SCT.Show(Strings.DODGED, Color.white, View.gameObject);
                return;
            }
        }
        Debug.Log("after dodge check");
        if (Resistance == damageType)
        {
            // Integer division rounds down, so 7 resisted damage becomes 3, while a weakness
            // doubles 7 to 14.
            damage /= 2;
        }
        else if (Weakness == damageType)
        {
            damage *= 2;

        }
        Debug.Log("calculating resistance " + damage + " was the starting damage");
        var damageMultiplierAfterResistance = 1.0f;
        // Each effect subtracts its resistance fraction. Two effects at 0.25 leave a multiplier of
        // 0.5, so 10 damage becomes 5.
        _effects.ForEach(effect => damageMultiplierAfterResistance -= effect.DamageResistance(damageType));

        damage = (int)(damage * damageMultiplierAfterResistance);

        Debug.Log("Calculated damage multiplier was " + damageMultiplierAfterResistance + " damage is now " + damage);
        // Flat reduction cannot push damage below 1. For example, 5 damage against a reduction of
        // 6 gives 1.
        damage = Math.Max(1, damage - TotalDamageReduction);
        Debug.Log("before block");
        var array = new List<BaseEffect>(_effects);
        foreach (var effect in array)
        {
            // Each block effect may lower the damage. Reaching 0 plays the immune sound and skips
            // the remaining block effects.
            damage = effect.BlockDamageIfApplicable(damage);
            if (damage == 0)
            {
                SoundManager.Instance.CancelInProgressCardSounds();
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_IMMUNE);
                break;
            }
        }

        Debug.Log("after block");

        foreach (var buff in EffectsRef)
        {
            // These hooks run even when damage is already 0, and each receives the previous hook's
            // result.
            damage = buff.ProcessDamageReceived(damage);
        }

        Hp.Update(-damage);

        Ui.ShowDamageSct(this, damage);
    }

    public bool HasEffectType(Type effectType)
    {
        foreach (var effect in _effects)
        {
            if (effect.GetType() == effectType)
            {
                return true;
            }
        }

        return false;
    }

    public BaseEffect EffectWithType(Type effectType)
    {
        foreach (var effect in _effects)
        {
            if (effect.GetType() == effectType)
            {
                return effect;
            }
        }

        return null;
    }

    public bool HasImmunity(DamageType type)
    {
        foreach (var effect in _effects)
        {
            // True if any single effect grants immunity. The unit's own Resistance field is not
            // consulted here.
            if (effect.Immunity == type)
            {
                return true;
            }
        }

        return false;
    }

    public bool HasVulnerability(DamageType type)
    {
        foreach (var effect in _effects)
        {
            if (effect.Vulnerability == type)
            {
                return true;
            }
        }

        return false;
    }

    public int TotalDamageReduction
    {
        get
        {
            var total = 0;
            _effects.ForEach(o => total += o.BonusDamageReduction());
            return total;
        }
    }

    BlockBuff FindBlockBuff()
    {
        try
        {
            // First throws when there is no BlockBuff, so the catch turns that into null.
            return _effects.Where(o => o is BlockBuff).First() as BlockBuff;
        }
        catch (InvalidOperationException)
        {
            // LINQ match was empty
            return null;
        }
    }

    public int CurrentSpeed
    {
        get
        {
            var speed = Speed.Current;
            _effects.ForEach(o => speed += o.BonusSpeed());
            // Speed is clamped to a minimum of 1, so penalties can never reach zero or negative
            // speed.
            if (speed < 1)
            {
                speed = 1;
            }
            return speed;
        }
    }

    DodgeBuff FindDodgeBuff()
    {
        try
        {
            return _effects.Where(o => o is DodgeBuff).First() as DodgeBuff;
        }
        catch (InvalidOperationException)
        {
            // LINQ match was empty
            return null;
        }
    }
    public void RemoveEffect(BaseEffect effect)
    {
        // Unlike ClearAllEffects and OnEndTurn, this does not call OnRemoval on the effect.
        Ui.RemoveBuffIcon(effect);
        effect.AttachedUnit = null;
        _effects.Remove(effect);
    }

    public void ClearAllEffects()
    {
        foreach (var effect in _effects)
        {
            Ui.RemoveBuffIcon(effect);
            effect.OnRemoval();
            effect.AttachedUnit = null;
        }

        _effects.Clear();
    }

    public virtual void OnStartTurn()
    {
        var listCopy = new List<BaseEffect>();

        listCopy.AddRange(_effects);

        listCopy.ForEach(o =>
        {
            // Health is rechecked for each effect, so if one effect kills the unit the later
            // effects are skipped. Card BeforeTurn hooks below still run.
            if (Hp.Current > 0)
            {
                o.Apply();
                o.BeforeTurn();
            }
        });

        AllCards.ToList().ForEach(o => o.Effect.BeforeTurn());
    }

    public virtual string Description
    {
        get
        {
            // For example, an Id of "wolf" reads the string keyed "WOLF_DESCRIPTION".
            return Strings.StringById(Id.ToUpperInvariant() + "_DESCRIPTION");
        }
    }

    public virtual void OnEndTurn()
    {
        var toRemove = new List<BaseEffect>();

        _effects.ForEach(o =>
       {
           // Every effect ticks first, then those whose Duration reached 0 or less are collected
           // and removed.
           o.AfterTurn();
       });
        _effects.Where(o => o.Duration <= 0).ToList().ForEach(o => toRemove.Add(o));

        DidReceiveHealingThisRound = false;

        toRemove.ForEach(o =>
       {
           o.OnRemoval();
           Ui.RemoveBuffIcon(o);
           o.AttachedUnit = null;
           _effects.Remove(o);
       });
    }

    public void LevelUp()
    {
        LevelUpTo(Level + 1);
    }

    public virtual void LevelUpTo(int newLevel)
    {
        // Builds new Stat objects from the level tables, so earlier current values and bonuses are
        // not carried over.
        Hp = new Stat(Stats.BaseHpForLevel(newLevel));
        Speed = new Stat(Stats.BaseSpeedForLevel(newLevel));
        Stamina = new Stat(Stats.BaseStaminaForLevel(newLevel));
        Level = newLevel;
    }

    public void DrawCard()
    {
        // The draw is queued on the timeline rather than done at once.
        // OnCardDrawnAnimationCompleted lets the AI act after it.
        Timeline.Instance.QueueAction(new DrawCardTask(this));
    }

    public void OnCardDrawnAnimationCompleted()
    {
        if (Ai != null)
        {
            Ai.HandleCurrentCard();
        }
    }

    void MoveCurrentToDiscard(bool wasPlayed)
    {
        if (CurrentCard == null)
        {
            return;
        }

        // A played card that is destroyed on use goes to no pile. A skipped card always goes to
        // Discard, whatever its flags.
        if (CurrentCard.IsDestroyedOnUse && wasPlayed)
        {
        }
        else if (CurrentCard.IsBanishedOnUse && wasPlayed)
        {
            Banished.AddCard(CurrentCard);
        }
        else
        {
            Discard.AddCard(CurrentCard);
        }


        // Setting null through the property never triggers the first-card hook.
        CurrentCard = null;
    }

    public int CountForCard(AbilityData data)
    {
        var count = 0;
        AllCards.ForEach(o =>
        {
            // Matches by Level and Title, not by Id, so separate instances of the same card are
            // counted together.
            if (data.Level == o.Level && data.Title.Equals(o.Title))
            {
                count++;
            }
        });

        return count;
    }

    public int EnemyMinionCount
    {
        get
        {
            return AllCards.Where(o => o.IsMinion).Count();
        }
    }

    public AbilityData RemoveMinion()
    {
        AbilityData minion = null;
        // Deck is searched before Discard, and Banished is never searched. Returns null if neither
        // pile holds a minion.
        foreach (var card in Deck.Cards)
        {
            if (card.IsMinion)
            {
                minion = card;
                break;
            }
        }

        if (minion != null)
        {
            Deck.RemoveCard(minion);
            return minion;
        }


        foreach (var discardedCard in Discard.Cards)
        {
            if (discardedCard.IsMinion)
            {
                minion = discardedCard;
                break;
            }
        }

        if (minion != null)
        {
            Discard.RemoveCard(minion);
            return minion;
        }
        return null;
    }
    public AbilityData SkipCard()
    {
        // The reference is kept before MoveCurrentToDiscard clears CurrentCard.
        var currentRef = CurrentCard;
        MoveCurrentToDiscard(false);
        return currentRef;
    }

    public AbilityData PlayCard()
    {
        if (CurrentCard == null)
        {
            return null;
        }

        var costType = CurrentCard.CostType;
        // If several effects force a cost type, the last one in the list wins. Each one is
        // notified even if a check below then throws.
        _effects.ForEach(o =>
        {
            if (o.ForceCostType() != CostType.None)
            {
                costType = o.ForceCostType();
                o.NotifyApplied();
            }
        });

        // All checks run before stamina is spent, so a thrown exception leaves stamina and the
        // current card unchanged.
        if (costType == CostType.Stamina && Stamina.Current < CurrentCard.CachedCost)
        {
            BattleApp.Instance.CurrentPlayer.View.PulseStamina();
            throw new NotEnoughStaminaException();
        }

        if (CurrentCard is Spell && (CurrentCard as Spell).Charges.Current == 0)
        {
            throw new NotEnoughChargesException();
        }

        if (!CurrentCard.CanPlay)
        {
            throw new CardCantBePlayedException();
        }


        var cardRef = CurrentCard;
        if (costType == CostType.Stamina)
        {
            // Spends CachedCost, the same value the check above used, rather than Cost.
            Stamina.Update(-CurrentCard.CachedCost);
        }

        // The card's effect applies first, then this unit's hooks, then the opponent's, and the
        // card leaves the hand last so every hook still sees CurrentCard.
        CurrentCard.Effect.Apply();
        AfterCardPlayed(CurrentCard);
        BattleApp.Instance.CurrentTarget.AfterOpponentCardPlayed(CurrentCard);
        MoveCurrentToDiscard(true);

        return cardRef;
    }

    protected virtual void AfterCardPlayed(AbilityData data)
    {
        foreach (var effect in EffectsRef)
        {
            effect.AfterCardPlayed(data);
        }

        // Cards in every pile are notified too, not only the active effects.
        AllCards.ForEach(card =>
        {
            card.Effect.AfterCardPlayed(data);
        });
    }

    public void NotifyOpponentDrewCard(AbilityData card)
    {
        EffectsRef.ForEach(effect => effect.OnOpponentDrewCard(card));
    }

    protected void AfterOpponentCardPlayed(AbilityData data)
    {
        // Only effects react to opponent plays. Unlike AfterCardPlayed, the cards' own effects are
        // not notified.
        foreach (var effect in EffectsRef)
        {
            effect.AfterCardPlayed(data);
        }
        
    }
}
