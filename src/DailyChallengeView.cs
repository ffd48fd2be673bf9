/*
 * Card that summarises today's daily challenge. Sync first refreshes the DailyChallengeManager,
 * then loads the hero sprite, the player's score and one icon per modifier. A click anywhere on
 * the card raises Tapped, and nothing happens if no one has subscribed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class DailyChallengeView : MonoBehaviour, IPointerClickHandler
{
	public Text DailyChallengeTitle;
	public Text Score;
	public Image HeroImage;
	public Image[] ModIcons = new Image[3];

	public delegate void OnTappedHandler();

	public event OnTappedHandler Tapped;

	public void Sync()
	{
		Singleton<DailyChallengeManager>.Instance.Refresh();

		Hero hero = HeroFactory.CreateHero( DailyChallengeUtil.GetDailyHeroClass() );

		// A nonzero AltHeroIndex is appended to the sprite name, so index 2 turns a name X into X2
		// and loads a different sprite resource.
		if ( Singleton<DailyChallengeManager>.Instance.AltHeroIndex != 0 )
		{
			hero.SpriteName = hero.SpriteName + Singleton<DailyChallengeManager>.Instance.AltHeroIndex;
		}

		this.HeroImage.sprite = Resources.Load<Sprite>( hero.SpriteName );

		this.Score.text = ( DailyChallengeUtil.GetMyScore() == -1 ) ? string.Format( Strings.SCORE_WITH_LABEL, "---" ) : string.Format(Strings.SCORE_WITH_LABEL, DailyChallengeUtil.GetMyScore() );

		for ( int i = 0; i < Singleton<DailyChallengeManager>.Instance.Mods.Length; ++i )
		{
			ModIcons[i].sprite = Resources.Load<Sprite>( Singleton<DailyChallengeManager>.Instance.Mods[i].IconName );
		}
	}

	public void OnPointerClick( PointerEventData eventData )
	{
		if ( Tapped != null )
		{
			Tapped();
		}
	}
}
