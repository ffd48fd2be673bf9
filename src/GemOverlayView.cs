/*
 * Shows the player's gem count on a fading overlay that is kept as a single static Instance, and
 * keeps the label in step with PersistentData. Awake registers for DataReady, or runs that handler
 * at once if the data is already loaded, and the handler subscribes to GemsUpdated so that each
 * change re-runs Sync. Show either brings the existing instance to the front and fades it in, or
 * creates one from the prefab with an optional fixed value to display first. Holding a pointer on
 * the overlay for eight seconds plays a sound, and from then on it adds 20 gems every frame until
 * the pointer is released.
 */
using DG.Tweening;
using Fabric.Crashlytics;
using FMODUnity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GemOverlayView : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
        public static GemOverlayView Instance;
        private readonly float DEBUG_DURATION = 8f;
        private float _elapsedDebugTime;
        private bool _isHoldingDown;
        private bool _isDebugEnabled;
        public Text GemCount;
        public CanvasGroup CanvasGroup;
        public int StartingShowValue;
        private void Awake() {
                // Instance must be set before Sync runs, because Sync reads Instance.GemCount.
                Instance = this;
                if (!Singleton<PersistentData>.Instance.IsDataReady) {
                        Singleton<PersistentData>.Instance.DataReady += Instance_DataReady;
                } else {
                        Instance_DataReady();
                }
                Sync();
        }

        private void Instance_DataReady() {
                Sync();
                Singleton<PersistentData>.Instance.GemsUpdated += Instance_GemsUpdated;
        }

        private void Start() {
                CanvasGroup = gameObject.GetComponent<CanvasGroup>();
                Sync();
        }

        public void Hide() {
                Debug.Log("HIDE : " + StackTraceUtility.ExtractStackTrace());
                CanvasGroup.DOFade(0f, 0.5f);
        }

        private void Update() {
                if (_isHoldingDown) {
                        _elapsedDebugTime += Time.deltaTime;
                        if (_isDebugEnabled) {
                                // After the unlock this runs every frame while the pointer is
                                // held, so the rate of gain follows the frame rate.
                                Singleton<PersistentData>.Instance.UpdateGems(20);
                        } else if (_elapsedDebugTime >= DEBUG_DURATION) {
                                RuntimeManager.PlayOneShot(Sounds.BATTLE_VICTORY);
                                _isDebugEnabled = true;
                        }
                }
        }

        private void Sync() {
                // Any value other than -1 is shown once and then cleared, so the next sync shows
                // the real count. Show sets this value on a new view, and the Sync in Start uses
                // it up.
                Instance.GemCount.text = StartingShowValue == -1 ? Singleton<PersistentData>.Instance.Gems.ToString() : StartingShowValue.ToString();
                StartingShowValue = -1;
        }

        private void Instance_GemsUpdated() {
                Sync();
        }

        public static GemOverlayView Show(int gemValue = -1) {
                Debug.Log("SHOW : " + StackTraceUtility.ExtractStackTrace());
                if (Instance != null) {
                        Instance.gameObject.transform.SetAsLastSibling();
                        Instance.CanvasGroup.DOFade(1f, 0.5f);
                        return Instance;
                }

                GemOverlayView view = Prefab<GemOverlayView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                view.StartingShowValue = gemValue;
                if (gemValue == -1) {
                        view.GemCount.text = Singleton<PersistentData>.Instance.Gems.ToString();
                } else {
                        view.GemCount.text = gemValue.ToString();
                }

                return view;
        }

        public void OnDestroy() {
                // Removing a handler that was never added does nothing, so both can be removed
                // whichever path Awake took.
                Singleton<PersistentData>.Instance.DataReady -= Instance_DataReady;
                Singleton<PersistentData>.Instance.GemsUpdated -= Instance_GemsUpdated;
        }

        public void OnPointerDown(PointerEventData eventData) {
                _isHoldingDown = true;
        }

        public void OnPointerUp(PointerEventData eventData) {
                _isHoldingDown = false;
                _isDebugEnabled = false;
                _elapsedDebugTime = 0f;
        }
}
