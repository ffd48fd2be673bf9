/*
 * Shows an ability card at small scale underneath a lock icon. The locked state is read from
 * whether the lock icon is active, and Unlock hides that icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockedAbility : MonoBehaviour {
        public Image LockIcon;
        public AbilityCard AbilityIcon;
        public AbilityData Data;
        public int RotationSkewDirection = 1;

        public event OnAbilityIconReadyHandler AbilityReady;

        public delegate void OnAbilityIconReadyHandler(AbilityCard card);

        public bool IsLocked {
                get {
                        return LockIcon.IsActive();
                }
        }

        private void Start() {
                AbilityIcon = Ui.ShowAbilityView(Data);
                AbilityIcon.Parent(gameObject);
                // Making the card the first sibling draws it beneath the lock icon.
                AbilityIcon.transform.SetAsFirstSibling();
                AbilityIcon.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
                AbilityIcon.gameObject.transform.localPosition = Vector3.zero;
                AbilityIcon.UseSimpleView();
                // The integer form of Random.Range excludes its upper bound, so the tilt is
                // between 2 and 11 degrees, and it is mirrored when RotationSkewDirection is -1.
                AbilityIcon.gameObject.transform.rotation = Quaternion.Euler(0f, 0f, Random.Range(2, 12) * RotationSkewDirection);

                // Subscribers must attach before Start runs in order to receive the ready card.
                if (AbilityReady != null) {
                        AbilityReady(AbilityIcon);
                }
        }

        public void Unlock(bool silently = false) {
                LockIcon.gameObject.SetActive(false);
        }
}
