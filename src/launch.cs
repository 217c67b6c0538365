/*
 * Startup scene. On first launch it saves the current time under "sysString" and grants 50 power.
 * It then starts the Facebook SDK, pauses game time while the SDK hides the game, and loads the
 * "level" scene after five seconds. fblogin requests public_profile read permission.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook.MiniJSON;
using Facebook.Unity;
using UnityEngine.UI;

public class launch : MonoBehaviour {
	public GameObject retrytext;
	    public string AppID = "YOUR_FACEBOOK_APP_ID";
		public string aLink = "https://play.google.com/store/apps/developer?id=Example-Games";
        public string Picture = "http://cdn.example/share.png";
        public string Name = "Four Minis Run";
        public string Caption = "Hi, Check out this new Game - Four Minis";
        public string Description = "Enjoy fun, free games! Challenge yourself. Fun and easy to use game.";
	
		private bool fbpostmessage;
	private Text fbtext;
	private bool setretry;
	private float tleft=5;

	void Start () {
	
				// GetString returns an empty string for a missing key, so this catches the first
				// run. Datemaster and Datemasterdisplay count their wait from this timestamp.
				if (PlayerPrefs.GetString ("sysString") == string.Empty) {
			PlayerPrefs.SetString ("sysString", System.DateTime.Now.ToBinary().ToString());
			PlayerPrefs.SetInt("power",50);
		}

		if (PlayerPrefs.GetString ("sysString") == null) {
			PlayerPrefs.SetString ("sysString", System.DateTime.Now.ToBinary().ToString());
			PlayerPrefs.SetInt("power",50);
		}
		FB.Init(SetInit, OnHideUnity);
	}
	
	private void SetInit()
	{
	}

	private void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			
			Time.timeScale = 0;

		}
		else
		{
			Time.timeScale = 1;

		}
	}

	public void logfb()
	{
		
	}
	public void fblogin()
	{

		List<string> perms = new List<string>();
        perms.Add("public_profile");
		FB.LogInWithReadPermissions(perms);
	}

	void Update () {
		
		// Time.deltaTime is zero while OnHideUnity holds timeScale at 0, so this five-second
		// countdown pauses too.
		tleft -= Time.deltaTime;
		if(tleft<0)
		{		
			Application.LoadLevel ("level");
		}	
	}
}
