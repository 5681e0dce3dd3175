/*
 * Shows one ad after ShowAds was set to 1. Awake initializes ads when the flag is set and the
 * platform supports them. Update polls each frame until an ad is ready, then shows it and clears
 * the flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MenuAds : MonoBehaviour {

	void Awake ()
	{
			if (PlayerPrefs.GetInt("ShowAds")==1)
			{
				if (Advertisement.isSupported)
				{
					Advertisement.Initialize("YOUR_GAME_ID", false);
				}
				else
				{
					Debug.Log("Platform not supported");
				}
			}

	}

	void Update ()
	{
				if (Advertisement.IsReady()&&(PlayerPrefs.GetInt("ShowAds")==1))
				{
					ShowOptions options;
					options = new ShowOptions();
					options.resultCallback = (result) => {
						Debug.Log(result);
					};
					Advertisement.Show(null,options);
					// Clearing the flag stops Update from showing another ad.
					PlayerPrefs.SetInt("ShowAds",0);
				}
	}
}
