/*
 * Credits modal that fills in the tester credits, opens external pages from its link buttons and
 * destroys itself when closed. Show creates it from a prefab and moves it onto the modal layer.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class CreditsView : MonoBehaviour
{
	public Button CloseButton;

	public Button ArtistTwitter;
	public Button ProgrammerTwitter;
	public Button SoundTwitter;
	public Button PrivacyPolicy;

	public Text CreditsText;

	public GameObject AlvaraSection;

	/// <summary>
	/// Awake runs before Start, so the credits text is in place before the button listeners are
	/// wired.
	/// </summary>
	private void Awake()
	{
		CreditsText.text = Strings.CREDITS_TESTERS;
	}

	private void Start()
	{
		CloseButton.onClick.AddListener( () =>
		{
			Destroy( gameObject );
		});

		ArtistTwitter.onClick.AddListener( () =>
		{
			Application.OpenURL( "http://www.twitter.com/ExampleArtist" );
		});

		ProgrammerTwitter.onClick.AddListener( () =>
		{
			Application.OpenURL( "http://www.twitter.com/ExampleProgrammer" );
		});

		SoundTwitter.onClick.AddListener( () =>
		{
			Application.OpenURL( "https://twitter.com/ExampleSoundDesigner" );
		});

		PrivacyPolicy.onClick.AddListener( () =>
		{
			Application.OpenURL( "http://game-site.example/privacy/" );
		});

		// The section referenced by AlvaraSection is hidden every time Start runs.
		AlvaraSection.gameObject.SetActive( false );
	}

#region ----------------------------------------------------------------------------- FACTORY
		public static CreditsView Show()
		{
			// Create the modal and put it above the current stack
			CreditsView modal = Prefab<CreditsView>.CreatePrefab( Sprites.PREFAB_UI_PATH );
			Ui.MoveToModal( modal.gameObject );
			return modal;
		}
#endregion
}
