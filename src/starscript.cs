/*
 * Swaps this UI Image's sprite to starblue once tcounter, two seconds by default, has counted down
 * past zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class starscript : MonoBehaviour {
	float tleft;
	public float tcounter = 2;
	public Sprite starblue;

	// Use this for initialization
	void Start () {
		tleft = PlayerPrefs.GetFloat ("timeleft");
	}

	void Update () {
		tcounter -= Time.deltaTime;
		if (tcounter < 0) {
			gameObject.GetComponent<Image> ().sprite = starblue;
		}
	} // Update
}
