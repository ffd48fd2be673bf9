/*
 * Runs the treasure chest encounter. SetupView shows a shaded modal with a chest and rolls three
 * treasure cards with distinct titles, and the third tap on the shade opens the chest, pays 5 gold
 * and adds accept and reject buttons. Cards are then shown one at a time, and accepting or
 * rejecting animates the card away and draws the next. After the third card the chest, buttons,
 * shade and modal are torn down and the encounter finishes; _treasureIndex counts cards drawn and
 * index counts cards resolved.
 */
using CielaSpike;
using FMODUnity;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

[System.Serializable]
public class TreasureEncounter : EncounterCard
{
    
    /// <summary>
    /// Card being resolved; it trails _treasureIndex by one while a card is shown, so
    /// _contents[index] is the visible card.
    /// </summary>
    int index;

    public TreasureEncounter()
    {
        LeftText = Strings.ENCOUNTER_TREASURE_LEFT;
        RightText = Strings.ENCOUNTER_TREASURE_RIGHT;
        SpritePath = Sprites.ENCOUNTER_TREASURE;
        Title = Strings.ENCOUNTER_TREASURE;
        EncounterAction = Strings.ENCOUNTER_TREASURE_ACTION;
        ColorSplash = Colors.COLOR_SPLASH_BROWN;
    }

    [System.NonSerialized]
    AbilityCard _currentCard;
    [System.NonSerialized]
    GameObject _modal;
    [System.NonSerialized]
    Chest _chest;
    [System.NonSerialized]
    TreasureEncounterButtons _buttons;
    [System.NonSerialized]
    public Shade Shade;

    int _tapCount = 0;
    bool _isUnlocked = false;
    int _treasureIndex = 0;
    [System.NonSerialized]
    List<AbilityData> _contents = new List<AbilityData>();

    public override void AfterViewReady()
    {
        
    }

    /// <summary>
    /// The modal root is created first so that the shade, 50 Z units below the modal level, can be
    /// parented under it.
    /// </summary>
    public override void SetupView()
    {
        BattleApp.Instance.BeginEncounter(this);

        _modal = new GameObject();
        _modal.Z(Ui.MODAL_LEVEL);
        Shade = Prefab<Shade>.Create();
        Shade.Z(Ui.MODAL_LEVEL - 50);
        Shade.Parent(_modal);

        Shade.gameObject.transform.SetAsFirstSibling();

        _chest = Chest.Show();
        _chest.AnimateIn();

        Ui.MoveToLayerClose(Shade.gameObject, 0);
        Ui.MoveToLayerClose(_chest.gameObject, -10);

        Ui.ShowInfo(Strings.ENCOUNTER_TREASURE_INFO);

        _contents = new List<AbilityData>();
        for (var i = 0; i < 3; i++)
        {
            var tmpData = Procedural.GenerateTreasure();
            // Rerolls until the title is not yet in _contents, so the generator must be able to
            // produce three distinct titles.
            while (ContentsContainCard(tmpData))
            {
                tmpData = Procedural.GenerateTreasure();
            }
            _contents.Add(tmpData);
        }

        Singleton<TooltipManager>.Instance.Show(Strings.OPENING_CHESTS, Strings.TAP_TO_OPEN, false);


        Shade.Dismissed -= Shade_Dismissed;
        Shade.Dismissed += Shade_Dismissed;

    }
    /// <summary>
    /// Taps one and two puff dust, shake the chest and play tap sounds 1 and 2, and tap three opens
    /// the chest; later taps match neither branch.
    /// </summary>
    void Shade_Dismissed()
    {
        _tapCount++;

        if (_tapCount == 3 && !_isUnlocked)
        {
            Actions.SpawnCoinsAndUpdateGold(5, _chest.gameObject);
            _isUnlocked = true;

            Singleton<TooltipManager>.Instance.Dismiss();

            // The buttons exist only from here on, and DrawCard, both swipes and StartFinish use
            // them.
            _buttons = Prefab<TreasureEncounterButtons>.CreatePrefab(Sprites.PREFAB_UI_PATH);
            _buttons.ActionTaken += SwipeRight;
            _buttons.Canceled += SwipeLeft;

            Ui.MoveToLayerClose(_buttons.gameObject, 0);

            // play a puff of dust when opening
            var puff = DustExplosion.Show();
            puff.gameObject.transform.SetParent(_chest.gameObject.transform);
            puff.gameObject.transform.SetAsLastSibling();

            _chest.gameObject.AddComponent<Shake>();
            _chest.gameObject.GetComponent<Shake>().Duration = 0.2f;

            RuntimeManager.PlayOneShot(Sounds.CHEST_OPEN);

            _chest.Open();

            CoroutineHandler.Instance.StartCoroutine(StartDrawCard());
        }
        else if (_tapCount < 3)
        {
            // play a puff of dust when hitting chest
            var puff = DustExplosion.Show();
            puff.gameObject.transform.SetParent(_chest.gameObject.transform);
            puff.gameObject.transform.SetAsLastSibling();

            _chest.gameObject.AddComponent<Shake>();
            _chest.gameObject.GetComponent<Shake>().Duration = 0.2f;

            if (_tapCount == 1)
            {
                RuntimeManager.PlayOneShot(Sounds.CHEST_TAP_1);
            }
            else if (_tapCount == 2)
            {
                RuntimeManager.PlayOneShot(Sounds.CHEST_TAP_2);
            }
        }
    }

