using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The full-screen view of the hero's deck: every card laid out, each tappable. BattleApp opens it
/// (TransitionToDeckView) and closes it (DismissDeckView); its close button does the latter after
/// telling listeners it was canceled.
/// </summary>
public class ShowDeckView : MonoBehaviour {
    public static readonly string GAMEOBJECT_NAME = "@deckview";
    readonly float CARD_SPACING = 320f;
    readonly int CARDS_PER_ROW = 3;

    public Text Title;
    public Text Info;
    public Button CloseButton;
    public GameObject Cards;

    /// <summary>
    /// Whether the cards scroll; taps on them still come through.
    /// </summary>
    public bool IsScrollEnabled = true;

    public delegate void OnCanceledHandler();
    public event OnCanceledHandler Canceled;

    public delegate void OnCardTappedHandler(AbilityCard card);
    public event OnCardTappedHandler CardTapped;

    private List<AbilityCard> _cards = new List<AbilityCard>();
    private static ShowDeckView _instance;

    public static ShowDeckView Instance {
        get {
            if (_instance == null) {
                _instance = Prefab<ShowDeckView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                _instance.gameObject.name = GAMEOBJECT_NAME;
                _instance.gameObject.SetActive(false);
            }
            return _instance;
        }
    }

    private void Start() {
        CloseButton.onClick.AddListener(() => {
            if (Canceled != null) {
                Canceled();
            }
            BattleApp.Instance.DismissDeckView();
        });
    }

    /// <summary>
    /// Lays out a view of each of the hero's cards. The cards keep their own views (the one in
    /// play among them); each is named with a number after its title, so it can be tapped by name
    /// apart from the cards on the table.
    /// </summary>
    public void Bind() {
        Dictionary<string, int> nameCounts = new Dictionary<string, int>();
        foreach (AbilityData data in Singleton<Session>.Instance.Hero.AllCards) {
            AbilityCard previousView = data.View;
            AbilityCard card = Ui.ShowAbilityView(data);
            data.View = previousView;

            card.Parent(Cards);
            card.transform.localPosition = new Vector3((_cards.Count % CARDS_PER_ROW - 1) * CARD_SPACING, -(_cards.Count / CARDS_PER_ROW) * CARD_SPACING, 0f);
            int count;
            nameCounts.TryGetValue(card.gameObject.name, out count);
            nameCounts[card.gameObject.name] = ++count;
            card.gameObject.name += " " + count;
            card.Clicked += Card_Clicked;
            _cards.Add(card);
        }
    }

    void Card_Clicked(AbilityCard card, AbilityData data) {
        if (CardTapped != null) {
            CardTapped(card);
        }
    }

    public void ApplyToEachCard(Action<AbilityCard> action) {
        _cards.ForEach(action);
    }

    /// <summary>
    /// Stops scrolling; the view stays on screen while the camera slides away from it.
    /// </summary>
    public void Dismiss() {
        IsScrollEnabled = false;
    }

    /// <summary>
    /// Clears the cards and puts the view away until it is opened again.
    /// </summary>
    public void Reset() {
        _cards.ForEach(card => Destroy(card.gameObject));
        _cards.Clear();
        IsScrollEnabled = true;
        gameObject.SetActive(false);
    }
}
