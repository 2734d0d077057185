// Stand-in for the GameAnalytics SDK (not its code): it reaches no service and logs each event.
using UnityEngine;

public static class GameAnalytics
{
	public static void NewDesignEvent (string eventName)
	{
		Debug.Log ("[GameAnalytics] design event " + eventName);
	}
}
