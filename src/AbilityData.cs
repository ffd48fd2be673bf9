using System;
using UnityEngine;

/// <summary>
/// A card: how it looks, what it costs, its flags and AI hints, and the effect that does its work.
/// Id tells card instances apart and survives Copy; Identifier is the name AbilityFactory built it
/// from. The splash colour is not saved (UnityEngine.Color is not serializable); Copy rebuilds the
/// card from its Identifier, which restores it and relinks the effect after a load.
/// </summary>
[Serializable]
public class AbilityData : IComparable<AbilityData> {
    public string Id = Guid.NewGuid().ToString();
    public string Identifier;
    public string Title;
    public string Sprite;
    [NonSerialized]
    public Color SplashColor;
    public string PlaySound1;
    public string PlaySound2;
    public DamageType DamageType;
    public CostType CostType = CostType.Stamina;
    public int CachedCost;
    public int TimeUsedWhenDrawn = 1;
    public int Tier;

    public bool IsEquipment;
    public bool IsMinion;
    public bool IsBanishedOnUse;
    public bool IsDestroyedOnUse;
    public bool IsDestroyedAfterBattle;
    public bool DoesSummonMinions;
    public bool ShouldExcludeFromRandomizer;

    public bool AiRechargesSpells;
    public bool AiRestoresHealth;
    public bool AiRecommendedFirstCardOnly;
    public int AiRecommendedStamina;
    public int AiRecommendedCardsPlayed;

    public BaseEffect Effect;

    [NonSerialized]
    public Unit Owner;

    [NonSerialized]
    public AbilityCard View;

    private int _level;
    private int _cost;
    private bool _canBeUpgraded = true;
    private string _description;

    public delegate void OnLevelUpdatedHandler();

    [field: NonSerialized]
    public event OnLevelUpdatedHandler LevelUpdated;

    public int Level {
        get {
            return _level;
        }
        set {
            _level = value;
            if (LevelUpdated != null) {
                LevelUpdated();
            }
        }
    }

    /// <summary>
    /// Setting the base cost also resets the cached cost, so a card not yet drawn shows its base.
    /// </summary>
    public int Cost {
        get {
            return _cost;
        }
        set {
            _cost = value;
            CachedCost = value;
        }
    }

    public bool CanBeUpgraded {
        get {
            return _canBeUpgraded && Effect.CanBeUpgraded;
        }
        set {
            _canBeUpgraded = value;
        }
    }

    /// <summary>
    /// The effect's text for the current level; a description set on the card is used when the
    /// effect has none.
    /// </summary>
    public string Description {
        get {
            var effectDescription = Effect != null ? Effect.CustomDescription() : null;
            return string.IsNullOrEmpty(effectDescription) ? _description : effectDescription;
        }
        set {
            _description = value;
        }
    }

    /// <summary>
    /// The text after one more upgrade; empty for a card already at the top level.
    /// </summary>
    public string NextLevelDescription {
        get {
            return Level < Stats.MAX_CARD_LEVEL ? Effect.UpgradeDescription() : string.Empty;
        }
    }

    public string TitleWithCardLevel {
        get {
            return Level > 0 ? Title + " +" + Level : Title;
        }
    }

    public bool CanPlay {
        get {
            return Effect.CanPlay;
        }
    }

    public string CantPlayReason {
        get {
            return Effect.CantPlayReason;
        }
    }

    /// <summary>
    /// Works out the cost for this draw: the base cost less the card's own reduction and its
    /// owner's effects' reductions (a negative reduction raises it), never below 0. Out of a battle
    /// (an upgrade) no card is drawn and no unit is in play, so the card shows its base cost.
    /// </summary>
    public void RecalcCost() {
        if (!BattleApp.Instance.IsBattleGoing) {
            CachedCost = Cost;
            return;
        }
        var cost = Cost - Effect.CostReduction();
        if (Owner != null) {
            Owner.EffectsRef.ForEach(effect => cost -= effect.CostReduction());
        }
        CachedCost = Math.Max(0, cost);
    }

    public void NotifyDrawn() {
        Effect.OnDrawn();
    }

    /// <summary>
    /// Called once the card has been played and paid for; spells spend their charge here.
    /// </summary>
    public virtual void NotifyPlayed() {
    }

    /// <summary>
    /// The same card built afresh by AbilityFactory, keeping this one's id, level, tier and owner.
    /// </summary>
    public virtual AbilityData Copy() {
        var copy = AbilityFactory.AbilityWithName(Identifier, Owner);
        copy.Id = Id;
        copy.Level = Level;
        copy.Tier = Tier;
        return copy;
    }

    /// <summary>
    /// Cards sort by title, then level.
    /// </summary>
    public int CompareTo(AbilityData other) {
        var byTitle = string.Compare(Title, other.Title, StringComparison.Ordinal);
        return byTitle != 0 ? byTitle : Level.CompareTo(other.Level);
    }
}
