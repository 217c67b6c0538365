/*
 * With adv set to "u", initializes Unity Ads, waits frame by frame until the zone's ad is ready,
 * then shows it. A finished view adds rewardQty to the power preference and loads the level scene.
 * Skipped or failed views are only logged, and the default "c" shows nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class videoscenescript : MonoBehaviour {
	public string zoneId;
	public int rewardQty = 5;
	private string appid = "YOUR_UNITY_ADS_GAME_ID";
	private static Dictionary<string, int> h;
	public string adv = "c";

	void Start(){
		switch (adv) {
		case "c":
			break;

		case "u":
			Advertisement.Initialize (appid, true);
			StartCoroutine (PrepareAd ());
			break;
		} // switch

	}


	IEnumerator PrepareAd(){
		if (string.Equals (zoneId, string.Empty))
			zoneId = null;
		// Yielding null resumes the coroutine next frame, so this polls once per frame with no
		// timeout.
		while (!Advertisement.IsReady(zoneId)) {
			yield return null; // skip a frame.
		} // while




		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;
		Advertisement.Show (zoneId, options);
	} // PrepareAd



	void HandleShowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded " + rewardQty + " credits.");
			/* reward here*/

			PlayerPrefs.SetInt ("power", PlayerPrefs.GetInt ("power") + rewardQty);
			Application.LoadLevel ("level");

			break;
		case ShowResult.Skipped:
			Debug.LogWarning("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError("Video failed to show.");
			break;
		} // switch case
	} // HandleShowResult
} // class videoscenescript
