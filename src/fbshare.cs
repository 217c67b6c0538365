/*
 * Awake checks a private flag but takes no action either way.
 */
using UnityEngine;
using Facebook.MiniJSON;
using Facebook.Unity;
using UnityEngine.UI;

public class fbshare : MonoBehaviour {

	
	private bool fbpostmessage;

	
	void Awake() {
		if(fbpostmessage)
		{
		}
		}

}
