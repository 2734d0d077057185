/*
 * Awards points for a scored object by matching its exact name against a fixed prize table. On a
 * match, it shows "+ N Points" with a fully visible event background, asks the ScoreEventManager
 * on the "Manager"-tagged object to hide it, adds the prize to UserPrefs.totalScore, saves, and
 * refreshes the HUD total. Unmatched names change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour 
{
	
	public static void AddScore(GameObject obj)
	{
		// This lookup runs before any name check, so a missing "Manager" tag throws even for
		// unscored objects.
		ScoreEventManager scoreEventManager = GameObject.FindWithTag ("Manager").GetComponent<ScoreEventManager> ();
		int prize = 0;
		bool hasPrize = false;

		// The comparison is exact and case-sensitive, so an instantiated "Bottle(Clone)" scores
		// nothing.
		if (obj.name.Equals ("Botella"))
		{
			prize = 20;
			hasPrize = true;
		} 
		else 
			if (obj.name.Equals ("bottiglia"))
			{
				prize = 50;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("Bottle"))
			{
				prize = 10;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("WineBottle"))
			{
				prize = 30;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("BowlA"))
			{
				prize = 30;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("DinnerBowl"))
			{
				prize = 100;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("GlassA"))
			{
				prize = 5;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("GlassB"))
			{
				prize = 5;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("Jug"))
			{
				prize = 100;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("Vase"))
			{
				prize = 20;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("VasoA"))
			{
				prize = 40;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("VasoB"))
			{
				prize = 500;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("VasoC"))
			{
				prize = 30;
				hasPrize = true;
			}
			else
			if (obj.name.Equals ("Rat"))
			{
				prize = 100;
				hasPrize = true;
			}
		
		// For example, "Jug" gives 100, so a total of 250 becomes 350.
		if (hasPrize == true) 
		{
			hasPrize = false;
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "+ "+prize+" Points";
			GameObject.FindWithTag("bg_Event").GetComponent<CanvasGroup>().alpha = 1;
			scoreEventManager.HideScore();
			UserPrefs.totalScore+=prize;
			UserPrefs.Save();
			GameObject.FindWithTag("lbl_PointsHUD").GetComponent<Text>().text = UserPrefs.totalScore.ToString();
		}
	}
	
}
