/*
 * Checks the branches behind scoring and menus: the full prize table, hits that must score
 * nothing, where a tap counts, the locked player, milestones that fire once or every time, spawn
 * caps across seeds, the two singleton kinds, and thunder after deactivation.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the menus, the scoring and the level rest on.</summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void EachNamedObjectHasItsPrize ()
	{
		Run ("wait 0.1");
		string[] names = { "Botella", "bottiglia", "Bottle", "WineBottle", "BowlA", "DinnerBowl", "GlassA", "GlassB", "Jug", "Vase", "VasoA", "VasoB", "VasoC", "Rat" };
		// Prizes pair with names by index. Their sum, 20 + 50 + 10 + 30 + 30 + 100 + 5 + 5 + 100 +
		// 20 + 40 + 500 + 30 + 100, is 1040, which the HUD must show.
		int[] prizes = { 20, 50, 10, 30, 30, 100, 5, 5, 100, 20, 40, 500, 30, 100 };
		for (int i = 0; i < names.Length; i++) {
			ScoreManager.AddScore (new GameObject (names [i]));
			Assert.Equal ("+ " + prizes [i] + " Points", Get<Text> ("lbl_EventDescription").text);
		}
		Assert.Equal ("1040", Get<Text> ("lbl_PointsHUD").text);
	}

	[Fact]
	public void UnknownNamesOtherTagsAndSoftHitsScoreNothing ()
	{
		Run ("wait 0.1", "hit Chair 2");
		Assert.Null (Get<Text> ("lbl_EventDescription").text);
		Run ("hit Vase 0.001");
		Assert.NotNull (Find ("Vase"));
		Collider chair = Find ("Chair(Clone)").GetComponent<Collider> ();
		// A hand-built collision at speed 2, the speed that breaks the vase in JobTests, must
		// still leave it whole. Speed alone does not decide the break.
		Find ("Vase").SendMessage ("OnCollisionEnter", new Collision {
			gameObject = chair.gameObject, collider = chair, relativeVelocity = new Vector3 (0, 0, 2),
			contacts = new[] { new ContactPoint { otherCollider = chair } }
		});
		Assert.NotNull (Find ("Vase"));
		Assert.Equal (0, UserPrefs.totalScore);
		Assert.Equal (0, Alpha ("bg_Event"));
	}

	[Fact]
	public void ClickMeowsOnlyOnTheCat ()
	{
		Assert.Contains ("[sound] meow", Run ("wait 0.1", "tap 0 0"));
		// The stub ray runs straight along +z from the tapped point and meets only sphere
		// colliders within their radius. Taps 3 or more units aside therefore miss the cat.
		Assert.DoesNotContain ("[sound]", Run ("tap 50 50"));
		Assert.DoesNotContain ("[sound]", Run ("tap 3 0"));
	}

	[Fact]
	public void LockedPlayerCannotPlay ()
	{
		PlayerPrefs.SetInt ("playerID", 1);
		Run ("wait 0.1", "send MenuManager SwitchNextMenu");
		Assert.Equal (1, Alpha ("Lock"));
		Assert.Equal (1, Alpha ("btn_Unlock"));
		string output = Run ("send btn_Play BtnOnClick");
		Assert.DoesNotContain ("[sound]", output);
		Assert.DoesNotContain ("design event", output);
		Assert.True (Find ("PlayerSelectionMenu").activeSelf);
	}

	[Fact]
	public void CappedMilestoneFiresOnceAndFlagsOnceButUnguardedEveryTime ()
	{
		Run ("wait 0.1");
		// Five glass breaks show nothing and the sixth shows the banner. After it hides, glass and
		// then the rat fire at most once each, while dogRaceGoEvent shows again every time.
		for (int i = 0; i < 5; i++) {
			Run ("send Manager breakGlassEvent");
		}
		Assert.Equal (0, Alpha ("bg_Event"));
		Run ("send Manager breakGlassEvent");
		Assert.Equal (1, Alpha ("bg_Event"));
		Run ("wait 4.1", "send Manager breakGlassEvent", "send Manager catchRatEvent");
		Assert.Contains ("CAT WON", Get<Text> ("lbl_EventDescription").text);
		Run ("wait 4.1", "send Manager catchRatEvent", "send Manager breakGlassEvent");
		Assert.Equal (0, Alpha ("bg_Event"));
		Run ("send Manager dogRaceGoEvent", "wait 4.1", "send Manager dogRaceGoEvent");
		Assert.Equal (1, Alpha ("bg_Event"));
	}

	[Fact]
	public void SpawnCapsBoundWhatIsShown ()
	{
		// For each kind, the most items shown over seeds 1 to 20 must equal its cap. The seed is
		// set after Scene.Load and before the first wait, so it governs the spawn choices.
		int[] most = new int[4];
		for (int seed = 1; seed <= 20; seed++) {
			Scene.Load ();
			Random.InitState (seed);
			Run ("wait 0.1");
			CollectibleSpawnManager spawns = Get<CollectibleSpawnManager> ("CollectibleSpawnManager");
			int[] shown = { Shown (spawns.coinsBronze), Shown (spawns.coinsGold), Shown (spawns.coinsPlatinum), Shown (spawns.gems) };
			for (int i = 0; i < 4; i++) {
				most [i] = System.Math.Max (most [i], shown [i]);
			}
		}
		Assert.Equal (new[] { 5, 3, 2, 2 }, most);
	}

	[Fact]
	public void SingletonFallbackIsHiddenAndScriptSingletonKeepsCopies ()
	{
		Object.Destroy (Find ("GAManager"));
		// With the scene's GAManager destroyed, Instance makes a hidden, unsaved one and then
		// keeps returning it.
		GAManager made = GAManager.Instance;
		Assert.False (made == null);
		Assert.Equal (HideFlags.HideAndDontSave, made.gameObject.hideFlags);
		Assert.Same (made, GAManager.Instance);
		ScoreEventManager first = ScoreEventManager.Instance;
		GameObject copy = new GameObject ("copy");
		copy.AddComponent<ScoreEventManager> ();
		// Unlike GameManager, a second ScoreEventManager is left alive, while Instance still
		// returns the first.
		Assert.False (copy == null);
		Assert.Same (first, ScoreEventManager.Instance);
	}

	[Fact]
	public void ThunderStopsWhenDeactivatedButKeepsTakingTheLightningPose ()
	{
		Run ("wait 0.1", "send Thunder setIsThunderActive true", "send Thunder setIsThunderActive false");
		// After being turned off, Thunder plays no thunder for 8.1 s but still moves to the
		// lightning pose.
		Assert.DoesNotContain ("thunder", Run ("wait 8.1"));
		Assert.Equal (new Vector3 (5, 25, 5), Find ("Thunder").transform.position);
	}
}
