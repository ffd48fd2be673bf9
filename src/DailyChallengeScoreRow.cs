/*
 * Fills one leaderboard row from a daily score entry and uses placeholders for missing data. The
 * row is coloured yellow for the player's own entry and white for everyone else.
 */
using Clockwork;
using DG.Tweening;
using FMODUnity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DailyChallengeScoreRow : MonoBehaviour
{
	public Text Rank;
	public Text Username;
	public Text Score;

	public void Bind( DailyScore.DailyData score )
	{
		// A rank of zero or below shows as dashes: rank 0 gives "---" and rank 3 gives "3".
		this.Rank.text = ( score.Rank <= 0 ) ? "---" : score.Rank.ToString();
		this.Username.text = score.UserName;

		// An empty name falls back to the YOU label or the ANONYMOUS label, chosen by IsYou.
		if ( Username.text == string.Empty )
		{
			if ( score.IsYou )
			{
				Username.text = Strings.YOU;
			}
			else
			{
				Username.text = Strings.ANONYMOUS;
			}
		}

		this.Score.text = score.Score.ToString();

		// A score of -1 replaces the number with dashes.
		if ( score.Score == -1 )
		{
			this.Score.text = "---";
		}

		Highlight( score.IsYou );
	}

	public void Highlight( bool shouldHighlight = false )
	{
		if ( shouldHighlight )
		{
			this.Rank.color = Color.yellow;
			this.Username.color = Color.yellow;
			this.Score.color = Color.yellow;
		}
		else
		{
			this.Rank.color = Color.white;
			this.Username.color = Color.white;
			this.Score.color = Color.white;
		}
	}
}
