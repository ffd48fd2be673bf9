using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// An encounter card on the table: icon on a coloured splash under a title, with what a swipe to
/// either side does. With choice capability, a drag past the threshold swipes the current
/// encounter left or right; a shorter one springs back.
/// </summary>
public class SimpleIconCardView : CardView, IBeginDragHandler, IDragHandler, IEndDragHandler {
    readonly float MAX_DISTANCE = 300f;
    readonly float SWIPE_THRESHOLD = 200f;

    public SimpleIconCard Data;
    public Text Title;
    public Image Icon;
    public Image Splash;
    public Text LeftChoice;
    public Text RightChoice;
    public GameObject Back;

    private bool _isDragging;
    private bool _isDismissed;
    private float _restX;

    public static SimpleIconCardView Create() {
        var view = Prefab<SimpleIconCardView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToForground(view.gameObject);
        return view;
    }

    public SimpleIconCardView AddChoiceCapability() {
        gameObject.AddComponent<ChoiceView>();
        return this;
    }

    /// <summary>
    /// A card that can be swiped is named EncounterCard; any other is named after its title.
    /// </summary>
    public void Attach(SimpleIconCard data) {
        Data = data;
        gameObject.name = GetComponent<ChoiceView>() != null ? "EncounterCard" : AbilityCard.PlainText(data.Title);
        Title.text = data.Title;
        Icon.sprite = Resources.Load<Sprite>(data.SpritePath);
        Splash.color = data.ColorSplash;

        var encounter = data as EncounterCard;
        LeftChoice.text = encounter != null ? ChoiceText(encounter.LeftTitle, encounter.LeftText) : string.Empty;
        RightChoice.text = encounter != null ? ChoiceText(encounter.RightTitle, encounter.RightText) : string.Empty;
        ShowCardFace(true);
    }

    static string ChoiceText(string title, string text) {
        return string.IsNullOrEmpty(title) ? (text ?? string.Empty) : title + ": " + text;
    }

    public override void ShowCardFace(bool shouldShowCardFace) {
        Title.gameObject.SetActive(shouldShowCardFace);
        Icon.gameObject.SetActive(shouldShowCardFace);
        Splash.gameObject.SetActive(shouldShowCardFace);
        LeftChoice.gameObject.SetActive(shouldShowCardFace && GetComponent<ChoiceView>() != null);
        RightChoice.gameObject.SetActive(shouldShowCardFace && GetComponent<ChoiceView>() != null);
        Back.SetActive(!shouldShowCardFace);
    }

    public void Dismiss() {
        _isDismissed = true;
        transform.DOScale(0f, 0.3f).OnComplete(() => {
            Destroy(gameObject);
        });
    }

    public void OnBeginDrag(PointerEventData eventData) {
        ChoiceView choice = GetComponent<ChoiceView>();
        _isDragging = !_isDismissed && choice != null && !choice.IsDisabled;
        _restX = transform.position.x;
    }

    public void OnDrag(PointerEventData eventData) {
        if (_isDragging) {
            gameObject.SetX(_restX + DragDistance());
        }
    }

    /// <summary>
    /// The card springs back either way; the encounter decides what a swipe leads to.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData) {
        if (!_isDragging) {
            return;
        }
        _isDragging = false;

        float distance = DragDistance();
        transform.DOMoveX(_restX, 0.15f);
        if (Mathf.Abs(distance) < SWIPE_THRESHOLD) {
            return;
        }

        if (distance < 0) {
            BattleApp.Instance.CurrentEncounter.SwipeLeft();
        } else {
            BattleApp.Instance.CurrentEncounter.SwipeRight();
        }
    }

    float DragDistance() {
        Vector3 pointer = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f));
        return Mathf.Clamp(pointer.x - _restX, -MAX_DISTANCE, MAX_DISTANCE);
    }
}
