/*
 * Local leaderboard score that implements the platform IScore interface and is stored with the
 * other saved data. Scores compare by value, so sorting puts them in ascending order.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

[Serializable]
public class Score : IScore, IComparable
{
    private string _leaderboardId;
    public string leaderboardID { get { return _leaderboardId; } set { _leaderboardId = value; } }

    private long _value;
    public long value { get { return _value; } set { _value = value; } }

    private DateTime _date;
    public DateTime date { get { return _date; } set { _date = value; } }

    private string _formattedValue;
    public string formattedValue { get { return _formattedValue; } set { _formattedValue = value; } }

    private string _userId;
    public string userID { get { return _userId; } set { _userId = value; } }

    private int _rank;
    public int rank { get { return _rank; } set { _rank = value; } }

    private HeroClass _heroClass;
    /// <summary>
    /// Not part of IScore; stores a hero class alongside the score.
    /// </summary>
    public HeroClass HeroClass { get { return _heroClass; } set { _heroClass = value; } }

    public Score(string userId, long score)
    {
        _userId = userId;
        // The other fields keep their defaults: rank 0, a null leaderboard id and
        // DateTime.MinValue as the date.
        _value = score;
    }

    public void ReportScore(Action<bool> callback)
    {
        throw new System.NotSupportedException();
    }

    public int CompareTo(object obj)
    {
        Score scoreToCompare = obj as Score;

        // Equal values return 0, so a sort keeps no set order between them; 5 compared with 9
        // returns -1.
        if (scoreToCompare.value == this.value)
        {
            return 0;
        }

        if (this.value < scoreToCompare.value)
        {
            return -1;
        }

        return 1;
    }
}
