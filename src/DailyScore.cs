/*
 * A JSON-serializable record of one daily-challenge score. At construction, Path captures the
 * build, date seed and user ID. Data holds the rank, score, user name and a flag marking the local
 * player's own entry.
 */
using System;
using UnityEngine;

[Serializable]
public class DailyScore {

	public DailyPath Path;
	public DailyData Data;
	/// <summary>
	/// This field is private and has no SerializeField attribute, so JsonUtility leaves it out of
	/// the uploaded JSON.
	/// </summary>
	bool _reported;

	public DailyScore(int date) {
		this.Path = new DailyPath(date);
		this.Data = new DailyData();
	}

	public bool Reported {
		get { return _reported; }
		set { _reported = value; }
	}

	[Serializable]
	public struct DailyPath {
		public string Build;
		public int Date;
		public string UserId;

		public DailyPath(int date) {
			this.Build = Session.BuildNumber;
			this.Date = date;
			this.UserId = PersistentData.Instance.UserId;
		}
	}

	[Serializable]
	public struct DailyData {
		public int Rank;
		public int Score;
		public string UserName;
		public bool IsYou;
	}
}
