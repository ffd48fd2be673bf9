/*
 * Shows one leaderboard row: Create instantiates it and binds a Score, filling in rank, value, a
 * hero portrait and the player's cached profile name.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class ScoreRowView : MonoBehaviour
{
	public Image Portrait;
	public Text Rank;
	public Text Username;
	public Text Score;
	private Score _score;

	public static ScoreRowView Create(Score score)
	{
		var view = Prefab<ScoreRowView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
		view.Bind(score);
		return view;
	}

	public void Bind(Score score)
	{
		_score = score;

		IUserProfile userProfile = Singleton<UserProfileCache>.Instance.GetProfile(score.userID);

		// Without a cached profile, the name of the score's hero class is shown instead.
		if (userProfile == null)
		{
			Username.text = HeroFactory.CreateHero(score.HeroClass).Name;
		}
		else
		{
			Username.text = userProfile.userName;
		}

		Score.text = score.value.ToString();
		Rank.text = score.rank.ToString();
		// The portrait always comes from the hero class, even when a profile exists.
		Portrait.sprite = ResourceCache.Instance.GetSprite(HeroFactory.CreateHero(score.HeroClass).SpriteName);
    }
}
