/*
 * Holds the coin total, score and chosen player in static fields, loaded from PlayerPrefs with
 * default zero and written back by Save, which also flushes them. The unlock array and build flag
 * are not stored.
 */
using UnityEngine;

public static class UserPrefs
{
	public static int totalCoins;
	public static int totalScore;
	public static int playerID;
	// Only the first player comes unlocked.
	public static bool[] playerUnlockArray = { true, false, false };
	public static bool isAmazonBuild = false;


	public static void Load ()
	{
		totalCoins = PlayerPrefs.GetInt ("totalCoins", 0);
		totalScore = PlayerPrefs.GetInt ("totalScore", 0);
		playerID = PlayerPrefs.GetInt ("playerID", 0);
	}


	public static void Save ()
	{
		PlayerPrefs.SetInt ("totalCoins", totalCoins);
		PlayerPrefs.SetInt ("totalScore", totalScore);
		PlayerPrefs.SetInt ("playerID", playerID);
		PlayerPrefs.Save ();
	}
}