    IEnumerator StartDrawCard()
    {
        yield return new WaitForSeconds(1.0f);
        DrawCard();
    }

    /// <summary>
    /// Shows the next card face down at the chest, tilted by 0 to 9 degrees times CoinFlip's
    /// result. It grows the card to full size, raises it above the encounter deck, then flips it.
    /// </summary>
    void DrawCard()
    {
        // The buttons stay disabled until the flip animation completes, so no choice is made
        // before the face shows.
        _buttons.IsDisabled = true;
        _currentCard = Ui.ShowAbilityView(_contents[_treasureIndex++]);
        _currentCard.MoveToPosition(_chest.gameObject.gameObject);
        _currentCard.ShowBack();

        _currentCard.transform.localRotation = Quaternion.Euler(new Vector3(0,0, (MiscUtil.CoinFlip()) * UnityEngine.Random.Range(0, 10)));

        Ui.MoveToLayerClose(_currentCard.gameObject, -10);

        _currentCard.transform.localScale = Vector3.zero;
        _currentCard.transform.DOScale(1.0f, 0.25f);

        _currentCard.gameObject.transform.DOMoveY(BattleApp.Instance.CurrentEncounterDeck.gameObject.transform.position.y + CameraUtil.PercentOfOrthoSize(0.55f),
            0.5f).OnComplete(() =>
            {
                RuntimeManager.PlayOneShot(Sounds.FLIP_CARD);
                _currentCard.Flip();
            });

        _currentCard.FlippedAnimationCompleted += delegate(CardView view)
        {
            _buttons.IsDisabled = false;
        };

        Singleton<TooltipManager>.Instance.Show(_currentCard.Data);
    }
    /// <summary>
    /// Duplicates are judged by Title only.
    /// </summary>
    bool ContentsContainCard(AbilityData card)
    {
        foreach (var item in _contents)
        {
            if (item.Title.Equals(card.Title))
                return true;
        }
        return false;
    }

    public override void SwipeLeft()
    {
        Singleton<TooltipManager>.Instance.Dismiss();
        _buttons.IsDisabled = true;
        BattleApp.Instance.StartCoroutine(StartRejectCard());
    }

