/*
 * Drives the player selection menu, with one copy of this script on each button. Start finds the
 * coin label, the stat bar panels, the unlock button and the lock overlay by name or tag, and
 * finds or creates the shared ReferenceScript. It then calls SetStats to show the lock state of
 * the current player. BtnOnClick picks its action from the name of the object it sits on. SetStats
 * relies on the fields that Start fills in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerSelectionListener : MonoBehaviour {	
	private GameObject moreGamesLabel;
	private GameObject levelLabel;
	private GameObject coinsLabel;

	private GameObject[] lionsArray;

	private PlayerSelectionCamera moveCamera;

	private CanvasGroup unlockCG, lockCG;

	private GameObject healthBarPanel, attackBarPanel;

	private GameObject wolfPrice, wolfName, wolfDesc, unlockBtn;

	ReferenceScript references;

	private static bool isDisable = false;
	
	void Start() {
		moveCamera = Camera.main.GetComponent<PlayerSelectionCamera>();
		gameObject.GetComponent<Canvas>().worldCamera = Camera.main;
		// The unlock button starts hidden and lets clicks pass through; SetStats shows or hides it
		// again by lock state.
		if(name.Equals("btn_Unlock"))
		{
			unlockCG = gameObject.GetComponent<CanvasGroup>();
			unlockCG.alpha = 0;
			unlockCG.interactable = false;
			unlockCG.blocksRaycasts = false;
		}
		coinsLabel = GameObject.FindWithTag ("lbl_CoinsSelectionMenu");
		coinsLabel.GetComponent<Text>().text = UserPrefs.totalCoins.ToString();

		attackBarPanel = GameObject.Find ("AttackBarPanel");
		healthBarPanel = GameObject.Find ("HealthBarPanel");
		unlockBtn = GameObject.Find ("btn_Unlock");


		// get references to ui panel items
		wolfPrice = GameObject.FindWithTag ("lbl_WolfPrice");
		wolfName = GameObject.FindWithTag ("WolfName");
		wolfDesc = GameObject.FindWithTag ("lbl_WolfDescription");

		// Reuses a Referrer already in the scene, or creates one from the Resources prefab, so
		// GetSprite always has a source.
		if (GameObject.FindWithTag ("Referrer") == null) {
			GameObject goref = (GameObject)Instantiate (Resources.Load ("Referrer"));
			references = goref.GetComponent<ReferenceScript> ();
		} else {
			references = GameObject.FindWithTag ("Referrer").GetComponent<ReferenceScript> ();
		}

		// This points unlockCG at the btn_Unlock group, so every copy of this script controls that
		// same button.
		unlockCG = unlockBtn.GetComponent<CanvasGroup> ();
		lockCG = GameObject.FindWithTag ("lock_SelectionMenu").GetComponent<CanvasGroup> ();

		SetStats (UserPrefs.playerID); 
	}
	public void BtnOnClick() {
		Debug.Log (this);
		if (this.name.Equals("btn_Play")) {
            // A locked player can't be started, so the click is ignored with no sound or event.
            if (!UserPrefs.playerUnlockArray[UserPrefs.playerID])
            {
                return;
            }
            GAManager.Instance.LogDesignEvent("PlayerSelection:Play");
            // Plays the click sound, then sets the sound state back to NONE.
            GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			GameManager.Instance.ChangeState (GameManager.SoundState.NONE);
			MenuManager.Instance.SwitchNextMenu();
		}

		else if (this.name.Equals("btn_Back")) {
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			GameManager.Instance.ChangeState (GameManager.SoundState.NONE);
			MenuManager.Instance.SwitchPreviousMenu();
		}

		else if (this.name.Equals("btn_Store")) {
            GAManager.Instance.LogDesignEvent("PlayerSelection:Store");
            // Destroys the whole selection menu and frees assets it held before the game switches
            // to the store state.
            Destroy(GameObject.FindWithTag ("PlayerSelectionMenu"));
			Resources.UnloadUnusedAssets();
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
		}

		else if (this.name.Equals ("btn_Unlock")) {
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		}
	}
	private void PurchasePackage(int requiredCoins)
	{
	}

	public void SetStats(int index)
	{
		// When the player is unlocked, the unlock button and lock overlay are hidden and let
		// clicks pass through; when locked, both are shown and take clicks.
		if (UserPrefs.playerUnlockArray[index]) {
			unlockCG.alpha = 0;
			unlockCG.interactable = false;
			unlockCG.blocksRaycasts = false;

			lockCG.alpha = 0;
			lockCG.interactable = false;
			lockCG.blocksRaycasts = false;
		}
		else{
			unlockCG.alpha = 1;
			unlockCG.interactable = true;
			unlockCG.blocksRaycasts = true;

			lockCG.alpha = 1;
			lockCG.interactable = true;
			lockCG.blocksRaycasts = true;
		}
		// Sets all ten attack bars and all ten health bars to the "disable" sprite, whatever index
		// is.
		for (int i = 1; i <= 10; i++) {
			attackBarPanel.transform.Find("WolfAttackbar_" + i).GetComponent<Image> ().sprite = references.GetSprite ("disable");
		}
		for (int j = 1; j <= 10; j++) {
			healthBarPanel.transform.Find("WolfHealthbar_" + j).GetComponent<Image> ().sprite = references.GetSprite ("disable");
		}
	}
	void UpdateCoins()
	{
		this.coinsLabel.GetComponent<Text> ().text = UserPrefs.totalCoins.ToString ();
	}
}
