/*
 * Counts a 50-second level timer down on a Text label, saving the remainder to the timeleft
 * preference each frame and adding any pending addtime once. At zero it loads failscene.
 */
using UnityEngine;
using UnityEngine.UI;
public class timer : MonoBehaviour {

	Text timertext;
	float tleft =50f;
	float aleft = 1.5f;
	bool cvshown;
	public Canvas cv;
	public static bool setfailscene;
	public static float addtime;

	public AudioClip ac;

	public static int passnumber = 0;

	// Use this for initialization
	void Start () {
		timertext = gameObject.GetComponent<Text> ();
		passnumber = 0;
	} //start
	
	// Update is called once per frame
	void Update () {

		tleft = tleft - Time.deltaTime;

		if (addtime > 0f) {
			tleft = tleft + addtime;
			addtime = 0f;
		}
		PlayerPrefs.SetFloat ("timeleft", tleft);
		timertext.text = "00:" + tleft.ToString ("0");
		// Under 15 seconds the label turns red, a clip plays every 1.5 seconds and cv is shown once,
		// so a player who hides it is not shown it again until the timer has been back above 15.
		if (tleft < 15f) {
			timertext.color = Color.red;
			aleft = aleft - Time.deltaTime;

			if (aleft < 0f) {
				AudioSource.PlayClipAtPoint (ac, transform.position);
				aleft = 1.5f;
			}

			if (!cvshown) {
				cv.enabled = true;
				cvshown = true;
			}

		} // if

		if (tleft > 15f) {
			timertext.color = Color.black;
			cvshown = false;
		} // if


		if (tleft <= 0f) {
			Application.LoadLevel ("failscene");
		} // if 
	} // update
}
