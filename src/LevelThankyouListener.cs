/*
 * Fills a thank-you panel's coin and gem labels from the current package and removes the panel
 * when its close button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelThankyouListener : MonoBehaviour
{
    public GameObject CoinsReward;
    public GameObject GemsReward;
	// Use this for initialization
	void Start ()
    {
        // Only the btn_Close instance does this, so any other object holding this script leaves
        // the labels alone.
        if (gameObject.name.Equals("btn_Close"))
        {
            CoinsReward = GameObject.FindWithTag("lbl_CoinsPurchaseDescription");
            GemsReward = GameObject.FindWithTag("lbl_GemsPurchaseDescription");
            CoinsReward.GetComponent<Text>().text = Variables.currentPackageCoins.ToString() + " Coins";
            GemsReward.GetComponent<Text>().text = Variables.currentPackageGems.ToString() + " Gems";
            SubMenuManager.Instance.EnableBackground();
        }
	}
	
    public void BtnOnClick()
    {
        if (this.name.Equals("btn_Close"))
        {
            Destroy(GameObject.FindWithTag("LevelThankyou"));
            Resources.UnloadUnusedAssets();
        }
    }
}
