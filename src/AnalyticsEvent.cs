/*
 * Each method joins a fixed prefix and its arguments with spaces, then passes the text to
 * LogEvent, which writes it to the Unity console after "AnalyticsEvent: ".
 */
using UnityEngine;

/// <summary>
/// The game's analytics events, logged.
/// </summary>
public static class AnalyticsEvent
{
	public static void LogEvent (string eventName)
	{
		Debug.Log ("AnalyticsEvent: " + eventName);
	}

	public static void LogItemClickEvent (string item)
	{
		LogEvent ("Click " + item);
	}

	public static void LogItemShowEvent (string item)
	{
		LogEvent ("Show " + item);
	}

	public static void LogUnlockGameModeSuccess (string mode, string payWay)
	{
		LogEvent ("Unlock mode " + mode + " " + payWay);
	}

	/// <summary>
	/// For example, item "Car1", label "Red" and pay way "Coin" log "AnalyticsEvent: Unlock click
	/// Car1 Red Coin"; a null argument adds nothing but keeps its space.
	/// </summary>
	public static void LogUnlockItemClickEvent (string item, string label, string payWay)
	{
		LogEvent ("Unlock click " + item + " " + label + " " + payWay);
	}

	public static void LogUnlockItemSuccessEvent (string item, string label, string payWay)
	{
		LogEvent ("Unlock success " + item + " " + label + " " + payWay);
	}
}
