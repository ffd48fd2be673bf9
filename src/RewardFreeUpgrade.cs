using System;

/// <summary>
/// One card of the hero's choice goes up a level for free, chosen in the level-up dialog.
/// </summary>
[Serializable]
public class RewardFreeUpgrade : RewardCard
{
    public override void Claim(Action onClaimed)
    {
        var controller = new LevelUpDialogController(Session.Instance.Hero.Level);
        controller.Show().Dismissed += () => onClaimed();
    }
}
