using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A decision event: the story panel with what each side does, over the event's card, which is
/// swiped left or right to choose (the current encounter hears the swipe). Dismiss takes both
/// away and raises Dismissed.
/// </summary>
public class DecisionView : MonoBehaviour {
    public class DecisionProps {
        public string Title;
        public string Text;
        public string LeftTooltipText;
        public string RightTooltipText;
        public SimpleIconCard Card;
    }

    public Text Story;
    public Text LeftChoice;
    public Text RightChoice;

    public DecisionProps Props;
    private SimpleIconCardView _card;

    public delegate void OnDismissedHandler();
    public event OnDismissedHandler Dismissed;

    public static DecisionView Show(DecisionProps props) {
        var view = Prefab<DecisionView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToLayerClose(view.gameObject);
        view.Props = props;

        view._card = SimpleIconCardView.Create().AddChoiceCapability();
        view._card.Attach(props.Card);
        if (BattleApp.Instance.CurrentEncounterDeck != null) {
            view._card.MoveAbovePosition(BattleApp.Instance.CurrentEncounterDeck.TopCard);
        } else {
            view._card.MoveAbovePosition(BattleApp.Instance.CurrentEncounterAnchor);
        }
        view._card.Flip();

        view.Sync();
        return view;
    }

    /// <summary>
    /// Shows Props again, for when they changed after Show.
    /// </summary>
    public void Sync() {
        Story.text = string.Format(Strings.DECISION_STORY_TEMPLATE, Props.Title, Props.Text);
        LeftChoice.text = "<< " + Props.LeftTooltipText;
        RightChoice.text = Props.RightTooltipText + " >>";
    }

    public void Dismiss() {
        if (_card != null) {
            _card.Dismiss();
            _card = null;
        }
        Destroy(gameObject);
        if (Dismissed != null) {
            Dismissed();
        }
    }
}
