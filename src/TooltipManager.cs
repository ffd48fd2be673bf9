/*
 * Shows at most one tooltip, either at once or after a 0.1 second delay. Show dismisses the
 * current tooltip and stores the title, message, sprite and generator in shared fields. It then
 * builds the view right away or starts StartShow, which builds it from those fields after the
 * delay if the pending flag is still set. Dismiss clears that flag, so a delayed show is cancelled
 * by the flag check and not by stopping the coroutine. While the flag is set, further Show calls
 * are ignored.
 */
using System;
using System.Collections;
using UnityEngine;


public class TooltipManager : Singleton<TooltipManager> {

	private readonly float TOOLTIP_TRIGGER_DURATION = 0.1f;

	private TooltipView _currentTooltip;

	public TooltipView CurrentTooltip { get { return _currentTooltip; } }

	private bool _isPreparingToShow = false;

	private string _sprite;
	private string _title;
	private string _message;

	private Func<string, string, string, TooltipView> _currentGenerator;

	private bool ShouldShow(string title, string message) {
		if (_isPreparingToShow) {
			return false;
		}
		// A tooltip that already shows the same title and message is left as it is rather than
		// rebuilt.
		if (_currentTooltip != null && string.Equals(title, _title) && string.Equals(message, _message)) {
			return false;
		}
		return true;
	}

	public void UpdateTooltip(string title, string message) {
		// This edits the view's text in place but leaves the stored title and message unchanged,
		// so ShouldShow still compares against the original text.
		if (_currentTooltip != null) {
			_currentTooltip.Title.text = title;
			_currentTooltip.Info.text = message;
		}
	}

	public void Show(AbilityData data) {
        // The generator ignores its arguments and builds the view from the ability data.
        Show(data.Title, data.Description, false, (a, b, c) => TooltipView.ShowAbility(data));
	}

    public void TimedShow(string title, string message, float duration)
    {
        Show(title, message, true);
        // The timer is not tied to this tooltip: when the duration ends it dismisses whichever
        // tooltip is current.
        CoroutineHandler.Instance.StartCoroutine(DismissAfterTime(duration));
    }

    private IEnumerator DismissAfterTime(float duration) {
		yield return new WaitForSeconds(duration);

		Dismiss();
	}

	public void Show(
			string title,
			string message,
			bool immediately = false,
			Func<string, string, string, TooltipView> tooltipGenerator = null,
            string sprite = null) {

		Debug.Log("calling show dialog");
		if (!ShouldShow(title, message)) {
			return;
		}
		Dismiss();

		if (tooltipGenerator == null) {
			// The default generator ignores its arguments, including the sprite parameter, and
			// always uses the quest encounter sprite with the given title and message.
			tooltipGenerator = (mySprite, myTitle, myInfo) => TooltipView.ShowSimple(Sprites.ENCOUNTER_QUEST, title, message);
		}

		_title = title;
		_message = message;
		_sprite = sprite;
		_currentGenerator = tooltipGenerator;

		// On the immediate path nothing clears this flag until Dismiss runs, so Show calls are
		// ignored until then.
		_isPreparingToShow = true;

        if (immediately) {
			Debug.Log("show tooltip immediately");
			// The immediate path passes the quest sprite, while the delayed path passes the stored
			// sprite argument.
			_currentTooltip = tooltipGenerator(Sprites.ENCOUNTER_QUEST, title, message);
		} else {
			Debug.Log("show tooltip immediately");
			CoroutineHandler.Instance.StartCoroutine(StartShow());
		}

	}

    private IEnumerator StartShow() {
		yield return new WaitForSeconds(TOOLTIP_TRIGGER_DURATION);

		Debug.Log("checking if should show dialog");
		if (_isPreparingToShow) {
			_currentTooltip = _currentGenerator(_sprite, _title, _message);
			_isPreparingToShow = false;
			Debug.Log("showing tooltip");
		}
	}

    public void Dismiss()
    {
		MonoBehaviour.print("attempting to dismiss");
		_isPreparingToShow = false;
		CoroutineHandler.Instance.StopCoroutine(StartShow());
		if (_currentTooltip != null) {
			Debug.Log("dismissing existing tooltip");
			_currentTooltip.Dismiss();
			_currentTooltip = null;
		}
	}
}
