/*
 * Initializes the Appodeal SDK on start with an app key and an integer argument.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class AppodealInitialize : MonoBehaviour {

	// Use this for initialization
	void Start () {
		string appKey = "YOUR_APPODEAL_APP_KEY";
		Appodeal.initialize(appKey, 133);
	}	
}
