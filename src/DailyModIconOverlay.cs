/*
 * Strip of daily modifier icons held in a static Instance. Show brings an existing instance to the
 * front and fades it in, or creates one from the prefab, and that new object registers itself as
 * Instance in Awake. A click opens the modifier list view only if none is open. The Dismissed
 * handler clears that reference so a later click can open it again.
 */
using DG.Tweening;
using FMODUnity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class DailyModIconOverlay : MonoBehaviour, IPointerClickHandler
{
	public static DailyModIconOverlay Instance;
	private DailyChallengeModListView _infoView;

	public CanvasGroup CanvasGroup;
	public Image[] Icons = new Image[3];


	private void Awake()
	{
		Instance = this;

		Sync();
	}

	private void Start()
	{
		Sync();
	}

	public void Hide()
	{
		CanvasGroup.DOFade( 0, 0.5f );
	}

	private void Sync()
	{
		for ( int i = 0; i < Singleton<Session>.Instance.DailyMods.Length; ++i )
		{
			this.Icons[i].sprite = Resources.Load<Sprite>( Singleton<Session>.Instance.DailyMods[i].IconName );
		}
	}

	public static DailyModIconOverlay Show()
	{
		if ( Instance != null )
		{
			Instance.gameObject.transform.SetAsLastSibling();
			Instance.CanvasGroup.DOFade( 1, 0.5f );
			return Instance;
		}
		else
		{
			DailyModIconOverlay modal = Prefab<DailyModIconOverlay>.CreatePrefab( Sprites.PREFAB_UI_PATH );
			return modal;
		}

	}

	public void OnPointerClick( PointerEventData eventData )
	{
		// The debounce key is the list view's type name, which is the same key its cancel button
		// uses, so opening and cancelling share one debounce.
		Singleton<DebounceHelper>.Instance.Debounce( typeof( DailyChallengeModListView ).Name, () =>
		{
			RuntimeManager.PlayOneShot( Sounds.BUTTON_CLICK );

			if ( _infoView == null )
			{
				_infoView = DailyChallengeModListView.Create().Show();
				// Removing the handler before adding it means it is attached only once.
				_infoView.Dismissed -= _infoView_Dismissed;
				_infoView.Dismissed += _infoView_Dismissed;
			}
		});
	}

	private void _infoView_Dismissed()
	{
		_infoView.Dismissed -= _infoView_Dismissed;
		_infoView = null;
	}
}
