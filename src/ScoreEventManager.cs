/*
 * Shows short banner messages on a HUD panel when the player reaches in-game milestones. Each
 * event method updates a counter or a one-shot flag in Variables. When a threshold is reached, it
 * makes the panel visible, writes rich text into the label tagged lbl_EventDescription, and
 * schedules hideEventPanel after eventPanelTime seconds. Start zeroes every counter and clears
 * every flag, so each guarded banner can appear once until Start runs again. showEventPanel
 * cancels any pending hide, and the caller's Invoke then schedules the new one.
 */
using UnityEngine;
using UnityEngine.UI;


public class ScoreEventManager : SingletonForScripts<ScoreEventManager> {
	
	/// <summary>
	/// Start fills this by tag, but showEventPanel and hideEventPanel overwrite it with the panel
	/// found under Hud/TopCenter on every call.
	/// </summary>
	public CanvasGroup eventCanvasGroup;
	
	/// <summary>
	/// Start assigns this, but the event methods write to the label through a fresh FindWithTag
	/// lookup instead of this field.
	/// </summary>
	public Text eventText;	
	
	/// <summary>
	/// Seconds a banner stays fully visible before the scheduled hide sets its alpha back to 0.
	/// </summary>
	private const float eventPanelTime = 4.0f;

	// Use this for initialization
	void Start () 
	{
		
		// load canvas group of score
		eventCanvasGroup = GameObject.FindWithTag("bg_Event").GetComponent<CanvasGroup>();
		
		eventText = GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>();	
		
		// hide score panel
		hideEventPanel();
			
		// reset all the game variables	
		Variables.eventBooksDropped = 0;
		// Counters only move toward their thresholds, so resetting them here lets each count-based
		// banner fire again.
		Variables.eventGlassesBroke = 0;
		Variables.eventBallsHit = 0;
		Variables.eventPlatesDropped = 0;
		Variables.eventVaseBroken = 0;
		Variables.eventTimesMGRSpun = 0;			
		Variables.eventTimesScareChicken = 0;
		Variables.eventTimesSteakSmelled = 0;
		
		// A flag left true would block its one-shot banner, because every flag-guarded method
		// checks for false before showing anything.
		Variables.eventInterruptDance = false;
		Variables.eventCatchRat = false;
		Variables.eventLoseRat = false;
		Variables.eventGetAwayCat = false;	
		Variables.eventHiddentCat = false;
		Variables.eventSpinMGR = false;
		Variables.eventSwing = false;
		Variables.eventLawnMower = false;
		Variables.eventDogHouseSneak = false;
		Variables.eventSandInFeet = false;
	}
	
	public void showEventPanel() {
		
		// The panel is looked up again through the Hud hierarchy instead of reusing the field, so
		// each show acts on whatever panel sits at that path now.
		eventCanvasGroup = GameObject.FindWithTag("Hud").transform.FindChild("TopCenter").FindChild("bg_Event").GetComponent<CanvasGroup>();
		eventCanvasGroup.alpha = 1;
		// A hide still pending from an earlier announcement would cut this one short.
		CancelInvoke("hideEventPanel");
	}
		
	public void HideScore() {
	    // Cancelling first leaves at most one pending hide from this path, so the panel disappears
	    // two seconds after the latest call whatever was scheduled before.
	    CancelInvoke("hideEventPanel");
	    Invoke("hideEventPanel", 2);
	}
	
	public void hideEventPanel() {
		
		
		// Uses the same lookup as showEventPanel, so a hide scheduled by Invoke affects the panel
		// present when it fires.
		eventCanvasGroup = GameObject.FindWithTag("Hud").transform.FindChild("TopCenter").FindChild("bg_Event").GetComponent<CanvasGroup>();	
		
		eventCanvasGroup.alpha = 0;
	}
	
	
	
	public void bookDropEvent() {
		
		// The guard stops counting at the threshold. Six drops leave the count at 6 with no
		// banner, the seventh makes it 7 and shows the banner, and an eighth does nothing.
		if (Variables.eventBooksDropped < 7) {
			
			Variables.eventBooksDropped = Variables.eventBooksDropped + 1;
			
			if (Variables.eventBooksDropped >= 7) {
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=yellow>!CAT</color> <color=blue>SCHOLAR!</color></size>";
				Invoke("hideEventPanel", eventPanelTime);
			}
		}
	}
	