    /// <summary>
    /// Adds the visible card to the hero's deck with the hero as owner; for example, on the second
    /// card index is 1 and _treasureIndex is 2.
    /// </summary>
    public override void SwipeRight()
    {
        Singleton<TooltipManager>.Instance.Dismiss();
        _buttons.IsDisabled = true;
        RuntimeManager.PlayOneShot(Sounds.LEVEL_UP_CHOOSE_CARD);
        _contents[this.index].Owner = Session.Instance.Hero;
        Session.Instance.Hero.Deck.AddCard(_contents[this.index]);
        RuntimeManager.PlayOneShot(Sounds.CARD_PLAY);
        BattleApp.Instance.StartCoroutine(StartAcquireCard());
    }

    /// <summary>
    /// Returns early when no card is shown, which also skips PostSwipe. The 0.6 wait exceeds the
    /// 0.5 shrink at any multiplier, so the destroy callback, which reads the _currentCard field,
    /// runs before DrawCard replaces it.
    /// </summary>
    IEnumerator StartAcquireCard()
    {
        if (_currentCard == null)
        {
            yield break;
        }

        GameObject.Destroy(_currentCard.gameObject.GetComponent<Float>());
        var destination = _currentCard.gameObject.transform.position - new Vector3(0, 600f, 0);
        _currentCard.gameObject.transform.DOLocalMove(new Vector3(destination.x, destination.y, 0f),  0.5f * Timeline.Instance.AnimationMultiplier);
        yield return new WaitForSeconds(0.3f);
        GameObject.Destroy(_currentCard.gameObject.GetComponent<DepthDependentShadow>());
        _currentCard.gameObject.transform.DOScale(new Vector3(0f, 0f, 1f),  0.5f * Timeline.Instance.AnimationMultiplier).OnComplete(() =>
            {
                GameObject.Destroy(_currentCard.gameObject);
            });

        yield return new WaitForSeconds(0.6f * Timeline.Instance.AnimationMultiplier);
        PostSwipe();
    }

    /// <summary>
    /// Uses the same ordering as StartAcquireCard: the 0.65 wait outlasts the 0.5 fade, so the
    /// callback destroys this card and not the next one.
    /// </summary>
    IEnumerator StartRejectCard()
    {
        if (_currentCard == null)
        {
            yield break;
        }

        _currentCard.gameObject
            .GetComponent<CanvasGroup>()
            .DOFade(0, 0.5f * Timeline.Instance.AnimationMultiplier)
            .OnComplete(() =>
            {
                GameObject.Destroy(_currentCard.gameObject);
            });
        
        yield return new WaitForSeconds(0.65f * Timeline.Instance.AnimationMultiplier);
        PostSwipe();
    }

    /// <summary>
    /// With three contents, index goes 1, 2, 3, and only at 3 does the encounter finish instead of
    /// drawing.
    /// </summary>
    void PostSwipe()
    {
        index++;

        if (index == _contents.Count)
        {
            BattleApp.Instance.StartCoroutine(StartFinish());
        }
        else
        {
            DrawCard();
        }
    }

    /// <summary>
    /// Staged teardown with fixed waits totalling 2.5 seconds before the encounter finishes.
    /// </summary>
    IEnumerator StartFinish()
    {
        // close chest
        _chest.Close();
        RuntimeManager.PlayOneShot(Sounds.CHEST_CLOSE);

        yield return new WaitForSeconds(0.5f);

        _chest.Dismiss();

        yield return new WaitForSeconds(0.4f);

        _buttons.Dismiss();

        yield return new WaitForSeconds(0.6f);

        Shade.FadeOut();

        yield return new WaitForSeconds(1.0f);

        GameObject.Destroy(_chest.gameObject);
        GameObject.Destroy(Shade.gameObject);
        // Unsubscribing after Destroy still works because Unity destroys objects at the end of the
        // frame.
        Shade.Dismissed -= Shade_Dismissed;
        GameObject.Destroy(_modal);

        BattleApp.Instance.FinishCurrentEncounter();

    }
}
