/*
 * Builds the main menu. On Start, each piece is pushed off its place and tweened back in, and the
 * buttons are wired to credits, external links, scores, shop and start. It also shows any pending
 * new-skin dialog and loads the saved session. Pressing start queues a table-clearing task on the
 * Timeline that destroys the menu when it finishes, followed by either the continue dialog for a
 * saved session or hero selection. Show creates the menu from the prefab in the foreground and
 * keeps the "#scores" object drawn after its siblings.
 */
using System;
using DG.Tweening;
using FMODUnity;
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
        public Button StartButton;
        public Button ShopButton;
        public Button ScoresButton;
        public Button CreditsButton;
        public Button CreditsCancelButton;
        public Button EvvoTix;
        public Button LorlanorTwitter;
        public GameObject Coaster;
        public GameObject Bone;
        public GameObject Spoon;
        public GameObject Fork;
        public GameObject Folio;
        public GameObject ShopButtonRoot;
        public ScoresView Scores;

        private void Start() {
                // Each entrance offsets the object and then tweens it to the offset position minus
                // the offset, which is where it started. For example, a coaster at y 200 jumps to
                // 1200 and slides back to 200 over 0.5 s while turning from 270 degrees to 0.
                Coaster.transform.position += new Vector3(0, 1000f, 0f);
                Coaster.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));
                Coaster.transform.DOMoveY(Coaster.transform.position.y - 1000f, 0.5f);
                Coaster.transform.DORotate(Vector3.zero, 0.5f);
                RuntimeManager.PlayOneShot(Sounds.MENU_OPENING);
                
                StartButton.transform.position += new Vector3(500, 0, 0);
                StartButton.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));
                StartButton.gameObject.transform.DOMoveX(StartButton.transform.position.x - 500f, 0.5f);
                StartButton.gameObject.transform.DORotate(Vector3.zero, 0.5f);
                
                // The bone and the shop button start 300 units deep in local z and bounce forward
                // to z 0.
                Bone.LocalZ(-300.0f);
                Bone.transform.DOLocalMoveZ(0.0f, 0.5f).SetEase(Ease.OutBounce);

                ShopButtonRoot.gameObject.LocalZ(-300.0f);
                ShopButtonRoot.gameObject.transform.rotation = Quaternion.Euler(0,0,270);
                ShopButtonRoot.gameObject.transform.DOLocalMoveZ(0.0f, 0.5f).SetEase(Ease.OutBounce);
                // The shop button's rotation finishes in 0.2 s, before its 0.5 s move is done.
                ShopButtonRoot.gameObject.transform.DORotate(Vector3.zero, 0.2f);
                
                ScoresButton.gameObject.transform.position -= new Vector3(500f, 0f, 0f);
                ScoresButton.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));
                ScoresButton.gameObject.transform.DOMoveX(ScoresButton.gameObject.transform.position.x + 500f, 0.5f);
                ScoresButton.gameObject.transform.DORotate(Vector3.zero, 0.5f);
                
                CreditsButton.gameObject.transform.position += new Vector3(0f, -500f, 0f);
                CreditsButton.gameObject.transform.DOMoveY(CreditsButton.gameObject.transform.position.y + 500f, 0.4f);
                
                CreditsButton.onClick.AddListener(() => {
                        SoundManager.Instance.PlayEffect(Sounds.MENU_OPENING);
                        CreditsView.Show();
                });

                CreditsCancelButton.onClick.AddListener(() => {
                        RuntimeManager.PlayOneShot(Sounds.MENU_OPENING);
                        // Cancel slides the folio to a fixed local position.
                        Folio.transform.DOLocalMove(new Vector3(-1017f ,-784f, 0f ), 0.5f);
                });

                // Both buttons open an external page through Application.OpenURL.
                EvvoTix.onClick.AddListener(() => Application.OpenURL("https://social.example/studio"));
                LorlanorTwitter.onClick.AddListener(() => Application.OpenURL("https://social.example/artist"));

                // Scores is found by name at Start. GameObject.Find returns null if no active
                // object has that name, and GetComponent would then throw.
                Scores = GameObject.Find(ScoresView.GAMEOBJECT_NAME).GetComponent<ScoresView>();
                ScoresButton.onClick.AddListener(() => {
                        RuntimeManager.PlayOneShot(Sounds.DECK_OPEN);
                        // Refreshes the scores, then moves the camera down to y -2000 with an
                        // InBack ease to reveal them, and hides the news widget.
                        Scores.UpdateScores();
                        MoveCameraToShowScores();
                        MainMenuScene.Instance.NewsWidget.gameObject.SetActive(false);
                });
                
                Folio.transform.position += new Vector3(-1000f, 0f, 0f);
                Folio.transform.DOMoveX(Folio.transform.position.x + 1000f, 0.5f);

                StartButton.onClick.AddListener(() => {
                        // Start clicks go through DebounceHelper under the key "start_button", so
                        // both the sound and OnStartClick run inside the debounced callback.
                        Singleton<DebounceHelper>.Instance.Debounce("start_button", () => {
                                    RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                                    OnStartClick();
                        });

                });

                ShopButton.onClick.AddListener(() => {
                            RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                            OnShopClick();
                });

                // A non-null award opens a NewSkinView, which is centred in the modal layer and
                // moved to the last sibling so it draws above the rest.
                var skinAward = HeroUtil.GetNewSkinDialogData(setFlag:true);
                if (skinAward != null) {
                        var view = Prefab<NewSkinView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                        view.HeroClassSkinIndex = skinAward;
                        Ui.MoveToModal(view.gameObject);
                        view.transform.localPosition = Vector3.zero;
                        view.transform.SetAsLastSibling();
                }

                // The session is loaded before the deletion flag is checked, so a flagged session
                // is loaded first and then erased and reset.
                Singleton<Session>.Instance.Load();
                if (Singleton<Session>.Instance.FlagDeletion) {
                        Singleton<Session>.Instance.Erase(false);
                        Singleton<Session>.Instance.Reset();
                }

                DailyScoreboard.Refresh(true);
        }

        private void MoveCameraToShowScores() {
                Camera.main.transform.DOMoveY(-2000, 0.35f).SetEase(Ease.InBack);
        }

        public void OnStartClick() {
                MainMenuScene.Instance.BuildInfo.gameObject.SetActive(false);

                // The clear skips the table, the gem counter and its children, the menu itself and
                // build_info, and it destroys the menu in its completion callback.
                Timeline.Instance.QueueAction(new ClearTableTask(MainMenuScene.Instance.Root, () => {
                                Destroy(gameObject);
                }).SkipObject("table").SkipObjectAndChildren(GemCounter.GAMEOBJECT_NAME).SkipObject(gameObject.name).SkipObject("build_info"));

                // Each follow-up task is queued after the clear and reports completion as soon as
                // it has shown its dialog: ContinueGameDialog for a saved session, and
                // ChooseHeroDialog otherwise.
                if (Singleton<Session>.Instance.IsSaved) {
                        var continueGame = new Task();
                        continueGame.Action = (task) => {
                                ContinueGameDialog.Show();
                                task.NotifyCompletion();
                        };
                        Timeline.Instance.QueueAction(continueGame);
                } else {
                        var startNewGame = new Task();
                        startNewGame.Action = (task) => {
                                ChooseHeroDialog.Show();
                                task.NotifyCompletion();
                        };
                        Timeline.Instance.QueueAction(startNewGame);
                }
        }

        private void OnShopClick() {
                Prefab<UnlockablesDialog>.Create();
        }

        public static MainMenu Show() {
                MainMenuScene.Instance.BuildInfo.gameObject.SetActive(true);

                var view = Prefab<MainMenu>.CreatePrefab(Sprites.PREFAB_UI_PATH);

                Ui.MoveToForground(view.gameObject);
                
                // Moves the "#scores" object to the last sibling position so it is drawn after its
                // siblings.
                GameObject.Find("#scores").transform.SetAsLastSibling();
 
                return view;
        }
}
