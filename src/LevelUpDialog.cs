/*
 * A modal level-up dialog that shows the hero's portrait and next level and offers a reward
 * choice. Show creates it centred in the modal layer and fades the shade in after half a second.
 * Choosing a reward starts a LevelUpRewardEncounter and then dismisses the dialog.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LevelUpDialog : MonoBehaviour {
        public Shade Shade;
        public Image Portrait;
        public Text ExplanationText;
        public Button ChooseRewardButton;
        private TwoChoiceView ChoiceAnchors;

        public event OnDismissedHandler Dismissed;

        public delegate void OnDismissedHandler();

        private void Start() {
                ChooseRewardButton.onClick.AddListener(() => {
                        OnChooseRewardClick();
                });

                Portrait.sprite = Singleton<Session>.Instance.Hero.View.Portrait.sprite;
                // Shows the level after the current one; for example, a level 3 hero shows 4.
                ExplanationText.text = (Singleton<Session>.Instance.Hero.Level+1).ToString();
                ChoiceAnchors = Prefab<TwoChoiceView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                ChoiceAnchors.Parent(gameObject);
        }

        private void OnChooseRewardClick() {
                new LevelUpRewardEncounter(encounter: -1).Begin();
                Dismiss();
        }

        public static LevelUpDialog Show() {
                var dialog = Prefab<LevelUpDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                dialog.transform.localPosition = Vector3.zero;
                Ui.MoveToModal(dialog.gameObject);
                dialog.Shade.SetAlpha0();

                new DelayedAction(() => {
                        dialog.Shade.FadeIn();
                }, 0.5f).Start();
                return dialog;
        }

        private void Dismiss() {
                Shade.FadeOut();
                // The dialog slides 1500 units to the left over 0.5 s and is destroyed when that
                // tween completes.
                transform.DOLocalMoveX(-1500, 0.5f).OnComplete(() => {
                        Destroy(gameObject);
                });
                
                // Dismissed is raised immediately, before the slide and the destroy have finished.
                if (Dismissed != null) {
                        Dismissed();
                }
        }
}
