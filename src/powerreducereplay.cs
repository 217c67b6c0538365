/*
 * On Awake takes one from the saved power, never going below zero.
 */
using UnityEngine;

public class powerreducereplay : MonoBehaviour {
	void Awake()
	{
		int powernow =PlayerPrefs.GetInt("power");
		if (powernow > 0) {
			PlayerPrefs.SetInt ("power", PlayerPrefs.GetInt ("power") - 1);
		}
	}
	
	void Update () {
	}
}
