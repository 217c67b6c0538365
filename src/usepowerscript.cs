/*
 * Button handlers for cv: spending one stored power queues 30 seconds for timer to add next frame,
 * declining just hides cv, and the others load the videoad or fbsharescene scenes.
 */
using UnityEngine;

public class usepowerscript : MonoBehaviour {

	int power;
	public Canvas cv;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void usepower(){
		power = PlayerPrefs.GetInt ("power");
		if (power > 0) {
			power = power-1;
			PlayerPrefs.SetInt ("power", power);
			timer.addtime = 30;
		}
		cv.enabled = false;
	} // use the power


	public void dontusepower(){
		cv.enabled = false;
	} // dont use the power.


	public void watchvideo(){
		Application.LoadLevel ("videoad");
	} // watch video

	public void share(){
		Application.LoadLevel ("fbsharescene");
	} // share in facebook
}
