/*
 * Shows the same one-minute wait from "sysString" as a no-power message in the attached Text. It
 * changes no saved value, so once the minute has passed the text keeps its last value.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Datemasterdisplay : MonoBehaviour {

	private DateTime currentDate;
	private DateTime oldDate;
	private Text txt;
	private string t;
	
	void Start () {
		txt = gameObject.GetComponent<Text>();	

	}
	
	
	void Update () {
		
		currentDate = System.DateTime.Now;
		
		// If "sysString" is unset, the default is now, so the wait shown is a full minute.
		long temp = Convert.ToInt64(PlayerPrefs.GetString ("sysString",DateTime.Now.ToBinary().ToString()));
		DateTime oldDate = DateTime.FromBinary(temp);
		TimeSpan diff = currentDate.Subtract (oldDate);
		
		float sec = (1*60) - (diff.Hours*60*60 + diff.Minutes*60 + diff.Seconds);
		
		if (sec < 0) {
			string poweroventime=PlayerPrefs.GetString ("sysString", DateTime.Now.ToBinary().ToString());
		}
		else
		{
			// Floor of sec/60 gives the minutes and sec%60 the seconds, so sec 60 shows 01:00 and
			// 45 shows 00:45.
			t = "0, No Power left, wait "+Mathf.Floor(sec/60).ToString("00")+":"+(sec%60).ToString("00");
		}
		
		
		txt.text = t;
	}
	
	void OnApplicationQuit()
	{
	}
}
