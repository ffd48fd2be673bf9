/*
 * Static helpers for the battle UI. Most of them create a prefab from the UI prefab path, attach a
 * data object to it, and place it in one of four named layer objects by parenting it and setting
 * its local z. Animated appearances are queued on Timeline so they play after earlier actions.
 * ShowContinueAndRecapButtons links the turn flow to NextTurnManager and the input stack.
 * InFrontOf and Behind reorder siblings within a parent, and DropObjectIntoPosition uses Behind so
 * that its dust burst sits just before the landed object.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Ui : MonoBehaviour {
    public static readonly string CONTINUE_BUTTON = "continuebutton";
    public static readonly string RECAP_BUTTON = "recapbutton";
    public static readonly int MODAL_LEVEL = -200;

    public static void ShowToast(string message) {
        Notification notification = Prefab<Notification>.Create();
        notification.Text.text = message;
    }

    public static AbilityCard ShowAbilityView(AbilityData card) {
        AbilityCard abilityCard = Prefab<AbilityCard>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        abilityCard.Attach(card);

        return abilityCard;
    }

    public static AbilityCard ShowAbilityView(Vector3 position, AbilityData card) {
        AbilityCard abilityCard = Prefab<AbilityCard>.CreatePrefab(position, Sprites.PREFAB_UI_PATH);
        abilityCard.Attach(card);

        return abilityCard;
    }

    public static AbilityCard ShowAbilityViewWithShadow(AbilityData card, bool includeShadow = true) {
        AbilityCard abilityCard = Prefab<AbilityCard>.CreatePrefab(Sprites.PREFAB_UI_PATH);

        if (includeShadow) {
            abilityCard.gameObject.AddComponent<DepthDependentShadow>();
        }

        abilityCard.Attach(card);

        return abilityCard;
    }

    public static SmallAbilityOverlay ShowSmallAbilityView(AbilityData card) {
        SmallAbilityOverlay abilityCard = Prefab<SmallAbilityOverlay>.Create();
        abilityCard.Attach(card, card.Owner);

        return abilityCard;
    }

    public static AbilityCard ShowAbilityViewWithInfo(AbilityData card) {
        AbilityCard abilityCard = Prefab<AbilityCard>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        abilityCard.Attach(card);

        return abilityCard;
    }

    public static UnitView ShowUnit(Unit unit) {
        UnitView unitView = Prefab<UnitView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        unitView.Attach(unit);

        MoveToForground(unitView.gameObject, -1000);

        return unitView;
    }

    public static void ShowContinueAndRecapButtons() {
        // Nothing is shown for a hero at zero or fewer hit points. The flag check then lets the
        // rest run at most once until something sets HasShownRecapThisTurn back to false.
        if (Singleton<Session>.Instance.Hero.Hp.Current <= 0) {
            return;
        }

        if (Singleton<NextTurnManager>.Instance.HasShownRecapThisTurn) {
            return;
        }
        // The flag is set before queuing, so a second call made before the task runs is already
        // turned away.
        Singleton<NextTurnManager>.Instance.HasShownRecapThisTurn = true;

        Timeline.Instance.QueueAction(new Task {
            Name = "ShowContinueAndRecapButtons",
            Action = delegate(Task task) {
                // The arm animation is queued from inside the running task, before Show queues its
                // own task, so the deck animation plays before the recap dialog is built. The
                // input state, by contrast, is pushed immediately.
                if (BattleApp.Instance.CurrentDeckView != null) {
                    GameObject deckView = BattleApp.Instance.CurrentDeckView.gameObject;
                    Timeline.Instance.QueueAction(new AnimateArmTakingObject(deckView, true));
                }

                Singleton<NextTurnManager>.Instance.Show();
                Singleton<InputManager>.Instance.PushState(new WaitForNextTurnInputState());
                task.NotifyCompletion();
            }
        });
    }

    public static void ShowInfoPanel(bool shouldShow) {

    }

    public static void ShowInfo(string message) {
    }

    public static void ShowInfo(AbilityData data) {
    }

    public static void ShowInfo(BaseEffect effect) {
    }

    public static void ShowBuff(BaseEffect effect) {
        // The stone is parented to the unit's view and registered as a buff icon. It is also
        // stored on effect.View, which is how RemoveBuffIcon finds it later. The drop animation
        // goes on the "buff_token" channel of the timeline.
        StoneView stone = StoneView.Show(effect, effect.IsBuff);
        stone.Parent(effect.AttachedUnit.View);
        effect.AttachedUnit.View.AddBuffIcon(stone.gameObject);
        effect.View = stone;
        Timeline.Instance.QueueAction(new DropObjectIntoPositionTask(stone.gameObject, false, 0f, "Ui.ShowBuff").SetChannel("buff_token"));
    }

    public static void RemoveBuffIcon(BaseEffect buff) {
        // An effect that was never shown has no View, so there is nothing to remove. Otherwise the
        // work is handed to the unit view's RemoveBuffIcon.
        if (buff.View == null) {
            return;
        }

        Unit unit = buff.AttachedUnit;
        UnitView unitView = unit.View;

        unitView.RemoveBuffIcon(buff.View.gameObject);
    }

    public static LevelUpDialog ShowLevelUpdialog(int newLevel) {
        return LevelUpDialog.Show();
    }

    public static ShopFolio ShowShopDialog(Bundles.Bundle bundle) {
        return ShopFolio.Show(bundle);
    }

    public static HeroPowerButton HeroPowerView(HeroPower power) {
        HeroPowerButton powerButton = Prefab<HeroPowerButton>.Create();
        powerButton.Attach(power);

        return powerButton;
    }

    public static void ShowDamageSct(Unit target, int amount) {
        if (amount > 0) {
            // Only positive amounts are shown, and they are negated for display. For example, 7
            // damage formats -7 into SCT_HEALTH in red over the target, while 0 shows nothing.
            SCT.Show(string.Format(Strings.SCT_HEALTH, -amount), Color.red, target.View.gameObject);
        }
    }

    public static void ShowStaminaSct(Unit target, int amount) {
    }

    public static void ShowSct(GameObject target, Color color, string message) {
        SCT.Show(message, color, target);
    }

    public static void ShowSct(Vector3 position, Color color, string message) {
        SCT.Show(message, color, position);
    }

    public static void ShowEncounterDeck() {
        // Any existing encounter deck view is destroyed and its reference cleared before the new
        // one is built. This keeps a single encounter deck on screen across calls.
        if (BattleApp.Instance.CurrentEncounterDeck != null) {
            UnityEngine.Object.Destroy(BattleApp.Instance.CurrentEncounterDeck.gameObject);
            BattleApp.Instance.CurrentEncounterDeck = null;
        }

        EncounterDeckView encounterDeckView = Prefab<EncounterDeckView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        encounterDeckView.Attach(Singleton<Session>.Instance.Encounters);
        BattleApp.Instance.CurrentEncounterDeck = encounterDeckView;
        encounterDeckView.MoveToPosition(BattleApp.Instance.EncounterDeckAnchor);
        MoveToBackground(encounterDeckView.gameObject);
        encounterDeckView.gameObject.SetActive(true);

        Timeline.Instance.QueueAction(new DropObjectIntoPositionTask(encounterDeckView.gameObject, true, 0.5f, "show encounter deck"));
    }

    public static GameObject SimpleSprite(string spritePath) {
        GameObject go = Prefab<GameObject>.Create("SimpleSprite");
        go.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(spritePath);
        return go;
    }

    public static void ShowCardDeckViewForUnit(Unit unit) {
        // The new view is parented to the foreground layer, placed above the ability deck anchor
        // and moved to the end of the layer's children. The queued drop task then animates it in.
        BattleApp.Instance.CurrentDeckView = Prefab<CardDeckView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        BattleApp.Instance.CurrentDeckView.Attach(unit.Deck);
        MoveToForground(BattleApp.Instance.CurrentDeckView.gameObject);
        BattleApp.Instance.CurrentDeckView.gameObject.MoveAbovePosition(BattleApp.Instance.AbilityDeckAnchor);
        BattleApp.Instance.CurrentDeckView.gameObject.transform.SetAsLastSibling();
        DropObjectIntoPositionTask task =
            new DropObjectIntoPositionTask(BattleApp.Instance.CurrentDeckView.gameObject, true, 0.5f, "show deck for unit");

        Timeline.Instance.QueueAction(task);
    }

    public static BubbleStream XpBubbleStream(Vector3 destination, int numBubbles) {
        // Both bubble streams pass the same 40f value and differ only in sprite.
        return BubbleStream.Create(destination, numBubbles, Sprites.XP_BUBBLE, 40f);
    }

    public static BubbleStream GoldBubbleStream(Vector3 destination, int numBubbles) {
        return BubbleStream.Create(destination, numBubbles, Sprites.GOLD_BUBBLE, 40f);
    }

    public static void ShowTransition(MonoBehaviour coroutineHost, string sceneName) {
        // The coroutine runs on the given host, so it stops if that host's object is destroyed or
        // deactivated.
        coroutineHost.StartCoroutine(StartTransition());
    }

    private static IEnumerator StartTransition() {
        // The meteor starts at y 2000 and tweens down to y -3000 over 3 seconds. The fade prefab
        // appears 1.5 seconds in, halfway through the fall.
        GameObject meteorGo = Prefab<GameObject>.Create("meteor");
        meteorGo.transform.position = new Vector3(0f, 2000, -500);
        meteorGo.transform.DOMoveY(-3000, 3);
        yield return new WaitForSeconds(1.5f);
        Prefab<GameObject>.Create("you_died_fade");
    }

    // Sets gameObjectToMove directly after gameObjectDestinationName in the hierarchy
    // Ex. InFrontOf screenBackground, myObject
    public static void InFrontOf(GameObject gameObjectToMove, string gameObjectDestinationName) {
        // Both ordering helpers need gameObjectToMove to have a parent. A plain name given to
        // Transform.Find matches only direct children of that parent, and the first match wins.
        GameObject parent = gameObjectToMove.transform.parent.gameObject;
        Transform destination = parent.transform.Find(gameObjectDestinationName);
        if (destination == null) {
            Debug.LogWarning("No sibling found with name " + gameObjectDestinationName);
            return;
        }

        // One past the destination's index puts the object right after it in the sibling order; an
        // object sitting before the destination is taken out first, which moves the destination
        // down by one.
        int index = destination.GetSiblingIndex();
        // For example, with the destination at index 4, an object at index 1 is set to 4, and an
        // object at index 6 is set to 5; either way it ends up right after the destination.
        gameObjectToMove.transform.SetSiblingIndex(gameObjectToMove.transform.GetSiblingIndex() < index ? index : index + 1);
    }

    // Sets gameObjectToMove directly before gameObjectDestinationName in the hierarchy
    // Ex. Behind screenBackground, myObject
    public static void Behind(GameObject gameObjectToMove, string gameObjectDestinationName) {
        GameObject parent = gameObjectToMove.transform.parent.gameObject;
        Transform destination = parent.transform.Find(gameObjectDestinationName);
        if (destination == null) {
            Debug.LogWarning("No sibling found with name " + gameObjectDestinationName);
            return;
        }

        // The destination's index puts an object sitting after it just before it; an object
        // sitting before it is taken out first, which moves the destination down by one.
        int index = destination.GetSiblingIndex();
        // For example, with the destination at index 4, an object at index 1 is set to 3, which
        // leaves the destination at 4. An object at index 6 is set to 4, which pushes the
        // destination to 5.
        gameObjectToMove.transform.SetSiblingIndex(gameObjectToMove.transform.GetSiblingIndex() < index ? index - 1 : index);
    }

    public static void MoveOffscreen(GameObject gameObject) {
        // The object is moved to a fixed far-off world position and is not deactivated, so it
        // stays active.
        gameObject.transform.position = new Vector3(-9123f, -9321f, -2000f);
    }

    public static void MoveToBackground(GameObject gameObject, int zAdjustment = 0) {
        // Each layer helper looks its layer up by name on every call. zAdjustment becomes the
        // object's local z, so the default of 0 puts it on the layer's own plane.
        gameObject.Parent(GameObject.Find("layer_background"));
        gameObject.LocalZ(zAdjustment);
    }

    public static void MoveToForground(GameObject gameObject, int zAdjustment = 0) {
        gameObject.Parent(GameObject.Find("layer_foreground"));
        gameObject.LocalZ(zAdjustment);
    }

    public static void MoveToLayerClose(GameObject gameObject, int zAdjustment = 0) {
        gameObject.Parent(GameObject.Find("layer_close"));
        gameObject.LocalZ(zAdjustment);
    }

    public static void MoveToModal(GameObject gameObject, int zAdjustment = 0) {
        gameObject.Parent(GameObject.Find("layer_overlay"));
        gameObject.LocalZ(zAdjustment);
    }

    public static CharacterSheet ShowCharacterSheet(Unit unit) {
        // While the tutorial is enabled, no sheet is created and callers receive null.
        if (!Singleton<Session>.Instance.IsTutorialEnabled) {
            CharacterSheet characterSheet = CharacterSheet.Show(unit);
            return characterSheet;
        }

        Debug.Log("blocking character sheet since tutorial not finished");
        return null;
    }

    // Moves an object above its position in the UI, then returns it to its original localPosition
    public static void DropObjectIntoPosition(GameObject objectToDrop, bool withRotation) {
        // Only local z is animated: x and y are kept, z is lifted to -200, then tweened to -1 with
        // an ease-in. The tween lasts 0.2 seconds scaled by AnimationMultiplier, so a multiplier
        // of 0.5 gives 0.1 seconds.
        Vector3 localPos = objectToDrop.gameObject.transform.localPosition;
        if (withRotation) {
            // The integer overload of Random.Range excludes its upper bound, so the tilt magnitude
            // is 0 to 4 degrees, multiplied by MiscUtil.CoinFlip().
            float toRotate = MiscUtil.CoinFlip() * UnityEngine.Random.Range(0, 5);
            objectToDrop.transform.localRotation = Quaternion.Euler(0, 0, toRotate);
        }

        objectToDrop.transform.localPosition = new Vector3(localPos.x, localPos.y, -200);
        objectToDrop.transform.DOLocalMoveZ(-1f, 0.2f * Timeline.Instance.AnimationMultiplier)
            .SetEase(DG.Tweening.Ease.InQuad)
            .OnComplete(() => {
                // When the object lands, the dust burst is put under the same parent at the
                // object's local position. Behind then places it just before the object, looked up
                // by name, so a sibling with the same name earlier in the list would be matched
                // instead.
                DustExplosion dustBurst = DustExplosion.Show();
                dustBurst.gameObject.transform.SetParent(objectToDrop.transform.parent);
                dustBurst.gameObject.transform.localPosition = objectToDrop.transform.localPosition;
                Ui.Behind(dustBurst.gameObject, objectToDrop.name);
            });
    }
}
