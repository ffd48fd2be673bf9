/*
 * Fetches a news list from a server and tracks which items have been read. Refresh starts a
 * coroutine that asks for news for the current build, in a language chosen from the system
 * language. On success it stores the parsed report in PersistentData and saves it, and on failure
 * it leaves the old report in place. Items and UnreadItemsAvailable read that stored report.
 * MarkAsRead records the first item's date as the last-read time, so unread detection only ever
 * looks at the first item.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

[Serializable]
public static class Newsfeed {

	private static readonly string newsUrl = "https://scoreboard.example/news";

	[Serializable]
	public class NewsReport {
		public NewsItem[] Items;
	}

	[Serializable]
	public class NewsItem {
		public string date;
		public string Title;
		public string Body;
		public string CallToActionLink;
		public string CallToActionText;

		public DateTime Date {
			// RoundtripKind keeps the kind stated in the string, which is UTC for a trailing Z and
			// local for an offset. A malformed string throws FormatException on every read.
			get { return DateTime.Parse(date, null, System.Globalization.DateTimeStyles.RoundtripKind); }
		}
	}

	public static NewsItem[] Items {
		get {
			NewsReport news = PersistentData.Instance.News;
			if (news == null) {
				// Returns an empty array instead of null when no news is stored.
				return new NewsItem[0];
			} else {
				return news.Items;
			}
		}
	}

	public static bool UnreadItemsAvailable {
		get {
			NewsReport news = PersistentData.Instance.News;
			// True only when the first item is dated after the last-read time.
			if (news != null && news.Items.Length > 0 && PersistentData.Instance.LastReadNews < news.Items[0].Date) {
				return true;
			}
			return false;
		}
	}

	public static void MarkAsRead() {
		NewsReport news = PersistentData.Instance.News;
		if (news != null && news.Items.Length > 0) {
			PersistentData.Instance.LastReadNews = news.Items[0].Date;
			PersistentData.Instance.Save();
		}
	}

	public static void Refresh() {
		CoroutineHandler.Instance.StartCoroutine(StartRefresh());
	}

	public static System.Collections.IEnumerator StartRefresh() {
		string lang;
		// Parse Language
		if(Application.systemLanguage == SystemLanguage.ChineseSimplified) {
			lang = "zh_CN";
		} else if(Application.systemLanguage == SystemLanguage.ChineseTraditional) {
			lang = "zh_TW";
		} else {
			// Default to English.
			lang = "en";
		}

		var urlArgs = "?Build=" + Session.BuildNumber + "&lang=" + lang;

		using (var www = UnityWebRequest.Get(newsUrl + urlArgs)) {
			yield return www.SendWebRequest();
			// Errors are ignored, and the previously stored report stays in use.
			if(www.isNetworkError || www.isHttpError) {

			} else {
				PersistentData.Instance.News = JsonUtility.FromJson<NewsReport> (www.downloadHandler.text);
				PersistentData.Instance.Save();
			}
		}
	}
}
