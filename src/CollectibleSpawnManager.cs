/*
 * Resets the collected counters for each collectible kind when the scene starts, then reveals a
 * random subset of the placed bronze, gold and platinum coins and gems. Each spawn method walks
 * its array in order, showing each object with even odds until that kind's cap is reached.
 */
using UnityEngine;

public class CollectibleSpawnManager : MonoBehaviour {

	public GameObject[] coinsBronze;
	public GameObject[] coinsGold;
	public GameObject[] coinsPlatinum;
	public GameObject[] gems;

	void Start () {
		UserPrefs.Load ();
		// Zeroing after Load means any counts Load left in these fields are replaced.
		Variables.bronzeCoinsCollected = 0;
		Variables.goldCoinsCollected = 0;
		Variables.platinumCoinsCollected = 0;
		Variables.gemsCollected = 0;
		spawnBronzeCoins ();
		spawnGoldCoins ();
		spawnPlatinumCoins ();
		spawnGems ();
	}

	public void spawnBronzeCoins () {
		int total = 0;
		bool[] temp = new bool[coinsBronze.Length];
		for (int i = 0; i < coinsBronze.Length; i++) {
			// The integer overload excludes 2, so each entry has a 1 in 2 chance; because the loop
			// stops at the cap of 5, later entries are shown less often.
			if (Random.Range (0, 2) == 0) {
				temp [i] = true;
				coinsBronze [i].GetComponent<Coin> ().showCoin ();
				total++;
			}
			if (total == 5) {
				break;
			}
		}
	}

	public void spawnGoldCoins () {
		int total = 0;
		bool[] temp = new bool[coinsGold.Length];
		for (int i = 0; i < coinsGold.Length; i++) {
			if (Random.Range (0, 2) == 0) {
				temp [i] = true;
				coinsGold [i].GetComponent<Coin> ().showCoin ();
				total++;
			}
			if (total == 3) {
				break;
			}
		}
	}

	public void spawnPlatinumCoins () {
		int total = 0;
		bool[] temp = new bool[coinsPlatinum.Length];
		for (int i = 0; i < coinsPlatinum.Length; i++) {
			if (Random.Range (0, 2) == 0) {
				temp [i] = true;
				coinsPlatinum [i].GetComponent<Coin> ().showCoin ();
				total++;
			}
			if (total == 2) {
				break;
			}
		}
	}

	public void spawnGems () {
		int total = 0;
		bool[] temp = new bool[gems.Length];
		for (int i = 0; i < gems.Length; i++) {
			if (Random.Range (0, 2) == 0) {
				temp [i] = true;
				gems [i].GetComponent<Gem> ().showGem ();
				total++;
			}
			if (total == 2) {
				break;
			}
		}
	}

}
