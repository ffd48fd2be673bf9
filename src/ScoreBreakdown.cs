/*
 * Fills the end-of-run score panel from the session: gems for monsters, for bosses and the final
 * boss, the daily bonus, and leftover gold turned into gems.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreBreakdown : MonoBehaviour
{
    public Text EnemyScore;
    public Text BossScore;
    public Text DailyModLabel;
    public Text DailyModScore;
    public Text GoldRemaining;

    private void Start()
    {
        EnemyScore.text = (Session.Instance.MonstersDefeated * Stats.GEMS_PER_MONSTER).ToString();
        BossScore.text = ((Session.Instance.BossesDefeated * Stats.GEMS_PER_BOSS) + (Session.Instance.FinalBossDefeated * Stats.GEMS_PER_FINAL_BOSS)).ToString();
        DailyModScore.text = DailyChallengeUtil.GetBonusScore().ToString();
        // Integer division drops the remainder; 250 gold at 100 gold per gem shows 2.
        GoldRemaining.text = (Session.Instance.Gold / Stats.GOLD_PER_GEM).ToString();

        // The daily rows are hidden outside daily runs and in daily runs with a zero bonus.
        if (!Session.Instance.IsDaily || (Session.Instance.IsDaily && DailyChallengeUtil.GetBonusScore() == 0))
        {
            DailyModScore.gameObject.SetActive(false);
            DailyModLabel.gameObject.SetActive(false);
        }
    }
}
