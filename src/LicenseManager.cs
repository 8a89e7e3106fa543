/*
 * Loads the player's feathers, cash, unlock count and license count from PlayerPrefs, shows them
 * in the UI, and sets the entry fee to 5 once licenses reach 5, otherwise 3. Buying with feathers
 * raises both counters and re-runs the unlock pass, while starting the game spends cash or briefly
 * shows a warning.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LicenseManager : MonoBehaviour {

	[HideInInspector]
	public int Feathers, Cash;
	[HideInInspector]
	public int unlocked, licenses;
	int EntryFee;
	public GameObject[] locks;
	public Button[] myButtons;
	public Text featherText, CashText, EntryFeeText;
	public GameObject notenoughcash;

	// Use this for initialization
	void Start () {
		Feathers = PlayerPrefs.GetInt ("myFeathers", 2);
		PlayerPrefs.SetInt ("myFeathers", Feathers);
		Cash = PlayerPrefs.GetInt ("myCash", 10);
		featherText.text = "" + Feathers;
		CashText.text = "" + Cash;
		unlocked = PlayerPrefs.GetInt ("myUnlocks", 1);
		licenses = PlayerPrefs.GetInt ("myLicenses", 0);
		PlayerPrefs.SetInt ("myLicenses", licenses);
		PlayerPrefs.SetInt ("myUnlocks", unlocked);
		if (licenses >= 5) {
			EntryFee = 5;
			EntryFeeText.text = "$" + EntryFee;
		} else {
			EntryFee = 3;
			EntryFeeText.text = "$" + EntryFee;
		}
		UnlockBirds (unlocked);
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	/// <summary>
	/// Opens the first l entries, so locks and myButtons need at least l elements; each earlier
	/// Button component is disabled, leaving only the newest enabled.
	/// </summary>
	void UnlockBirds (int l) {
		for (int i=0 ; i<l ; i++) {
			locks[i].SetActive(false);
			myButtons[i].interactable = true;
			if (i > 0) {
				myButtons[i-1].enabled = false;
			}
		}
	}

	public bool BuyMeaBird (int cost) {
		if (cost <= Feathers) {
			Feathers = Feathers - cost;
			featherText.text = "" + Feathers;
			PlayerPrefs.SetInt ("myFeathers", Feathers);
			// The counters stop at 12 and 11, but feathers are still spent at the cap.
			if (licenses < 12) {
				licenses++;
				PlayerPrefs.SetInt ("myLicenses", licenses);
			}
			if (unlocked < 11) {
				unlocked++;
				PlayerPrefs.SetInt ("myUnlocks", unlocked);
			}
			UnlockBirds (unlocked);
			return true;
		} else {
			return false;
		}
	}

	public void StartTheGame () {
		// With 10 cash and a fee of 3, 7 is saved before the scene loads.
		if (Cash >= EntryFee) {
			Cash -= EntryFee;
			PlayerPrefs.SetInt ("myCash", Cash);
			Application.LoadLevel ("empty 1");
		} else {
			StartCoroutine(forStartGame());
		}
	}

	/// <summary>
	/// Shows the warning for two seconds, then hides it.
	/// </summary>
	IEnumerator forStartGame () {
		notenoughcash.SetActive (true);
		yield return new WaitForSeconds(2.0f);
		notenoughcash.SetActive (false);
	}
}
