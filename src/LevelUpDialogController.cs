/*
 * Drives the card confirmation view for a level up: the player picks a card from a DeckWidget and
 * confirms an upgrade of it. Selecting a card tints the confirm button to approve or reject,
 * depending on whether the card is below MAX_CARD_LEVEL. Hovering over a card shows its current
 * and next-level descriptions, and BeforeConfirmation throws CardIsMaxedException for a maxed
 * card. After confirmation, the card's level is raised by one and the view is dismissed.
 */
using UnityEngine.UI;

public class LevelUpDialogController : CardConfirmationController {
        private int _newLevel;

        public LevelUpDialogController(int newLevel) {
                _newLevel = newLevel;
        }

        public override string ConfirmationMessage(AbilityData selectedCard) {
                if (selectedCard.Level < Stats.MAX_CARD_LEVEL) {
                        // The message includes the card's title and the gold cost for its current
                        // level.
                        return string.Format(Strings.LEVEL_UP_CONFIRM_UPGRADE, selectedCard.Title, Stats.GoldCostForCardLevel(selectedCard.Level));
                } else {
                        return string.Format(Strings.CARD_LEVEL_MAXED);
                }
        }

        public override void AfterConfirmation(AbilityData upgradedCard) {
                UpgradeSelectedCard();
                View.Dismiss();
        }

        public override void Start() {
                View.ShowSingleColumn(false);
                View.ShowMultiColumn(true);
        }

        public override string Title {
                get {
                        return Strings.LEVEL_UP_DIALOG_TITLE;
                }
        }

        public override string TopInfoText {
                get {
                        // Each gain is the difference in base stats between the new level and the
                        // previous one. For example, a base HP of 100 at level 2 and 112 at level
                        // 3 gives an hpDiff of 12 when _newLevel is 3.
                        int hpDiff = Stats.BaseHeroHpForLevel(_newLevel) - Stats.BaseHeroHpForLevel(_newLevel-1);
                        int staminaDiff = Stats.BaseHeroStaminaForLevel(_newLevel) - Stats.BaseHeroStaminaForLevel(_newLevel-1);
                        return string.Format(Strings.LEVEL_UP_INFO, _newLevel, hpDiff, staminaDiff);
                }
        }

        public override void AfterCardSelected(AbilityData selectedCard) {
                if (selectedCard.Level < Stats.MAX_CARD_LEVEL) {
                        View.ConfirmationButton.GetComponent<Image>().color = Colors.APPROVE;
                } else {
                        View.ConfirmationButton.GetComponent<Image>().color = Colors.REJECT;
                }
        }

        public override string Subtitle {
                get {
                        return Strings.LEVEL_UP_DIALOG_SUBTITLE;
                }
        }

        public override CardSelectionWidget CardSelectionWidgetProvider {
                get {
                        return Prefab<DeckWidget>.Create();
                }
        }

        public override void BeforeConfirmation(AbilityData cardToUpgrade) {
                if (cardToUpgrade.Level == Stats.MAX_CARD_LEVEL) {
                        throw new CardIsMaxedException();
                }
        }

        private void UpgradeSelectedCard() {
                // Raises Level on both the view's selected card and the hero's card with the same
                // Id.
                var card = Singleton<Session>.Instance.Hero.FindCardById(View.SelectedCard.Id);

                View.SelectedCard.Level++;
                card.Level++;
        }

        public override void PointerEnter(AbilityData highlightedCard) {
                this.View.ShowMultiColumnText(highlightedCard.Description, highlightedCard.NextLevelDescription);
                // For a maxed card, the multi-column area is hidden after its text has been set.
                if (highlightedCard.Level == Stats.MAX_CARD_LEVEL) {
                        View.ShowMultiColumn(false);
                }
        }

        public override bool IsClosable {
                get {
                        return false;
                }
        }
}
