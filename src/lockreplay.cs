/*
 * Each frame, shows the panel, lock, power image and time text when saved power is exactly zero.
 * It hides them for any other value.
 */
using UnityEngine;

public class lockreplay : MonoBehaviour {

	public GameObject replay;
	public GameObject glockreplay;
	public GameObject gpowerimg;
	public GameObject gtimetext;
	public GameObject pnl;
	
	private int power;


	void start () {
	
	}
	
	void Update () {
		power=PlayerPrefs.GetInt("power");
		if(power==0)
		{
			pnl.SetActive(true);
			glockreplay.SetActive(true);
			gpowerimg.SetActive(true);
			gtimetext.SetActive(true);
		}
		else
		{
			pnl.SetActive(false);
			glockreplay.SetActive(false);
			gpowerimg.SetActive(false);
			gtimetext.SetActive(false);
			
		}



	}
}
