/*
 * A two-step button for using a hero power. The first press checks the cooldown and swaps in an
 * approval button; the second press uses the power and shows its cooldown. Attach links a
 * HeroPower and this view in both directions and must run before Start, which reads Data to wire
 * the buttons and load the icon. Sync shows the cooldown text only while the current cooldown is
 * not zero.
 */
using System;
using FMODUnity;
using UnityEngine;
using UnityEngine.UI;

public class HeroPowerButton : MonoBehaviour {
        public Button PowerButton;
        public Button ApprovalButton;
        public Text Cooldown;
        public Image Icon;
        public HeroPower Data;
        private bool _isApproved;

        private bool IsApproved {
                get {
                        return _isApproved;
                }
                // Exactly one of the two buttons is active at a time: the power button while
                // unapproved, and the approval button while approved.
                set {
                        _isApproved = value;
                        PowerButton.gameObject.SetActive(!_isApproved);
                        ApprovalButton.gameObject.SetActive(_isApproved);
                }
        }

        public void Unapprove() {
                if (_isApproved) {
                        IsApproved = false;
                }
        }
        private void Start() {
                // Clears any listeners wired elsewhere, so only the two handlers added below
                // respond.
                PowerButton.onClick.RemoveAllListeners();
                ApprovalButton.onClick.RemoveAllListeners();
                Sync();

                PowerButton.onClick.AddListener(() => {
                        if (Data.Cooldown.Current != 0) {
                                Ui.ShowInfo("Ability not ready!");
                                return;
                        }
                        Ui.ShowInfo(Data.Description);
                        IsApproved = !_isApproved;
                });

                ApprovalButton.onClick.AddListener(() => {
                        IsApproved = !_isApproved;

                        Data.Use();
                        Cooldown.gameObject.SetActive(true);
                        Cooldown.text = Data.Cooldown.Current.ToString();
                });
                
                // The icon path is CARD_SPRITE_PATH followed by the power's runtime class name in
                // lower case; for example, a class IceWall gives "icewall".
                Icon.sprite = Resources.Load<Sprite>(Sprites.CARD_SPRITE_PATH + Data.GetType().Name.ToLowerInvariant());
        }

        public void Sync() {
                Cooldown.text = Data.Cooldown.Current.ToString();
                if (Data.Cooldown.Current == 0) {
                        Cooldown.gameObject.SetActive(false);
                } else {
                        Cooldown.gameObject.SetActive(true);
                }
        }

        public void Attach(HeroPower power) {
                Data = power;
                power.View = this;
        }
        private void OnDestroy() {
                PowerButton.onClick.RemoveAllListeners();
                ApprovalButton.onClick.RemoveAllListeners();
        }
}
