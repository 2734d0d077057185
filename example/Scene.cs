/*
 * Builds the whole scene from code in one call to Load, after clearing the engine. Make creates
 * each object and parks each root inactive in a list, so components added to it or its children
 * get no Awake yet. Label and Collectibles build named children with their components on top of
 * Make. Two objects go to the asset table instead of the scene. At the end every root except the
 * hidden menus is activated in creation order, and that wakes each tree at once.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's stand-in for the scene file: every scripted object with the names, tags, children,
/// components and inspector values that the scripts look up. Art is blank placeholders.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Roots in creation order; the final loop activates them in this order, which sets the order
	/// in which their components get Awake.
	/// </summary>
	static readonly List<GameObject> roots = new List<GameObject> ();

	// Roots are built inactive and woken together at the end, as a scene load does.
	static GameObject Make (string name, GameObject parent = null, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject (name) { tag = tag };
		go.transform.position = new Vector3 (x, y, z);
		if (parent == null) {
			// Deactivated before any component is added, so each AddComponent finds the root
			// inactive and defers Awake.
			go.SetActive (false);
			roots.Add (go);
		} else {
			// A child is inactive in the hierarchy through its root, so it waits too; the position
			// given is kept as set.
			go.transform.parent = parent.transform;
		}
		return go;
	}

	/// <summary>
	/// Makes a named object with one component and returns that component, for objects whose only
	/// part is a Text, Image or CanvasGroup.
	/// </summary>
	static T Label<T> (string name, GameObject parent, string tag = "Untagged") where T : Component
	{
		return Make (name, parent, tag).AddComponent<T> ();
	}

	static GameObject[] Collectibles (string kind, int count, int value, GameObject parent)
	{
		GameObject[] items = new GameObject[count];
		for (int i = 0; i < count; i++) {
			// Item i sits at x = 2i, y 1, z 20: GoldCoin1 to GoldCoin5 land at x 0, 2, 4, 6 and 8.
			items [i] = Make (kind + (i + 1), parent, "Untagged", i * 2, 1, 20);
			items [i].AddComponent<SphereCollider> ();
			// A gem carries its renderer itself, while a coin shows through two child renderers.
			// Awake is still deferred here, so the value set right after AddComponent is in place
			// when Gem's Awake reads it.
			if (kind == "Gem") {
				items [i].AddComponent<MeshRenderer> ();
				items [i].AddComponent<Gem> ().gemValue = value;
			} else {
				Make ("pCylinder1", items [i]).AddComponent<MeshRenderer> ();
				Make ("pPlane1", items [i]).AddComponent<MeshRenderer> ();
				items [i].AddComponent<Coin> ().coinValue = value;
			}
		}
		return items;
	}

	public static void Load ()
	{
		// Clearing the engine and the root list first means a second Load does not double the
		// scene.
		Engine.Clear ();
		roots.Clear ();
		// CreateDirectory does nothing when the folder already exists.
		Directory.CreateDirectory (Application.dataPath + "/Desktop");

		// Not made with Make, so it is no root and is never activated here; AddAsset takes it out
		// of the scene, leaving only the asset table to reach it.
		GameObject referrer = new GameObject ("Referrer") { tag = "Referrer" };
		// GetSprite finds these two by the names disable and enable.
		referrer.AddComponent<ReferenceScript> ().sprites = new[] { new Sprite { name = "disable" }, new Sprite { name = "enable" } };
		Engine.AddAsset ("Referrer", referrer);
		GameObject coinEffect = new GameObject ("CoinEffect");
		coinEffect.AddComponent<ParticleSystem> ();
		coinEffect.AddComponent<DestroyParticles> ();
		Engine.AddAsset ("Effects/CoinEffect", coinEffect);

		GameObject camera = Make ("Main Camera", null, "MainCamera", 0, 0, -10);
		camera.AddComponent<Camera> ();
		camera.AddComponent<PlayerSelectionCamera> ();

		// Menus, in the order the player moves through them.
		GameObject mainMenu = Make ("MainMenu");
		Make ("BottomPanel", mainMenu).AddComponent<AnimationBottom> ();
		Make ("Logo", mainMenu).AddComponent<PunchAnimation> ();
		GameObject hint = Make ("btn_Hint", mainMenu);
		hint.AddComponent<CanvasGroup> ();
		hint.AddComponent<HintBtnScript> ();
		Make ("btn_Options", mainMenu).AddComponent<OnClickHandlerScript> ();

		// Each of the four buttons gets the same three components.
		GameObject selectionMenu = Make ("PlayerSelectionMenu", null, "PlayerSelectionMenu");
		foreach (string button in new[] { "btn_Play", "btn_Back", "btn_Store", "btn_Unlock" }) {
			GameObject go = Make (button, selectionMenu);
			go.AddComponent<Canvas> ();
			go.AddComponent<CanvasGroup> ();
			go.AddComponent<PlayerSelectionListener> ();
		}
		Label<Text> ("lbl_Coins", selectionMenu, "lbl_CoinsSelectionMenu");
		Label<CanvasGroup> ("Lock", selectionMenu, "lock_SelectionMenu");
		GameObject attackBars = Make ("AttackBarPanel", selectionMenu);
		GameObject healthBars = Make ("HealthBarPanel", selectionMenu);
		// Ten attack and ten health bar images, numbered 1 to 10 in their names.
		for (int i = 1; i <= 10; i++) {
			Label<Image> ("WolfAttackbar_" + i, attackBars);
			Label<Image> ("WolfHealthbar_" + i, healthBars);
		}
		GameObject levelMenu = Make ("LevelSelectionMenu");

		GameObject optionsMenu = Make ("OptionsMenu");
		GameObject thankyou = Make ("LevelThankyou", null, "LevelThankyou");
		Make ("btn_Close", thankyou).AddComponent<LevelThankyouListener> ();
		Label<Text> ("lbl_CoinsReward", thankyou, "lbl_CoinsPurchaseDescription");
		Label<Text> ("lbl_GemsReward", thankyou, "lbl_GemsPurchaseDescription");

		// The level.
		GameObject cat = Make ("Cat", null, "Player");
		cat.transform.eulerAngles = new Vector3 (0, 180, 0);
		cat.AddComponent<SphereCollider> ().radius = 1;
		cat.AddComponent<CatRotateScript> ();
		GameObject hud = Make ("Hud", null, "Hud");
		// TopCenter is a child of Hud, and bg_Event a child of TopCenter.
		GameObject eventBanner = Make ("bg_Event", Make ("TopCenter", hud), "bg_Event");
		eventBanner.AddComponent<CanvasGroup> ();
		Label<Text> ("lbl_EventDescription", eventBanner, "lbl_EventDescription");
		Label<Text> ("lbl_PointsHUD", hud, "lbl_PointsHUD");
		Make ("Manager", null, "Manager").AddComponent<ScoreEventManager> ();
		GameObject thunder = Make ("Thunder", null, "Untagged", 0, 20, 0);
		Make ("LightningPos", null, "LightningPos", 5, 25, 5).transform.eulerAngles = new Vector3 (30, 60, 0);
		// Thunder's ThunderRotation is handed to the controller so that EnableNightEffect can
		// switch it on.
		Make ("DayNightManager", null, "DayNightManager").AddComponent<DayNightController> ().thunder = thunder.AddComponent<ThunderRotation> ();
		Make ("Rain", null, "Untagged", 0, 15, 0).AddComponent<RainPositionController> ();
		GameObject menuLightning = Make ("MenuLightning");
		menuLightning.AddComponent<MenuLightningController> ();
		Make ("Lightning", menuLightning);
		GameObject tutorial = Make ("Tutorial", null, "Tutorial");
		tutorial.AddComponent<Resume> ();
		Make ("btn_Okay", tutorial).AddComponent<CancelTutorial> ();
		CanvasGroup questPanel = Label<CanvasGroup> ("QuestPanel", null);
		questPanel.alpha = 0;
		questPanel.gameObject.AddComponent<QuestPanelCalloutController> ();
		// ScoreManager prizes the first three by name; it knows no Chair.
		string[] breakables = { "Vase", "Jug", "GlassA", "Chair" };
		for (int i = 0; i < breakables.Length; i++) {
			// Vase, Jug, GlassA and Chair sit at x 3, 6, 9 and 12, at z 10.
			GameObject go = Make (breakables [i], null, "Untagged", i * 3 + 3, 0, 10);
			go.AddComponent<SphereCollider> ();
			go.AddComponent<ConstantForce> ();
			go.AddComponent<ShatterTool> ();
			go.AddComponent<ShatterScatterScript> ();
		}
		GameObject spawns = Make ("CollectibleSpawnManager");
		CollectibleSpawnManager spawnManager = spawns.AddComponent<CollectibleSpawnManager> ();
		// 8 bronze coins worth 1, 5 gold worth 5, 4 platinum worth 10, and below 4 gems worth 1
		// each.
		spawnManager.coinsBronze = Collectibles ("BronzeCoin", 8, 1, spawns);
		spawnManager.coinsGold = Collectibles ("GoldCoin", 5, 5, spawns);
		spawnManager.coinsPlatinum = Collectibles ("PlatinumCoin", 4, 10, spawns);
		spawnManager.gems = Collectibles ("Gem", 4, 1, spawns);
		GameObject sparks = Make ("Sparks");
		sparks.AddComponent<ParticleSystem> ();
		sparks.AddComponent<DestroyParticles> ();
		GameObject smoke = Make ("SmokeParticles", Make ("Smoke"));
		smoke.AddComponent<ParticleSystem> ().duration = 2;
		smoke.AddComponent<DestroyChildParticles> ();
		GameObject loading = Make ("LoadingScreen");
		loading.AddComponent<LoadingScreen> ();
		loading.AddComponent<TipLoader> ().lbl_Tip = Label<Text> ("lbl_Tip", loading);
		Make ("btn_Record").AddComponent<RecordingScript> ();
		Make ("ScreenShot").AddComponent<ScreenShot> ();

		// Managers.
		Make ("GameManager").AddComponent<GameManager> ();
		SoundManager sound = Make ("SoundManager").AddComponent<SoundManager> ();
		// The source and every clip are set while the root is still inactive, so they are in place
		// before any Awake.
		sound.audioSource = sound.gameObject.AddComponent<AudioSource> ();
		sound.menuSound = new AudioClip { name = "menu music" };
		sound.buttonClickSound = new AudioClip { name = "button click" };
		sound.thunderSound = new AudioClip { name = "thunder" };
		sound.catSounds = new[] { new AudioClip { name = "meow" }, new AudioClip { name = "purr" } };
		// Options and the thank-you panel are not in this list, so stepping through menus never
		// turns them on or off.
		Make ("MenuManager").AddComponent<MenuManager> ().menus = new[] { mainMenu, selectionMenu, levelMenu };
		CanvasGroup background = Label<CanvasGroup> ("SubMenuBackground", Make ("SubMenuManager"));
		background.alpha = 0;
		// Hidden and ignoring clicks until EnableBackground sets all three.
		background.interactable = background.blocksRaycasts = false;
		background.transform.parent.gameObject.AddComponent<SubMenuManager> ().background = background;
		Make ("GAManager").AddComponent<GAManager> ();
		Make ("TapStreamManager").AddComponent<TapStreamManager> ();
		Make ("SwitchScene").AddComponent<SwitchScene> ();

		// Shown later: by the menu manager, or as sub menus.
		GameObject[] hidden = { selectionMenu, levelMenu, optionsMenu, thankyou };
		// Hidden roots get SetActive(false), which wakes nothing; every other root is activated
		// and woken with all its children, in creation order.
		foreach (GameObject root in roots) {
			root.SetActive (System.Array.IndexOf (hidden, root) < 0);
		}
	}
}
