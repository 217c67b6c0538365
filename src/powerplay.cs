/*
 * Shows saved power in the attached Text each frame. When the "addpower" flag is 1, it clears the
 * flag, adds five power and enables the Animator.
 */
using UnityEngine;

using UnityEngine.UI;

public class powerplay : MonoBehaviour {

	private Text tpower;
	private Animator anim;
	void Start () {

		tpower = gameObject.GetComponent<Text>();
		anim = GetComponent<Animator>();
	}
	
	void Update () {
		if (PlayerPrefs.GetInt ("addpower") == 1) {
						anim.enabled=true;
						PlayerPrefs.SetInt("addpower",0);
			           	PlayerPrefs.SetInt("power",PlayerPrefs.GetInt("power")+5);
				}

		tpower.text=PlayerPrefs.GetInt("power").ToString("0"); 
	}
}
