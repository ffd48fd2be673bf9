/*
 * Modal that offers two ways forward: start a new run or continue the current one. Show builds it
 * from a prefab and moves it onto the modal layer, and Start wires each button to its handler.
 * Starting new queues a task on the shared Timeline that closes this dialog and opens the hero
 * chooser. Continuing closes the dialog at once and queues a change to the game scene.
 */
using System;
using DG.Tweening;
using FMODUnity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>Controller for an in-game confirmation modal.</summary>
public class ContinueGameDialog : MonoBehaviour
{
	// ------------ PUBLIC PROPERTIES
	public Shade Shade;
	public Button StartNewButton;
	public Button ContinueButton;

	private void Start()
	{
		StartNewButton.onClick.AddListener( () =>
		{
			StartNew();
		});

		ContinueButton.onClick.AddListener( () =>
		{
			Continue();
		});
	}

#region ----------------------------------------------------------------------------- STATE CHANGES
	private void StartNew()
	{
		// Create and add the start task
		Task t = new Task();
		t.Action = ( task ) =>
		{
			RuntimeManager.PlayOneShot( Sounds.BUTTON_CLICK );
			Destroy( gameObject );
			ChooseHeroDialog.Show();
			// Completion is reported only after the hero dialog is shown, so the Timeline sees
			// this task as finished last.
			task.NotifyCompletion();
		};
		Timeline.Instance.QueueAction( t );
	}

	private void Continue()
	{
		RuntimeManager.PlayOneShot( Sounds.BUTTON_CLICK );
		Destroy( gameObject );
		Timeline.Instance.QueueAction( new NavigateToSceneTask( Scenes.GAME_SCENE ) );
	}
#endregion

#region ----------------------------------------------------------------------------- FACTORY FUNCTION
	public static ContinueGameDialog Show()
	{
		// Create the modal and put it above the current stack
		ContinueGameDialog modal = Prefab<ContinueGameDialog>.CreatePrefab( Sprites.PREFAB_UI_PATH );
		Ui.MoveToModal( modal.gameObject );
		return modal;
	}
#endregion
}
