/*
 * Modal that lists today's daily challenge modifiers along with the player's gem total and a
 * difficulty badge. Create builds it and moves it onto the modal layer. Show then fades it in and
 * fills it, so Show must follow Create. Dismiss fades it out, raises Dismissed and only then
 * destroys the object.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DailyChallengeModListView : MonoBehaviour
{
	public Shade Shade;
	public DailyModRow[] Modifiers;
	public Text CurrentScore;
	public Button CancelButton;
	public DemonBadge DemonBadge;

	public CanvasGroup CanvasGroup;

	public static DailyChallengeModListView Create()
	{
		DailyChallengeModListView modal = Prefab<DailyChallengeModListView>.CreatePrefab( Sprites.PREFAB_UI_PATH );
		modal.gameObject.name = "#daily-mod-list";
		Ui.MoveToModal( modal.gameObject );
		return modal;
	}

	public DailyChallengeModListView Show()
	{
		CanvasGroup.alpha = 0;
		CanvasGroup.DOFade( 1, 0.3f );

		// Modifiers needs at least as many rows as the manager has mods, or this indexing throws.
		for ( int i = 0; i < Singleton<DailyChallengeManager>.Instance.Mods.Length; ++i )
		{
			Modifiers[i].Attach( Singleton<DailyChallengeManager>.Instance.Mods[i] );
		}

		CurrentScore.text = Stats.GemsEarned().ToString();

		CancelButton.onClick.AddListener( () =>
		{
			Singleton<DebounceHelper>.Instance.Debounce( GetType().Name, () =>
			{
				Dismiss();
			});
		});

		// The badge takes Difficulty + 1, so difficulty 0 shows as level 1.
		DemonBadge.SyncWithLevel( Singleton<DailyChallengeManager>.Instance.Difficulty + 1 );

		return this;
	}

	public delegate void OnDismissedHandler();
	public event OnDismissedHandler Dismissed;

	public void Dismiss()
	{
		CanvasGroup.DOFade( 0, 0.5f ).OnComplete( () =>
		{
			if ( Dismissed != null )
			{
				Dismissed();
			}
			Destroy( gameObject );
		});
	}
}
