/*
 * Counts down a one-minute wait from the time saved under "sysString" and shows it in the attached
 * Text. When the minute is up or the calendar date has moved on, it saves the current time and
 * adds one power.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Datemaster : MonoBehaviour {

	private DateTime currentDate;
	private DateTime oldDate;
	private Text txt;
	private string t;
	
	void Start () {
		txt = gameObject.GetComponent<Text>();	
		currentDate = System.DateTime.Now;
	}

	
	void Update () {
		
		currentDate = System.DateTime.Now;
		
		long temp = Convert.ToInt64(PlayerPrefs.GetString ("sysString",DateTime.Now.ToBinary().ToString() ));
		DateTime oldDate = DateTime.FromBinary(temp);
		TimeSpan diff = currentDate.Subtract (oldDate);
		
		// Days in the difference are not counted. After 20 seconds, sec is 60 - 20 = 40, which
		// shows as "in 00:40".
		float sec = (1*60) - (diff.Hours*60*60 + diff.Minutes*60 + diff.Seconds);
		bool newdate=false;
		
		if(currentDate.Day > oldDate.Day || currentDate.Month >oldDate.Month || currentDate.Year > oldDate.Year)
		{
			newdate=true;
		}
		
		// t is not set in this branch, so the text keeps its previous countdown.
		if (sec < 0 || newdate) {
			PlayerPrefs.SetString ("sysString", DateTime.Now.ToBinary().ToString());
			PlayerPrefs.SetInt("power",PlayerPrefs.GetInt("power")+1);
			newdate=false;
		}
		else
		{
			t = "in "+Mathf.Floor(sec/60).ToString("00")+":"+(sec%60).ToString("00");
		}
		
		
		txt.text = t;
	}



	void OnApplicationQuit()
	{
	}



}
