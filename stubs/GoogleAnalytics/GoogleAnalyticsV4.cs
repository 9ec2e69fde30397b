// Stand-in for the Google Analytics plugin: events are logged and do nothing else.
using UnityEngine;

public class GoogleAnalyticsV4
{
	static GoogleAnalyticsV4 instance = new GoogleAnalyticsV4 ();

	public static GoogleAnalyticsV4 getInstance () { return instance; }

	public void LogEvent (string eventCategory, string eventAction, string eventLabel, long value)
	{
		Debug.Log ("GoogleAnalytics: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}
}