	public void interruptDanceEvent() {
		
		// One-shot pattern: the flag is set before the banner shows, so a repeat call before Start
		// resets it shows nothing.
		if (Variables.eventInterruptDance == false) {
			Variables.eventInterruptDance = true;
			showEventPanel();
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=#ffa500ff>NEW DANCER IN THE ROOM</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
	}	
	
	public void breakGlassEvent() {
		
		// Same count-to-threshold pattern as bookDropEvent, with the banner on the sixth broken
		// glass.
		if (Variables.eventGlassesBroke < 6) {
			Variables.eventGlassesBroke = Variables.eventGlassesBroke + 1;
			
			if (Variables.eventGlassesBroke >= 6) {
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=80><color=#add8e6ff>GLASS</color></size> <size=50><color=red>BREAKER</color></size>";
				Invoke("hideEventPanel", eventPanelTime);
			}
		}
	}
	
	/// <summary>
	/// No guard here, so every call re-shows the panel and schedules another hide.
	/// </summary>
	public void ratRunEvent() {
		
		showEventPanel();
		GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=40><color=red>CATCH THE </color></size><size=70><color=yellow>RAT</color></size>";
	    Invoke("hideEventPanel", eventPanelTime);
		
	}
	
	public void catchRatEvent() {
		
		if (Variables.eventCatchRat == false) {
			Variables.eventCatchRat = true;
			
			showEventPanel();
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=40><color=#c0c0c0ff>CAT</color> <color=red>VS</color> <color=#c0c0c0ff>MOUSE</color>:</size> \n <size=80><color=#000080ff>CAT WON</color></size>";
	    	Invoke("hideEventPanel", eventPanelTime);
			
			
		}
	}
	
	public void loseRatEvent() {
		
		if (Variables.eventLoseRat == false) {
			Variables.eventLoseRat = true;
			
			showEventPanel();
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=40><color=#c0c0c0ff>CAT</color> <color=red>VS</color> <color=#c0c0c0ff>MOUSE</color>:</size> \n <size=80><color=red>MOUSE WON</color></size>";
	    	Invoke("hideEventPanel", eventPanelTime);
			
			
		}
	}
	
	public void ballHitEvent() {
		
		// Fires on the second hit. The first call only raises the count from 0 to 1.
		if (Variables.eventBallsHit < 2) {
			Variables.eventBallsHit = Variables.eventBallsHit + 1;
		
			if (Variables.eventBallsHit >= 2) {	
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=#008080ff>CAT BATTER!!</color></size>";
				Invoke("hideEventPanel", eventPanelTime);
			}
		}
	}
	
	public void ballToManEvent() {
		
		
	}
	
	public void plateDropEvent() {
		
		
		// The banner appears on the fourth plate, and later plates leave the count at 4.
		if (Variables.eventPlatesDropped < 4) {
			Variables.eventPlatesDropped = Variables.eventPlatesDropped + 1;
			
			if (Variables.eventPlatesDropped >= 4) {
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=40><color=blue>DISHES</color></size> <size=80><color=yellow>SERVED!!!</color></size>";
				Invoke("hideEventPanel", eventPanelTime);		
			}
		}	
		
	}
	
	public void vaseBreakEvent() {
		
		// The banner appears on the fifth vase, after which calls do nothing.
		if (Variables.eventVaseBroken < 5) {
			Variables.eventVaseBroken = Variables.eventVaseBroken + 1;
			
			if (Variables.eventVaseBroken >= 5) {
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=red>OOPS!!</color></size> \n <size=80><color=blue>CLUMSY CAT</color></size>";
				Invoke("hideEventPanel", eventPanelTime);			
			}
		}
		
	}
	
	
	public void getCatAwayEvent() {
		
		if (Variables.eventGetAwayCat == false) {
			Variables.eventGetAwayCat = true;
			
			showEventPanel();
			
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=yellow>SHOO CAT!!</color></size> <size=100><color=red>SHOO!!</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
	}
	
	
	public void hiddenCatEvent() {
		
		if (Variables.eventHiddentCat == false) {
			Variables.eventHiddentCat = true;
			showEventPanel();
		
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=80><color=green>!!PEEK A BOO!!</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
	}
	
	public void rotateMGREvent() {
		
		// Two separate banners share this method. The first call sets the flag and shows SPINNIN',
		// while raising the spin count to 1. Calls two and three only count, and the fourth call
		// shows SPIN FRENZY. Both banners cannot appear in the same call.
		if (Variables.eventSpinMGR == false) {
			Variables.eventSpinMGR = true;
			showEventPanel();
		
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=70><color=yellow>SPINNIN'!!!</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
		
		if (Variables.eventTimesMGRSpun < 4) {
			Variables.eventTimesMGRSpun = Variables.eventTimesMGRSpun + 1;
			
			if (Variables.eventTimesMGRSpun >= 4) {
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=70><color=yellow>SPIN</color> <color=red>FRENZY</color></size>";
				Invoke("hideEventPanel", eventPanelTime);		
			}
		}		
	}
	
	public void swingEvent() {
			
		if (Variables.eventSwing == false) {
			Variables.eventSwing = true;
			showEventPanel();
		
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=70><color=#ffa500ff>SWINGIN' CAT</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
	}
	
	public void lawnMowerEvent() {
		
		if (Variables.eventLawnMower == false) {
			Variables.eventLawnMower = true;
			showEventPanel();
		
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=70><color=green>CAT WITH GARDENER SKILLS</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
	}
	
	public void sneakDogHouseEvent() {
		
		if (Variables.eventDogHouseSneak == false) {
			Variables.eventDogHouseSneak = true;
			showEventPanel();
		
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=70><color=black>SNEAKY CAT!!!</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
	}
	
	public void scareAwayChickenEvent() {
		
		// The banner appears on the third scare, and calls after that are ignored.
		if (Variables.eventTimesScareChicken < 3) {
			Variables.eventTimesScareChicken = Variables.eventTimesScareChicken + 1;
			
			if (Variables.eventTimesScareChicken >= 3) {
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=70><color=#800000ff>HUH!!</color> <color=#ffa500ff>YOU CHICKENED OUT!!!</color></size>";
				Invoke("hideEventPanel", eventPanelTime);		
			}
		}
	}
	
	public void sandyFeetEvent() {
		
		if (Variables.eventSandInFeet == false) {
			Variables.eventSandInFeet = true;
			showEventPanel();
		
			GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=70><color=#ffa500ff>SANDY CAT</color></size>";
			Invoke("hideEventPanel", eventPanelTime);
		}
		
	}
	
	public void smellSteakEvent() {
		
		// The banner appears on the fourth smell, and the count then stays at 4.
		if (Variables.eventTimesSteakSmelled < 4) {
			Variables.eventTimesSteakSmelled = Variables.eventTimesSteakSmelled + 1;
			
			if (Variables.eventTimesSteakSmelled >= 4) {
				showEventPanel();
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=#800000ff>FINGER LICKING STEAK SMELL</color></size>";
				Invoke("hideEventPanel", eventPanelTime);		
			}
		}
	}
	
	public void teaseBoyEvent() {
	
		// This method reads totalTimesDistrubedBoy but never changes it, and Start does not reset
		// it. At 0 it shows the MOM message, at 1 it shows GO AWAY CAT, and at 2 or more nothing
		// is shown.
		if (Variables.totalTimesDistrubedBoy < 2) {
			
			showEventPanel();
			if (Variables.totalTimesDistrubedBoy == 1) {
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=blue>GO AWAY CAT!!!</color></size>";	
			}
			else {
				GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=red>MOM!! THIS CAT IS TEASING ME!!!</color></size>";	
			}
			
			Invoke("hideEventPanel", eventPanelTime);
		}
		
	}
	
	/// <summary>
	/// The race banners have no guard, so each call re-shows the panel and schedules another hide
	/// after eventPanelTime seconds.
	/// </summary>
	public void dogRaceReadyEvent() {
		
		showEventPanel();
		
		GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=60><color=blue>READY!!!</color></size>";
		Invoke("hideEventPanel", eventPanelTime);
	}
	
	/// <summary>
	/// If GO follows READY within four seconds, READY's pending hide is cancelled by
	/// showEventPanel, and only GO's hide remains.
	/// </summary>
	public void dogRaceGoEvent() {
		
		showEventPanel();
		
		GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=80><color=red>GO!!!!</color></size>";
		Invoke("hideEventPanel", eventPanelTime);
		
	}
	
	public void dogRaceWinEvent() {
		
		showEventPanel();
		
		GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=50><color=blue>YOU WON THE </color></size><size=70><color=red>RACE!!!</color></size>";
		Invoke("hideEventPanel", eventPanelTime);
	}
}
