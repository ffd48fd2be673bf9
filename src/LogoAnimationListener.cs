/*
 * Plays the logo sound when started and logs the name of every Spine event raised by the
 * SkeletonGraphic animation on the same object.
 */
using FMODUnity;
using Spine;
using Spine.Unity;
using UnityEngine;

public class LogoAnimationListener : MonoBehaviour {
        [SpineEvent(dataField: "", fallbackToTextField: true)]
        public string EventName;

        private void Start() {
                var skeletonAnim = gameObject.GetComponent<SkeletonGraphic>();
                // This needs a SkeletonGraphic on the object; without one, GetComponent returns
                // null.
                skeletonAnim.AnimationState.Event += AnimationState_Event;
                
                RuntimeManager.PlayOneShot(Sounds.ZENRATIA_LOGO);
        }

        private void AnimationState_Event(TrackEntry trackEntry, global::Spine.Event e) {
                Debug.Log(e.data.Name);
        }

        private void Update() {

        }
}
