/*
 * Checks one visible behaviour of each game feature against a freshly loaded scene. Each test
 * drives the scene with Run's text commands and then inspects the log, object activity,
 * CanvasGroup alpha, label text or static values. Sounds are matched as "[sound] " plus a clip
 * name, because the AudioSource stub logs that string. Several tests set PlayerPrefs or Variables
 * before the first command, so the scripts see those values when they start.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test for each thing the game does, from the menus to the level.</summary>
public class JobTests : SceneTest
{
	[Fact]
	public void MenuStartShowsFirstMenuAndPlaysMenuMusic ()
	{
		// The menu music shows up in the captured output only because the stub AudioSource logs
		// the clip name.
		string output = Run ("wait 0.1");
		Assert.Contains ("[sound] menu music", output);
		Assert.True (Find ("MainMenu").activeSelf);
		Assert.False (Find ("PlayerSelectionMenu").activeSelf);
		Assert.False (Find ("LevelSelectionMenu").activeSelf);
	}

	[Fact]
	public void PlayerSelectionShowsStatsAndPlayMovesOn ()
	{
		// Coins are stored before the menu opens, so the label reads "120". No playerID is set
		// here, so Lock and btn_Unlock stay at alpha 0, unlike LockedPlayerCannotPlay, which sets
		// playerID 1.
		PlayerPrefs.SetInt ("totalCoins", 120);
		Run ("wait 0.1", "send MenuManager SwitchNextMenu");
		Assert.Equal ("120", Get<Text> ("lbl_Coins").text);
		Assert.Equal (0, Alpha ("Lock"));
		Assert.Equal (0, Alpha ("btn_Unlock"));
		// The stat bars are checked through the Sprite's name, so the sprite assigned to each bar
		// must be a named object.
		Assert.Equal ("disable", Get<Image> ("WolfAttackbar_10").sprite.name);
		Assert.Equal ("disable", Get<Image> ("WolfHealthbar_1").sprite.name);
		string output = Run ("send btn_Play BtnOnClick");
		Assert.Contains ("[sound] button click", output);
		Assert.Contains ("design event PlayerSelection:Play", output);
		Assert.True (Find ("LevelSelectionMenu").activeSelf);
		Assert.False (Find ("PlayerSelectionMenu").activeSelf);
	}

	[Fact]
	public void PlayerSelectionBackStoreAndUnlockButtons ()
	{
		Run ("send MenuManager SwitchNextMenu");
		Assert.Contains ("[sound] button click", Run ("send btn_Back BtnOnClick"));
		Assert.True (Find ("MainMenu").activeSelf);
		Run ("send MenuManager SwitchNextMenu");
		Assert.Contains ("[sound] button click", Run ("send btn_Unlock BtnOnClick"));
		string output = Run ("send btn_Store BtnOnClick");
		Assert.Contains ("design event PlayerSelection:Store", output);
		Assert.Contains ("[sound] button click", output);
		// After Store, the selection menu must be gone from the scene (Find gives null), not just
		// inactive.
		Assert.Null (Find ("PlayerSelectionMenu"));
		Assert.Equal (GameManager.GameState.STORE, GameManager.Instance.GetCurrentGameState ());
	}

	[Fact]
	public void SubMenuClickOpensSubMenuOverBackground ()
	{
		// The third word is handed to OnClick as its argument and names the menu to open.
		string output = Run ("wait 0.1", "send btn_Options OnClick OptionsMenu");
		Assert.Contains ("[sound] button click", output);
		Assert.Equal (1, Alpha ("SubMenuBackground"));
		Assert.True (Find ("OptionsMenu").activeSelf);
	}

	[Fact]
	public void ThankyouPopupShowsRewardsAndCloses ()
	{
		// The package rewards are set first, so the popup's labels read "25 Coins" and "3 Gems".
		Variables.currentPackageCoins = 25;
		Variables.currentPackageGems = 3;
		Run ("send btn_Options OnClick LevelThankyou");
		Assert.Equal ("25 Coins", Get<Text> ("lbl_CoinsReward").text);
		Assert.Equal ("3 Gems", Get<Text> ("lbl_GemsReward").text);
		Assert.Equal (1, Alpha ("SubMenuBackground"));
		Run ("send btn_Close BtnOnClick");
		Assert.Null (Find ("LevelThankyou"));
	}

	[Fact]
	public void TutorialOkayStartsNightAndResumes ()
	{
		Run ("wait 0.1");
		// A zero timeScale stands for a paused game, so the final check shows that Okay resumes it
		// at 1.
		Time.timeScale = 0;
		// setQuestPanel must come before OnClick: it gives the button the panel whose alpha is
		// later expected to be 1.
		string output = Run ("send btn_Okay setQuestPanel QuestPanel", "send btn_Okay OnClick");
		Assert.Contains ("design event Tutorial:Controls:Okay", output);
		Assert.Contains ("[sound] thunder", output);
		Assert.Equal (DayNightController.LevelPhase.Night, Get<DayNightController> ("DayNightManager").currentPhase);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Alpha ("QuestPanel"));
		Assert.Null (Find ("Tutorial"));
	}

	[Fact]
	public void CatSwaysBetween150And210 ()
	{
		Run ("wait 0.05");
		// Every 3 seconds the cat's yaw should sit within 2 degrees of 210, then 150, then 210,
		// then 150.
		foreach (float y in new[] { 210f, 150f, 210f, 150f }) {
			Run ("wait 3");
			Assert.InRange (Find ("Cat").transform.eulerAngles.y, y - 2, y + 2);
		}
	}

	[Fact]
	public void BreakingANamedObjectScoresAndShatters ()
	{
		Run ("wait 0.1");
		// A hit of 2 breaks the vase. RuleTests shows that 0.001 does not.
		Run ("hit Vase 2");
		Assert.Equal ("+ 20 Points", Get<Text> ("lbl_EventDescription").text);
		Assert.Equal (1, Alpha ("bg_Event"));
		Assert.Equal (20, UserPrefs.totalScore);
		Assert.Equal (20, PlayerPrefs.GetInt ("totalScore", 0));
		Assert.Equal ("20", Get<Text> ("lbl_PointsHUD").text);
		Assert.Null (Find ("Vase"));
		// The vase is replaced by exactly two pieces named "Vase(Clone)".
		Assert.Equal (2, Engine.Objects.FindAll (go => go.name == "Vase(Clone)").Count);
		Run ("wait 2.1");
		Assert.Equal (0, Alpha ("bg_Event"));
	}

	[Fact]
	public void PiecesScatterUpwardThenGo ()
	{
		Run ("hit Jug 2");
		GameObject piece = Find ("Jug(Clone)");
		Run ("send Jug(Clone) startScatter");
		Vector3 push = piece.GetComponent<ConstantForce> ().force;
		Assert.True (push.magnitude > 0 && push.y >= 0);
		Run ("wait 0.2");
		// The push is cleared within 0.2 s. The piece must still exist 4.9 s after scattering and
		// be destroyed by 5.2 s.
		Assert.Equal (Vector3.zero, piece.GetComponent<ConstantForce> ().force);
		Run ("wait 4.7");
		Assert.False (piece == null);
		Run ("wait 0.3");
		// Destroyed objects compare equal to null here, as in Unity, so this checks destruction
		// rather than the reference.
		Assert.True (piece == null);
	}

	[Fact]
	public void MilestoneShowsAtThresholdAndHides ()
	{
		// The preset 6 is reset to 0 at start. The banner therefore needs seven drops, not one,
		// and then stays between 3.9 and 4.1 s.
		Variables.eventBooksDropped = 6;
		Run ("wait 0.1");
		Assert.Equal (0, Variables.eventBooksDropped);
		Assert.Equal (0, Alpha ("bg_Event"));
		for (int i = 0; i < 6; i++) {
			Run ("send Manager bookDropEvent");
		}
		Assert.Equal (0, Alpha ("bg_Event"));
		Run ("send Manager bookDropEvent");
		Assert.Equal (1, Alpha ("bg_Event"));
		Assert.Contains ("SCHOLAR", Get<Text> ("lbl_EventDescription").text);
		Run ("wait 3.9");
		Assert.Equal (1, Alpha ("bg_Event"));
		Run ("wait 0.2");
		Assert.Equal (0, Alpha ("bg_Event"));
	}

	[Fact]
	public void CollectiblesStartHiddenAndSomeAreShown ()
	{
		Variables.goldCoinsCollected = 4;
		Run ("wait 0.1");
		Assert.Equal (0, Variables.goldCoinsCollected);
		CollectibleSpawnManager spawns = Get<CollectibleSpawnManager> ("CollectibleSpawnManager");
		// Shown also asserts that each item's collider and renderer agree, so this range counts
		// items that are consistently shown.
		Assert.InRange (Shown (spawns.coinsBronze) + Shown (spawns.coinsGold) + Shown (spawns.coinsPlatinum) + Shown (spawns.gems), 1, 11);
		Run ("send BronzeCoin1 hideCoin");
		Assert.False (Get<SphereCollider> ("BronzeCoin1").enabled);
		Run ("send BronzeCoin1 showCoin");
		Assert.True (Get<SphereCollider> ("BronzeCoin1").enabled);
		Assert.True (Find ("BronzeCoin1").transform.Find ("pPlane1").GetComponent<MeshRenderer> ().enabled);
		Run ("send GoldCoin3 showEffect");
		Assert.Equal (Find ("GoldCoin3").transform.position, Find ("CoinEffect(Clone)").transform.position);
	}

	[Fact]
	public void ParticlesRemoveTheirObjectOnceFinished ()
	{
		// The stub ParticleSystem stays alive for its duration from the first time it is asked,
		// with a default of 1 s. Sparks must therefore go between 0.9 and 1.1 s, and Smoke between
		// 1.1 and 2.1 s.
		Run ("wait 0.9");
		Assert.NotNull (Find ("Sparks"));
		Run ("wait 0.2");
		Assert.Null (Find ("Sparks"));
		Assert.NotNull (Find ("Smoke"));
		Run ("wait 1");
		Assert.Null (Find ("Smoke"));
	}

	[Fact]
	public void HintButtonPunchesEveryFiveSecondsAndHides ()
	{
		// The punch is a sine scaled by 1 - p, so at p = 1 the scale is exactly the original 1. A
		// second punch is expected between 2.5 and 5.2 s.
		Run ("wait 0.2");
		Assert.True (Find ("btn_Hint").transform.localScale.x > 1.5f);
		Run ("wait 2.3");
		Assert.Equal (1, Find ("btn_Hint").transform.localScale.x);
		Run ("wait 2.7");
		Assert.True (Find ("btn_Hint").transform.localScale.x > 1.5f);
		Run ("send btn_Hint HidePanel");
		Assert.Equal (0, Alpha ("btn_Hint"));
		Assert.False (Get<CanvasGroup> ("btn_Hint").interactable);
		Run ("send btn_Hint ShowPanel");
		Assert.Equal (1, Alpha ("btn_Hint"));
	}

	[Fact]
	public void MenuLightningTurnsOffByDayAndBackOnAtNight ()
	{
		Run ("wait 0.1");
		Assert.False (Find ("Lightning").activeSelf);
		// EnableNightEffect must switch the lightning back on after the daytime start turned it
		// off.
		Run ("send DayNightManager EnableNightEffect", "wait 0.1");
		Assert.True (Find ("Lightning").activeSelf);
	}

	[Fact]
	public void ThunderHoldsItsPoseAndTakesLightningPose ()
	{
		Run ("wait 1");
		Find ("Thunder").transform.position = new Vector3 (1, 1, 1);
		Run ("wait 0.1");
		// Within 0.1 s the script puts the moved Thunder back at (0, 20, 0). Within 2 s more it
		// takes the lightning pose.
		Assert.Equal (new Vector3 (0, 20, 0), Find ("Thunder").transform.position);
		Run ("wait 2");
		Assert.Equal (new Vector3 (5, 25, 5), Find ("Thunder").transform.position);
		Assert.Equal (new Vector3 (30, 60, 0), Find ("Thunder").transform.eulerAngles);
		// Splitting on the sound text gives one more piece than there are matches. So 2 means one
		// thunder sound, and 3 means two within 8.1 s.
		Assert.Equal (2, Run ("send Thunder setIsThunderActive true").Split ("[sound] thunder").Length);
		Assert.Equal (3, Run ("wait 8.1").Split ("[sound] thunder").Length);
	}

	[Fact]
	public void RainFollowsThePlayer ()
	{
		Find ("Cat").transform.position = new Vector3 (10, 0, 5);
		Run ("wait 0.1");
		// The rain sits at the cat's position plus (0, 15, 3).
		Assert.Equal (new Vector3 (10, 15, 8), Find ("Rain").transform.position);
	}

	[Fact]
	public void UIAnimationsDropInAndShakeBack ()
	{
		Run ("wait 0.1");
		Assert.True (Find ("BottomPanel").transform.position.y > 80);
		// Both tweens are still running at 0.1 s. By 1.1 s they have ended at their targets: the
		// shake's 1 - p factor brings the y scale back to exactly 1.
		Assert.NotEqual (1, Find ("Logo").transform.localScale.y);
		Run ("wait 1");
		Assert.Equal (0, Find ("BottomPanel").transform.position.y);
		Assert.Equal (new Vector3 (1, 1, 1), Find ("Logo").transform.localScale);
	}

	[Fact]
	public void LoadingScreenShowsATip ()
	{
		Run ("wait 0.1");
		Assert.Contains (Get<Text> ("lbl_Tip").text, Constants.TIPS);
	}

	[Fact]
	public void RecordingStartsOnlyOnceReadyThenStops ()
	{
		// "show" prints the button's state. A click before OnReadyForRecording starts nothing.
		// After it, the first click starts recording and the second stops it.
		Assert.Contains ("recording False, stopped False", Run ("send btn_Record recordingClicked", "show btn_Record"));
		Run ("send btn_Record OnReadyForRecording true");
		Assert.Contains ("recording True, stopped False", Run ("send btn_Record recordingClicked", "show btn_Record"));
		Assert.Contains ("recording True, stopped True", Run ("send btn_Record recordingClicked", "show btn_Record"));
	}

	[Fact]
	public void ResumeSetsTimeScaleBackToOne ()
	{
		Time.timeScale = 0;
		Run ("send Tutorial resumeGame");
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ScreenShotSavesNumberedPngs ()
	{
		string folder = Application.dataPath + "/Desktop/";
		// Old screenshots are deleted so the files checked below can only come from this run's two
		// k presses.
		foreach (string old in Directory.GetFiles (folder, "testscreen-*.png")) {
			File.Delete (old);
		}
		Run ("key k", "wait 0.1", "key k", "wait 0.1");
		byte[] png = File.ReadAllBytes (folder + "testscreen-0.png");
		// 0x89 is the first PNG signature byte. Bytes 16 to 19 hold the big-endian width, so bytes
		// 18 and 19 give 320 as 1 * 256 + 64.
		Assert.Equal (0x89, png [0]);
		Assert.Equal (Screen.width, png [18] * 256 + png [19]);
		Assert.True (File.Exists (folder + "testscreen-1.png"));
	}

	[Fact]
	public void TapStreamOpensTrackingSession ()
	{
		Assert.Contains ("[Tapstream] session opened", Run ("wait 0.1"));
	}

	[Fact]
	public void SingletonFindsSceneInstanceAndDestroysCopies ()
	{
		GameManager sceneManager = Get<GameManager> ("GameManager");
		Assert.Same (sceneManager, GameManager.Instance);
		GameObject copy = new GameObject ("copy");
		copy.AddComponent<GameManager> ();
		// Adding a second GameManager must destroy the copy's object at once, leaving the scene's
		// instance as the singleton.
		Assert.True (copy == null);
		Assert.Same (sceneManager, GameManager.Instance);
	}
}
