using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The reward of a level-up: two rewards side by side, a stat bonus and a free upgrade on even
/// levels, two new cards on odd ones. Swiping left takes the left one, right the right one.
/// </summary>
[Serializable]
public class LevelUpRewardEncounter : EncounterCard
{
    int _rewardLevel;
    bool _usePureRandomForCardSelection;

    [NonSerialized]
    List<RewardCard> _rewards;
    [NonSerialized]
    TwoChoiceView _anchors;
    [NonSerialized]
    List<GameObject> _rewardViews;

    /// <summary>
    /// A reward level of -1 stands for the hero's current level.
    /// </summary>
    public LevelUpRewardEncounter(int encounter, bool usePureRandomForCardSelection = false)
    {
        _rewardLevel = encounter;
        _usePureRandomForCardSelection = usePureRandomForCardSelection;
        Title = Strings.LEVEL_UP_TITLE;
        SpritePath = Sprites.XP_BUBBLE;
        ColorSplash = Colors.COLOR_SPLASH_YELLOW;
    }

    public override void Begin()
    {
        _rewards = Procedural.GenerateLevelUpRewards(_rewardLevel, _usePureRandomForCardSelection);
        LeftTitle = _rewards[0].Title;
        LeftText = _rewards[0].TooltipText;
        RightTitle = _rewards[1].Title;
        RightText = _rewards[1].TooltipText;

        base.Begin();

        _anchors = Prefab<TwoChoiceView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToLayerClose(_anchors.gameObject, -10);
        _rewardViews = new List<GameObject>
        {
            ShowReward(_rewards[0], _anchors.LeftAnchor),
            ShowReward(_rewards[1], _anchors.RightAnchor)
        };
    }

    GameObject ShowReward(RewardCard reward, GameObject anchor)
    {
        var view = reward.ShowView();
        view.Parent(anchor);
        view.transform.localPosition = Vector3.zero;
        return view;
    }

    public override void SwipeLeft()
    {
        Claim(_rewards[0]);
    }

    public override void SwipeRight()
    {
        Claim(_rewards[1]);
    }

    void Claim(RewardCard reward)
    {
        _rewardViews.ForEach(view => GameObject.Destroy(view));
        GameObject.Destroy(_anchors.gameObject);
        DismissView();

        reward.Claim(() => BattleApp.Instance.FinishCurrentEncounter());
    }
}
