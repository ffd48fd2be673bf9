/*
 * Begin fills both choice texts, builds the monster and drops its view into the battle anchor, and
 * only then calls base.Begin. Swiping right hands that monster to BattleApp, which starts the
 * fight. Swiping left heals the hero and closes the encounter, except for bosses, where both sides
 * fight. _monster is not saved, so it exists only once Begin has run in the current session.
 */
using System;
using UnityEngine;

/// <summary>
/// A monster steps up to the table: swipe right to fight it, left to flee and rest. The monster is
/// built from its data at MonsterLevel, made harder by the run's demon-mode difficulty.
/// </summary>
[Serializable]
public class MonsterEncounter : EncounterCard
{
    public string MonsterName;
    public int MonsterLevel;

    [NonSerialized]
    protected Monster _monster;

    public MonsterEncounter()
    {
        Title = Strings.ENCOUNTER_MONSTER;
        SpritePath = Sprites.ENCOUNTER_MONSTER;
        ColorSplash = Colors.COLOR_SPLASH_RED;
    }

    protected virtual bool IsBoss
    {
        get { return false; }
    }

    /// <summary>
    /// As OnMonsterKilled grants it: level + 1, doubled for bosses, none for the lich.
    /// </summary>
    int XpReward
    {
        get
        {
            if (MonsterName == "lich")
            {
                return 0;
            }
            return (MonsterLevel + 1) * (IsBoss ? 2 : 1);
        }
    }

    int HealthForFleeing
    {
        // The cast to int drops any fraction of the hero's max health times the flee percent.
        get { return (int)(Session.Instance.Hero.Hp.Max * Stats.PERCENT_HEALTH_FOR_FLEE); }
    }

    public override void Begin()
    {
        var xp = Session.Instance.Xp;
        RightTitle = Strings.ENCOUNTER_MONSTER_RIGHT_TITLE;
        // The right text switches to the level-up wording when this kill would fill the XP bar.
        // For example, a level 1 non-boss gives 2 XP, so at 8 of 10 XP it reads as a level-up.
        RightText = string.Format(xp.Current + XpReward >= xp.Max ? Strings.ENCOUNTER_MONSTER_RIGHT_LEVEL_UP : Strings.ENCOUNTER_MONSTER_RIGHT, XpReward);
        if (IsBoss)
        {
            // Bosses show the fight text on both sides, matching SwipeLeft, which sends a boss to
            // SwipeRight.
            LeftTitle = RightTitle;
            LeftText = RightText;
        }
        else
        {
            LeftTitle = Strings.ENCOUNTER_MONSTER_LEFT_TITLE;
            LeftText = string.Format(Strings.ENCOUNTER_MONSTER_LEFT, HealthForFleeing);
        }

        _monster = CreateMonster();
        var app = BattleApp.Instance;
        UnitView monsterView = Ui.ShowUnit(_monster);
        monsterView.gameObject.transform.position = new Vector3(app.MonsterBattleAnchor.GetX(), app.MonsterBattleAnchor.GetY(), monsterView.GetZ());
        Timeline.Instance.QueueAction(new DropObjectIntoPositionTask(monsterView.gameObject, true, 0.5f, "monster"));

        base.Begin();
    }

    Monster CreateMonster()
    {
        var monster = new Monster(GameData.Instance.MonsterDataForId(MonsterName), MonsterLevel);
        monster.IsBoss = IsBoss;

        var session = Session.Instance;
        var difficulty = Singleton<DemonModeDifficultyManager>.Instance;
        // The factor starts at 1. The demon-mode bonus adds to it first, and the final boss's
        // factor then multiplies the sum. For example, a 0.25 bonus on 40 raw health gives 50.
        var healthFactor = 1f;
        if (session.DifficultyLevel >= DemonModeDifficultyManager.DIFFICULTY_MORE_HEALTH)
        {
            healthFactor += IsBoss ? difficulty.BossHealthBonus() : difficulty.EnemyHealthBonus();
        }
        if (this is FinalBossEncounter)
        {
            healthFactor *= difficulty.FinalBossHealthBonus();
        }
        monster.Hp.UpdateMax((int)(monster.Hp.RawMax * healthFactor));
        // The monster is brought to the raised maximum, so it starts the fight at full health.
        monster.Hp.SetToMax();

        if (difficulty.ShouldEnhanceEnemyDecks())
        {
            // This adds one more level on top of the constructor's own upgrades, still capped at
            // MAX_CARD_LEVEL.
            monster.Deck.Cards.ForEach(card =>
            {
                if (card.CanBeUpgraded && card.Level < Stats.MAX_CARD_LEVEL)
                {
                    card.Level++;
                }
            });
        }
        return monster;
    }

    public override void SwipeLeft()
    {
        if (IsBoss)
        {
            SwipeRight();
            return;
        }

        Actions.Heal(Session.Instance.Hero, HealthForFleeing);
        // The arm animation is queued before _monster is cleared, because it needs the monster's
        // view.
        Timeline.Instance.QueueAction(new AnimateArmTakingObject(_monster.View.gameObject, true));
        _monster = null;
        DismissView();
        BattleApp.Instance.FinishCurrentEncounter();
    }

    public override void SwipeRight()
    {
        DismissView();
        // CurrentMonster must be set before BeginMonsterEncounter starts the fight.
        BattleApp.Instance.CurrentMonster = _monster;
        BattleApp.Instance.BeginMonsterEncounter();
    }

    /// <summary>
    /// The monster is dead; the battle's own cleanup takes its view away.
    /// </summary>
    public void Finish()
    {
        _monster = null;
    }
}
