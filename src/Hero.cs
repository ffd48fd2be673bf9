using System;
using System.Collections.Generic;

/// <summary>
/// The player's unit. Its stats follow the hero tables in Stats for its level, plus the permanent
/// health, stamina and speed changes gained along the way, which level-ups keep.
/// </summary>
[Serializable]
public class Hero : Unit {
    public List<string> UnlockableCards = new List<string>();
    public int LevelUpHealthBonus;
    public int LevelUpStaminaBonus;

    public Hero() {
        Speed = new Stat(Stats.BaseHeroSpeedForLevel(Level));
    }

    private HeroClass _heroClass;

    /// <summary>
    /// The class name is also the hero's Id, the key of its name and description strings.
    /// </summary>
    public HeroClass HeroClass {
        get {
            return _heroClass;
        }
        set {
            _heroClass = value;
            Id = value.ToString();
        }
    }

    public string SmallPortraitPath {
        get {
            return string.Format(Sprites.SMALL_PORTRAIT_PATH, HeroClass);
        }
    }

    public string ShieldPath {
        get {
            switch (HeroClass) {
                case HeroClass.warrior:
                    return Sprites.RED_SHIELD;
                case HeroClass.rogue:
                    return Sprites.GREEN_SHIELD;
                case HeroClass.priest:
                    return Sprites.YELLOW_SHIELD;
                default:
                    return Sprites.PURPLE_SHIELD;
            }
        }
    }

    /// <summary>
    /// Art index 0 is the hero's own name; index n reads the string named with n appended, e.g.
    /// PRIEST1.
    /// </summary>
    public string GetAlternateName(int altIndex) {
        return Strings.StringById(HeroClass + AltSuffix(altIndex));
    }

    public string GetAlternateDescription(int altIndex) {
        return Strings.StringById(HeroClass + "_DESCRIPTION" + AltSuffix(altIndex));
    }

    static string AltSuffix(int altIndex) {
        return altIndex == 0 ? string.Empty : altIndex.ToString();
    }

    /// <summary>
    /// Rebuilds the stats for the level (run modifiers may change the health it gives), then fully
    /// restores health, stamina and every spell's charges.
    /// </summary>
    public override void LevelUpTo(int newLevel) {
        var hpFromLevel = Stats.BaseHeroHpForLevel(newLevel);
        Singleton<Session>.Instance.Modifiers.ForEach(mod => hpFromLevel = mod.ModifyHpFromLevelUp(hpFromLevel));

        Speed.UpdateMax(Speed.RawMax + Stats.BaseHeroSpeedForLevel(newLevel) - Stats.BaseHeroSpeedForLevel(Level));
        Level = newLevel;
        Hp.UpdateMax(hpFromLevel + LevelUpHealthBonus);
        Stamina.UpdateMax(Stats.BaseHeroStaminaForLevel(newLevel) + LevelUpStaminaBonus);
        RecalculateMaxHp();

        Hp.SetToMax();
        Stamina.SetToMax();
        Speed.SetToMax();
        Spells.ForEach(spell => spell.Charges.SetToMax());
    }

    /// <summary>
    /// Raises (or lowers) max health now and for every later level; heals by the amount if asked.
    /// </summary>
    public void GainLevelUpHealthBonus(int amount, bool shouldHeal) {
        LevelUpHealthBonus += amount;
        Hp.UpdateMax(Hp.RawMax + amount);
        RecalculateMaxHp();
        if (shouldHeal) {
            Hp.Update(amount);
        }
    }

    /// <summary>
    /// Records a stamina gain the caller has already applied, so later level-ups keep it.
    /// </summary>
    public void GainLevelUpStaminaBonus(int amount) {
        LevelUpStaminaBonus += amount;
    }

    /// <summary>
    /// Card bonuses as for any unit, then passed through the run's modifiers.
    /// </summary>
    public override void RecalculateMaxHp() {
        base.RecalculateMaxHp();

        var bonus = Hp.BonusMax;
        Singleton<Session>.Instance.Modifiers.ForEach(mod => bonus = mod.ModifyBonusMaxHeroHp(bonus));
        Hp.BonusMax = bonus;
        Hp.Set(Hp.Current);
    }
}
