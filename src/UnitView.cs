/*
 * Shows one Unit as a card: name, portrait, health and stamina text, buff icons, speech bubbles
 * and tween animations. Attach links the view to its Unit and subscribes to effect, HP and stamina
 * events, which keep the stat text current. OnDestroy removes those handlers and the deck handler
 * that Start adds. Start reads Data, so Data must be set before the first frame. Buff icons go on
 * a 3x3 grid of cells handed out from a shuffled free list, so every cell is used once before any
 * repeats.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.Assertions;

public class UnitView : CardView, IPointerClickHandler {
	public Unit Data;
	public Text Name;
	public Image Portrait;
	public Image Shadow;
	public Text HealthText;
	public Text StaminaText;
	public GameObject HealthIcon;
	public GameObject StaminaIcon;
	public GameObject BuffAnchor;

	/// <summary>
	/// Grid cell (0–8) held by each placed buff icon, so RemoveBuffIcon can give that cell back.
	/// </summary>
	private Dictionary<GameObject, int> _buffIconCells = new Dictionary<GameObject, int>();
	/// <summary>
	/// Free cells, filled and shuffled in Start; AddBuffIcon takes them from the front.
	/// </summary>
	private List<int> _buffCells = new List<int>();

	public delegate void OnTappedHandler(UnitView view);
	public event OnTappedHandler Tapped;

	/// <summary>
	/// Raises Tapped with this view; a click does nothing when there are no subscribers.
	/// </summary>
	public void OnPointerClick (PointerEventData eventData) {
		if (Tapped != null) {
			Tapped(this);
		}
	}

	/// <summary>
	/// Slammed removes the SlamSoundGenerator, so it works only until the first slam.
	/// </summary>
	private void Awake () {
		if (gameObject.GetComponent<SlamSoundGenerator> () != null) {
			gameObject.GetComponent<SlamSoundGenerator> ().Slammed += UnitView_Slammed;	
		}
	}

	private void UnitView_Slammed () {
		Destroy (gameObject.GetComponent<SlamSoundGenerator> ());
	}

	public void Rock(bool startRocking) {
		if (startRocking) {
			gameObject.AddComponent<Rock> ();
		} else {
			Destroy (gameObject.GetComponent<Rock> ());
		}
	}

	private void Start () {
		Name.text = Data.Name;

		// A Monster shows the string for its Id; a Hero shows alternate name 0 while the session
		// has no hero, otherwise the one at AltHeroIndex.
		if (Data is Monster) {
			Name.text = Strings.StringById(Data.Id);
		} else if (Data is Hero) {
			if (Singleton<Session>.Instance.Hero == null) {
				Name.text = (Data as Hero).GetAlternateName (0);
			} else {
				Name.text = (Data as Hero).GetAlternateName (Singleton<Session>.Instance.AltHeroIndex);
			}
		}

		// A card added to the deck refreshes the health text; the 99 passed to Hp_Updated is
		// ignored.
		Data.Deck.CardAdded += Deck_CardAdded;
		Portrait.sprite = Resources.Load<Sprite> (Data.SpriteName);

		for (int i = 0; i < 9; i++) {
			_buffCells.Add(i);
		}
		_buffCells.Shuffle ();
	}

	void Deck_CardAdded (AbilityData card) {
		Hp_Updated (99);
	}

	/// <summary>
	/// Toggles only the name and portrait; the stat text and icons stay as they are.
	/// </summary>
	public override void ShowCardFace (bool shouldShowCardFace) {
		Name.gameObject.SetActive (shouldShowCardFace);
		Portrait.gameObject.SetActive (shouldShowCardFace);
	}

	public void MakeSimple () {
		HealthText.gameObject.SetActive (false);
		StaminaText.gameObject.SetActive (false);
		HealthIcon.SetActive (false);
		StaminaIcon.SetActive (false);
	}

	public void Attach (Unit data) {
		Data = data;
		data.View = this;
		// Removing before adding stops a repeated Attach with the same Unit from subscribing twice
		// to EffectApplied.
		Data.EffectApplied -= Data_EffectApplied;
		data.EffectApplied += Data_EffectApplied;

		data.Hp.Updated += Hp_Updated;
		data.Stamina.Updated += Stamina_Updated;

		StaminaText.text = Data.Stamina.Current + "/" + Data.Stamina.Max;
		HealthText.text = Data.Hp.Current + "/" + Data.Hp.Max;

		gameObject.name = data.Name;
		data.Start ();
	}

	public void Sync () {
		HealthText.text = Data.Hp.Current + "/" + Data.Hp.Max;
		StaminaText.text = Data.Stamina.Current + "/" + Data.Stamina.Max;
	}

	void Stamina_Updated (int unused) {
		StaminaText.text = Data.Stamina.Current + "/" + Data.Stamina.Max;
	}

	void Hp_Updated (int unused) {
		HealthText.text = Data.Hp.Current + "/" + Data.Hp.Max;
	}

	/// <summary>
	/// Unsubscribes everything Attach and Start subscribed, so Data must still be set.
	/// </summary>
	public void OnDestroy () {
		Data.EffectApplied -= Data_EffectApplied;
		Data.Hp.Updated -= Hp_Updated;
		Data.Stamina.Updated -= Stamina_Updated;
		Data.Deck.CardAdded -= Deck_CardAdded;
	}

	void Data_EffectApplied (BaseEffect effect) {
		Ui.ShowBuff (effect);
	}

	void ChangeColor (Color color) {
		// Tints child images except those whose parent has a StatBar and those named with
		// "shadow".
		foreach (Image childImages in GetComponentsInChildren<Image>()) {
			if (childImages.gameObject.transform.parent.GetComponent <StatBar> () == null 
				&& !childImages.gameObject.name.Contains("shadow")) {
				childImages.color = color;
			}
		}
	}

	public void Lower () {
		// Tweens back to local z 0 over 0.5s and removes the Float component that Raise adds.
		transform.DOLocalMoveZ (0.0f, 0.5f);
		if (gameObject.GetComponent<Float> () != null) {
			Destroy (gameObject.GetComponent<Float> ());
		}
	}

	public void PulseStamina () {
		// Text and icon each grow to 1.3 in 0.15s, then shrink back in 0.15s.
		StaminaText.gameObject.transform.DOScale(1.3f, 0.15f).OnComplete(() => {
			StaminaText.gameObject.transform.DOScale(1.0f, 0.15f);
		});
		StaminaIcon.gameObject.transform.DOScale(1.3f, 0.15f).OnComplete(() => {
			StaminaIcon.gameObject.transform.DOScale(1.0f, 0.15f);
		});
	}

	public void Raise () {
		// Moves to local z -50 and becomes the last sibling, so UI siblings draw it on top.
		transform.DOLocalMoveZ (-50.0f, 0.5f);
		gameObject.AddComponent<Float> ();
		gameObject.transform.SetAsLastSibling();
	}

	public void AddBuffIcon (GameObject icon) {
		int cellPosition;
		// When all nine cells are taken, a random cell is chosen, so two icons can share a cell.
		if (_buffCells.Count > 0) {
			cellPosition = _buffCells [0];
			_buffCells.RemoveAt (0);
		} else {
			cellPosition = Random.Range(0, 9);
		}

		_buffIconCells [icon] = cellPosition;

		int iconSize = 150;
		int xBuffDelta = iconSize;
		int yBuffDelta = iconSize;
		// Example: cell 7 gives row 2, column 1; at scale 1 with zero jitter, x offset 150 and y
		// offset 300 - 20 = 280, placing the icon at the anchor plus (150, -280). Integer
		// Random.Range gives jitter from -16 to 15.
		int rowIndex = cellPosition / 3;
		int colIndex = cellPosition % 3;

		int jitter = 16;

		float xDelta = ((colIndex * xBuffDelta) + Random.Range (-jitter, jitter)) * gameObject.transform.localScale.x;
		float yDelta = ((rowIndex * yBuffDelta) + Random.Range (-jitter, jitter) - 20) * gameObject.transform.localScale.y;
		icon.transform.position = new Vector3 (BuffAnchor.transform.position.x + xDelta, BuffAnchor.transform.position.y - yDelta, BuffAnchor.transform.position.z);
	}

	public void ShowBuff (BaseEffect data) {
		// The pop-up starts at the view's centre, grows to 1.5 in 0.5s, then is destroyed.
		ShowBuff buff = Prefab<ShowBuff>.CreatePrefab(Sprites.PREFAB_UI_PATH);

		buff.gameObject.Parent (gameObject);
		buff.gameObject.transform.localPosition = Vector3.zero;
		buff.UpdateWithEffect (data);

		buff.gameObject.transform.DOScale (1.5f, 0.5f).OnComplete(() => {
			Destroy(buff.gameObject);
		});
	}

	public void RemoveBuffIcon (GameObject icon) {
		if (icon != null) {
			int cellToRestore = _buffIconCells [icon];
			_buffIconCells.Remove (icon);

			// The cell goes back only if no other icon still holds it, which keeps duplicate cells
			// out of the free list.
			if (!_buffIconCells.ContainsValue (cellToRestore)) {
				_buffCells.Add (cellToRestore);
			}

			Destroy(icon.gameObject);
		}
	}

	public void ShowBubble (GameObject content) {
		// The bubble is placed at the view's position, offset by (80, 120) on layer UI_1.
		SpeechBubble bubble = SpeechBubble.Show(content, 2.0f);

		Ui.MoveToLayerClose (bubble.gameObject, LayerName.UI_1);
		bubble.gameObject.MoveToLocalPositionXY(gameObject.transform.position);
		bubble.gameObject.transform.localPosition += new Vector3 (80, 120, 0.0f);

		FMODUnity.RuntimeManager.PlayOneShot(Sounds.EXP_GET);
	}

	public void ShowSadBubble () {
		// Unlike ShowBubble, this bubble is parented to the view after it is positioned.
		GameObject bubbleObject = Prefab<GameObject>.Create("sadBubble", Sprites.PREFAB_UI_PATH);

		Ui.MoveToLayerClose (bubbleObject, LayerName.UI_1);
		bubbleObject.gameObject.MoveToLocalPositionXY(gameObject.transform.position);
		bubbleObject.gameObject.transform.localPosition += new Vector3 (80, 120, 0.0f);
		bubbleObject.gameObject.transform.SetParent (gameObject.transform);

		FMODUnity.RuntimeManager.PlayOneShot(Sounds.HERO_DEATH);
	}

	public void ShowHappyBubble () {
		// Uses the same prefab as ShowSadBubble, with its text replaced by ":)".
		GameObject bubbleObject = Prefab<GameObject>.Create("sadBubble", Sprites.PREFAB_UI_PATH);

		Ui.MoveToLayerClose (bubbleObject, LayerName.UI_1);
		bubbleObject.gameObject.MoveToLocalPositionXY(gameObject.transform.position);
		bubbleObject.gameObject.transform.localPosition += new Vector3 (80, 120, 0.0f);
		bubbleObject.gameObject.transform.SetParent (gameObject.transform);
		bubbleObject.GetComponent<SpeechBubble> ().Content.GetComponentInChildren<Text> ().text = ":)";

		FMODUnity.RuntimeManager.PlayOneShot(Sounds.HAPPY_EMOJI);
	}

	public void ShowXpBubble (int amountGained) {
		// Passes a copy of the session's Xp rather than the live value.
		XpBubbleContent bubbleContent = XpBubbleContent.Show (amountGained, Singleton<Session>.Instance.Xp.Copy());

		ShowBubble (bubbleContent.gameObject);
	}

	public void AnimateAttack (DamageType damageType) {
		// Backs off 30 units over 0.3s, lunges 90 units over 0.2s, then snaps to the start; for
		// the hero, x goes -30, then +60 net, then back to 0.
		var originalPosition = gameObject.transform.position;

		gameObject.transform.DOMoveX (gameObject.transform.position.x - 30 * AttackDirectionForUnit (), 0.3f).SetEase (Ease.OutQuad).OnComplete (() => {
				gameObject.transform.DOMoveX (gameObject.transform.position.x + 90 * AttackDirectionForUnit (), 0.2f).SetEase (Ease.InQuad).OnComplete (() => {
						gameObject.transform.position = originalPosition;
					});
			});
	}

	/// <summary>
	/// Returns 1 for the session hero's view and -1 for every other view; the session must have a
	/// Hero.
	/// </summary>
	int AttackDirectionForUnit () {
		if (this == Singleton<Session>.Instance.Hero.View) {
			return 1;
		} else {
			return -1;
		}
	}

}
