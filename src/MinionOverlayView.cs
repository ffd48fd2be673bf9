/*
 * Shows the enemy minion count during battle as a fading overlay. Show brings an existing instance
 * to the front and fades it in, or creates one from a prefab. The count refreshes after each card
 * played and resets to zero when a battle ends, through BattleApp events subscribed in Awake and
 * removed in OnDestroy.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MinionOverlayView : MonoBehaviour
{
	public static MinionOverlayView Instance;

	public CanvasGroup CanvasGroup;
    public Text MinionCountText;

	void Awake()
	{
		Instance = this;

        BattleApp.Instance.CardPlayed += Instance_CardPlayed;
		BattleApp.Instance.BattleFinished += Instance_BattleFinished;
	}

	private void Instance_BattleFinished()
	{
		MinionCountText.text = "0";
	}

	private void Instance_CardPlayed()
	{
		Sync();
	}

	public void Sync()
	{
        // Outside a battle it shows 0 without reading CurrentMonster.
        MinionCountText.text = BattleApp.Instance.IsBattleGoing ? BattleApp.Instance.CurrentMonster.EnemyMinionCount.ToString() : "0";
    }


	public static MinionOverlayView Show()
	{
		Debug.Log("SHOW : " + UnityEngine.StackTraceUtility.ExtractStackTrace());

        if (Instance != null)
		{
            Instance.gameObject.transform.SetAsLastSibling();
            Instance.CanvasGroup.DOFade(1f, 0.5f);
            return Instance;
		}

		MinionOverlayView overlay = Prefab<MinionOverlayView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        overlay.Sync();
		return overlay;
	}

	public void Hide()
	{
		Debug.Log("HIDE : " + UnityEngine.StackTraceUtility.ExtractStackTrace());
        CanvasGroup.DOFade(0f, 0.5f);
	}

	private void OnDestroy()
	{
        BattleApp.Instance.CardPlayed -= Instance_CardPlayed;
		BattleApp.Instance.BattleFinished -= Instance_BattleFinished;
    }
}
