using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A card on the table showing one ability. When it carries a ChoiceView it can be dragged: past
/// the threshold to the right it is swiped right (play), to the left swiped left (skip); a shorter
/// drag springs back.
/// </summary>
public class AbilityCard : CardView, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerClickHandler {
    readonly float MAX_DISTANCE = 300f;
    readonly float SWIPE_THRESHOLD = 200f;

    public AbilityData Data;
    public Text Title;
    public Text Description;
    public Text Cost;
    public Text Level;
    public Text Charges;
    public Image Art;
    public GameObject Back;

    private bool _isSimple;
    private bool _isDragging;
    private float _restX;

    public delegate void OnSwipedHandler(int direction);
    public event OnSwipedHandler Swiped;

    public delegate void OnClickedHandler(AbilityCard card, AbilityData data);
    public event OnClickedHandler Clicked;

    private void Awake() {
        if (GetComponent<CanvasGroup>() == null) {
            gameObject.AddComponent<CanvasGroup>();
        }
    }

    /// <summary>
    /// Links both ways, so the card's data can reach this view, and names the object after the card;
    /// the face follows the card's level and a spell's charges.
    /// </summary>
    public void Attach(AbilityData data) {
        Data = data;
        data.View = this;
        data.LevelUpdated -= Sync;
        data.LevelUpdated += Sync;
        if (data is Spell) {
            (data as Spell).Charges.Updated -= Charges_Updated;
            (data as Spell).Charges.Updated += Charges_Updated;
        }
        gameObject.name = PlainText(data.Title);
        Art.sprite = Resources.Load<Sprite>(data.Sprite);
        ShowCardFace(true);
    }

    /// <summary>
    /// Text without its markup tags, as object names carry it.
    /// </summary>
    public static string PlainText(string text) {
        return Regex.Replace(text, "<.*?>", string.Empty);
    }

    public override void ShowCardFace(bool shouldShowCardFace) {
        bool showDetails = shouldShowCardFace && !_isSimple;
        Title.gameObject.SetActive(shouldShowCardFace);
        Art.gameObject.SetActive(shouldShowCardFace);
        Description.gameObject.SetActive(showDetails);
        Cost.gameObject.SetActive(showDetails && Data.CostType == CostType.Stamina && Data.CachedCost > 0);
        Level.gameObject.SetActive(showDetails);
        Charges.gameObject.SetActive(showDetails && Data is Spell);
        Back.SetActive(!shouldShowCardFace);
        if (shouldShowCardFace) {
            Sync();
        }
    }

    /// <summary>
    /// Shows only the art and title, for small icons of a card.
    /// </summary>
    public void UseSimpleView() {
        _isSimple = true;
        ShowCardFace(true);
    }

    void Sync() {
        Title.text = Data.Title;
        Description.text = Data.Description;
        Cost.text = string.Format(Strings.NUM_STAMINA, Data.CachedCost);
        // Levels count from 0 in the data and from 1 on the card.
        Level.text = (Data.Level + 1).ToString();
        if (Data is Spell) {
            Stat charges = (Data as Spell).Charges;
            Charges.text = string.Format(Strings.FORMATTED_STAT, charges.Current, charges.Max);
        }
    }

    void Charges_Updated(int unused) {
        Sync();
    }

    private void OnDestroy() {
        if (Data != null) {
            Data.LevelUpdated -= Sync;
        }
        if (Data is Spell) {
            (Data as Spell).Charges.Updated -= Charges_Updated;
        }
    }

    public void AddChoiceBehavior() {
        gameObject.AddComponent<ChoiceView>();
    }

    public void OnPointerClick(PointerEventData eventData) {
        if (Clicked != null) {
            Clicked(this, Data);
        }
    }

    public void OnBeginDrag(PointerEventData eventData) {
        ChoiceView choice = GetComponent<ChoiceView>();
        _isDragging = choice != null && choice.CanChoose;
        _restX = transform.position.x;
    }

    public void OnDrag(PointerEventData eventData) {
        if (_isDragging) {
            gameObject.SetX(_restX + DragDistance());
        }
    }

    public void OnEndDrag(PointerEventData eventData) {
        if (!_isDragging) {
            return;
        }
        _isDragging = false;

        float distance = DragDistance();
        if (Mathf.Abs(distance) < SWIPE_THRESHOLD) {
            GetComponent<ChoiceView>().Reset();
            return;
        }

        // Sign picks the side: -1 for left, 1 for right.
        int direction = distance < 0 ? -1 : 1;
        GetComponent<ChoiceView>().Choose(direction);
        if (Swiped != null) {
            Swiped(direction);
        }
    }

    /// <summary>
    /// How far the pointer is, in world units, from where the card rested when the drag began.
    /// </summary>
    float DragDistance() {
        Vector3 pointer = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f));
        return Mathf.Clamp(pointer.x - _restX, -MAX_DISTANCE, MAX_DISTANCE);
    }
}
