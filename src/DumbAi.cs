using System.Linq;

/// <summary>
/// Plays a monster's drawn card when it can pay for it and the card's AI hints agree, and skips
/// it otherwise. Cards that only act when drawn (minions, curses) are left to their draw effect.
/// The choice comes after a short pause, once the draw has finished.
/// </summary>
public class DumbAi {
    private static readonly float THINKING_TIME = 0.5f;

    private Unit _unit;

    public DumbAi(Unit unit) {
        _unit = unit;
    }

    public void HandleCurrentCard() {
        var card = _unit.CurrentCard;
        if (card == null || !card.Effect.IsPlayable) {
            return;
        }

        new DelayedAction(() => {
            // A unit that died after its draw (poison, Tombstone) makes no choice.
            if (_unit.CurrentCard != card || _unit.Hp.Current <= 0) {
                return;
            }
            if (ShouldPlay(card)) {
                Actions.PlayCard();
            } else {
                Actions.SkipCard();
            }
        }, THINKING_TIME * Timeline.Instance.AnimationMultiplier).Start();
    }

    bool ShouldPlay(AbilityData card) {
        // Cost checks follow Unit.PlayCard, so a play the AI chooses never fails.
        var costType = card.CostType;
        _unit.EffectsRef.ForEach(effect => {
            if (effect.ForceCostType() != CostType.None) {
                costType = effect.ForceCostType();
            }
        });
        if (costType == CostType.Stamina && _unit.Stamina.Current < card.CachedCost) {
            return false;
        }
        if (card is Spell && (card as Spell).Charges.Current == 0) {
            return false;
        }
        if (!card.CanPlay) {
            return false;
        }

        var cardsPlayed = Singleton<Session>.Instance.CurrentRecap.Played.Count;
        if (_unit.Stamina.Current < card.AiRecommendedStamina) {
            return false;
        }
        if (card.AiRecommendedFirstCardOnly && cardsPlayed > 0) {
            return false;
        }
        // Waits for enough plays unless this is the turn's last card.
        if (cardsPlayed < card.AiRecommendedCardsPlayed && BattleApp.Instance.Time > 0) {
            return false;
        }
        if (card.AiRestoresHealth && _unit.Hp.IsMax) {
            return false;
        }
        if (card.AiRechargesSpells && !_unit.Spells.Any(spell => spell.Charges.Percentage < 1f)) {
            return false;
        }
        return true;
    }
}
