using UnityEngine;
using UnityEngine.Advertisements;//enable the namespace 
using UnityEngine.UI;

public class forad : MonoBehaviour {

    public Text CashText;//add new text type data
    public LicenseManager lm;

    
    void Awake()//Awake is called First time app loaded
    {
        if (Advertisement.isSupported)//first see whether the advertisement service is supported or not on this specific device
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);//then initialize the advertisement service using our game ID
        }
    }

    public void ShowAd(string zone = null)//zone is name of  advertisement zone 
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhanler;//reference the AdCallbackhandler(below)

        // If no ad is ready nothing is shown and the callback never fires, so no reward is given.
        if (Advertisement.isReady(zone))//if the advertisement is ready
        {
            Advertisement.Show(zone, options);//then show it
        }
    }

    /// <summary>
    /// Only a fully watched ad pays out; skipped or failed ads only log and leave cash unchanged.
    /// </summary>
    void AdCallbackhanler(ShowResult result)//depending on the result make a Switch 
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                // Each finished ad adds 2 cash, saved under "myCash" at once so the reward
                // survives a restart, then the label is refreshed.
                lm.Cash += 2;
                PlayerPrefs.SetInt("myCash", lm.Cash);
                CashText.text = string.Empty + lm.Cash;
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
}
