/*
 * Shows the end-of-turn recap dialog and decides what happens when the player continues past it.
 * Show queues a timeline task that builds the dialog in the modal layer. Continue checks hero
 * death first, then a defeated final boss, where it reports achievements, finishes the session and
 * queues victory; otherwise it queues a task that removes the dialog and starts the next turn.
 * _isDismissing is set by the first Continue call and by Dismiss, and is cleared only when Show's
 * task builds a new dialog, so Continue acts once per dialog.
 */
using System.Linq;
using UnityEngine;

public class NextTurnManager : Singleton<NextTurnManager> {
    private TurnRecapDialog _turnRecapDialog;
    private bool _isDismissing;
    public bool HasShownRecapThisTurn;

    public void Show() {
        if (_turnRecapDialog == null) {
            // The null check happens when Show is called, but the dialog is only created when the
            // queued task runs, after the actions already on the timeline.
            System.Action<Task> action = delegate(Task task) {
                _isDismissing = false;
                _turnRecapDialog = Prefab<TurnRecapDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                Ui.MoveToModal(_turnRecapDialog.gameObject);
                task.NotifyCompletion();
            };

            Timeline.Instance.QueueAction(new Task {
                Action = action
            });
        }
    }

    public void Continue() {
        // Guards against several delegates racing to call this
        if (_isDismissing) {
            return;
        }
        _isDismissing = true;

        if (Singleton<Session>.Instance.Hero.Hp.Current == 0) {
            DefeatScreen.Show();
            Singleton<NextTurnManager>.Instance.Dismiss();
            return;
        }

        if (Singleton<Session>.Instance.FinalBossDefeated > 0) {
            // The thin and phat checks are exclusive, but the gear check is separate. For example,
            // a 20-card deck holding 4 equipment cards reports both the phat and gear
            // achievements, while a 10-card deck reports neither of the first two.
            if (Singleton<Session>.Instance.Hero.AllCards.Count <= 4) {
                Singleton<SocialManager>.Instance.CurrentSocial.NotifyAchievementCompleted(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_THIN));
            }
            else if (Singleton<Session>.Instance.Hero.AllCards.Count >= 20) {
                Singleton<SocialManager>.Instance.CurrentSocial.NotifyAchievementCompleted(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_PHAT));
            }
            if (Singleton<Session>.Instance.Hero.AllCards.Where(card => card.IsEquipment).Count() >= 4) {
                Singleton<SocialManager>.Instance.CurrentSocial.NotifyAchievementCompleted(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_GEAR));
            }
            PostGameUtil.FinishSession();
            Timeline.Instance.QueueAction(new ShowVictoryTask());

            Singleton<NextTurnManager>.Instance.Dismiss();
            return;
        }

        // On the normal path, the dialog is not removed at once: removal and the move to the next
        // turn wait their turn on the timeline.
        Task task = new Task();
        task.Action = delegate(Task t) {
            Dismiss();
            BattleApp.Instance.PlayInitiatedMoveToNextTurn();
            t.NotifyCompletion();
        };
        Timeline.Instance.QueueAction(task);
        return;
    }

    private void Dismiss() {
        _isDismissing = true;

        GameObject.Destroy(_turnRecapDialog.gameObject);
        _turnRecapDialog = null;
    }
}
