/*
 * A message box that shows the newest message on a stack and hides itself when the stack is empty.
 * Pushing a message shows it as the new top; Dismiss pops the top and either reveals the previous
 * message or hides the box.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class InfoBox : MonoBehaviour {
        public Text InfoText;
        public static InfoBox Instance;
        public Stack<string> Messages = new Stack<string>();

        public event OnShowHandler VisibilityChanged;
        public delegate void OnShowHandler(bool isShown);
        /// <summary>
        /// Instance stays null until this object's Start has run.
        /// </summary>
        public void Start() {
            Instance = this;   
        }

        public void Show(bool shouldShow) {
            // The event fires only when visibility actually changes, and it passes the new state.
            if ((VisibilityChanged != null) && (shouldShow != this.gameObject.activeSelf)) {
                VisibilityChanged(shouldShow);
            }
            this.gameObject.SetActive(shouldShow);
        }

        public void PushMessage(string message) {
            Messages.Push(message);
            Sync();
        }

        public void PushMessage(AbilityData data) {
            this.PushMessage(data.Description);
            Sync();
        }

        private void Sync() {
            if (Messages.Count == 0) {
                this.Show(false);
            } else {
                this.Show(true);
                InfoText.text = Messages.Peek();
            }
        }

        public void Dismiss() {
            // Dismissing when the stack is already empty just re-syncs, which keeps the box
            // hidden.
            if (Messages.Count > 0) {
                Messages.Pop();
            }
            Sync();
        }
}
