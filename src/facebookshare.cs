/*
 * Holds inspector-editable share settings: app id, link, picture, name, caption and description.
 * It also holds a retry object and private flags, but Awake is empty and nothing here reads them.
 */
using UnityEngine;
using Facebook.MiniJSON;
using Facebook.Unity;
using UnityEngine.UI;

public class facebookshare : MonoBehaviour {
	    public GameObject retrytext;
        public string AppID = "YOUR_FACEBOOK_APP_ID";
		public string aLink = "https://play.google.com/store/apps/developer?id=Example-Games";
        public string Picture = "http://cdn.example/share.png";
        public string Name = "Save Candy Saga";
        public string Caption = "Hi, new addictive game, Check out this new Game - Save Candy Saga";
        public string Description = "Enjoy fun, free games! Challenge yourself. Fun and easy to use game.";
	
		private bool fbpostmessage;
	private Text fbtext;
	private bool setretry;

	void Awake() {

	}
}
