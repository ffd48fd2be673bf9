/*
 * Deals Dark damage scaled by the number of Curse cards in the target's discard pile, then
 * shuffles the whole discard back into the target's deck. If the target still has HP in the damage
 * callback, one staggered coroutine is started per counted curse. Each coroutine queues a fresh
 * Curse card flying into the target's deck.
 */
using System.Linq;
using System.Collections;
using UnityEngine;
using System;

[System.Serializable]
public class Feedback : BaseEffect {
  private int[] _baseDamage = new int[3] { 1, 3, 5 };
  private int[] _damagePerCard = new int[3] { 1, 2, 3 };

  public override void Apply () {
    Unit target = BattleApp.Instance.CurrentTarget;
    // The curses are counted before the discard moves into the deck, so the damage and the number
    // of copies both use the pre-shuffle count.
    int curses = CurseCount ();
    BattleApp.Instance.ResolveDamage (TotalDamage (curses), BattleApp.Instance.CurrentPlayer, target, DamageType.Dark, (int damage) => {
      if (target.Hp.Current > 0) {
        for (int i = 0; i < curses; i++) {
          // Each copy starts 0.2 seconds after the previous one: with 3 curses the delays are 0,
          // 0.2 and 0.4.
          CoroutineHandler.Instance.StartCoroutine (ShowCurseWithDelay (target, 0.2f * i));
        }
      }
    });
    target.Deck.AddCards (target.Discard.Cards);
    target.Discard.Empty ();
    target.Deck.Shuffle ();
  }

  private int CurseCount () {
    return BattleApp.Instance.CurrentTarget.Discard.Cards.Where ((AbilityData card) => { return card.Effect is CurseEffect; }).Count ();
  }

  public int TotalDamage (int curseCount) {
    int totalDamage = _baseDamage[Ability.Level];
    // Example at level 1 with 2 curses: 3 + 2 * 2 = 7.
    totalDamage += _damagePerCard[Ability.Level] * curseCount;
    return totalDamage;
  }

  public override string DescriptionForLevel (int level) {
    string originalDescription = string.Format (Strings.CARD_FEEDBACK_DESCRIPTION, _baseDamage[level], _damagePerCard[level]);
    // During a battle, the base text is wrapped with the live total computed from the current
    // target's discard.
    return BattleApp.Instance.IsBattleGoing ? string.Format (Strings.CARD_FEEDBACK_EMPOWERED_DESCRIPTION, TotalDamage (CurseCount ()), originalDescription) : originalDescription;
  }

  IEnumerator ShowCurseWithDelay (Unit target, float delay) {
    yield return new WaitForSeconds (delay);
    AbilityData curse = AbilityFactory.AbilityWithName ("Curse");
    // Each queued task receives its own freshly generated channel string.
    Timeline.Instance.QueueAction (new AddSingleCardIntoDeckTask (BattleApp.Instance.SettingsButton.gameObject, target.View.gameObject, curse).SetChannel (Guid.NewGuid ().ToString ()));
  }
}
