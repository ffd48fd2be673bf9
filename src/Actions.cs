using System;
using FMODUnity;
using UnityEngine;

/// <summary>
/// The moves of a battle, as cards and effects ask for them: drawing, playing and skipping queue
/// their tasks on the Timeline; healing, self-damage and stamina change the unit's stats.
/// </summary>
public static class Actions {
    public static void DrawCardForCurrentPlayer() {
        BattleApp.Instance.CurrentPlayer.DrawCard();
    }

    public static void PlayCard() {
        Timeline.Instance.QueueAction(new PlayCardTask(true));
    }

    public static void SkipCard() {
        Timeline.Instance.QueueAction(new SkipCardTask(true));
    }

    /// <summary>
    /// Heals after the unit's effects adjust the amount (some block healing).
    /// </summary>
    public static void Heal(Unit unit, int amount) {
        var healing = amount;
        unit.EffectsRef.ForEach(effect => healing = effect.ModifyHealingReceived(healing));
        unit.Heal(healing);
        if (healing > 0) {
            Ui.ShowSct(unit.View.gameObject, Colors.APPROVE, string.Format(Strings.SCT_HEALTH, "+" + healing));
        }
    }

    /// <summary>
    /// Health lost to the unit's own bleed, poison or cards: no dodge or block applies.
    /// </summary>
    public static void SelfDamage(Unit unit, int amount) {
        unit.Hp.Update(-amount);
        unit.EffectsRef.ForEach(effect => effect.OnSelfDamageTaken());
    }

    public static void UpdateStamina(Unit unit, int amount) {
        unit.Stamina.Update(amount);
        Ui.ShowStaminaSct(unit, amount);
    }

    /// <summary>
    /// Restores that share of the hero's health and of each spell's charges (1 is all of it).
    /// </summary>
    public static void UsePotion(float percentage) {
        var hero = Singleton<Session>.Instance.Hero;
        hero.Hp.Update((int)Math.Ceiling(hero.Hp.Max * percentage));
        hero.Spells.ForEach(spell => spell.Charges.Update((int)Math.Ceiling(spell.Charges.Max * percentage)));
    }

    /// <summary>
    /// Coins burst from the source object and the gold is added to the session.
    /// </summary>
    public static void SpawnCoinsAndUpdateGold(int amount, GameObject source) {
        for (int i = 0; i < amount; i++) {
            Prefab<Coin>.CreatePrefab(Sprites.PREFAB_UI_PATH).ExplodeFromTarget(source);
        }
        RuntimeManager.PlayOneShot(Sounds.COINS_APPEAR);
        BattleApp.Instance.UpdateGold(amount);
    }
}
