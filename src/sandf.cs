/*
 * Button handlers for the end screens. retry and nextlevel both load "l" plus the saved
 * levelplaying, which masterscript has already advanced after a pass.
 */
using UnityEngine;

public class sandf : MonoBehaviour {
	string stlvl;
	int istlvl;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void retry()
	{
		stlvl="l"+PlayerPrefs.GetInt("levelplaying").ToString();
		Application.LoadLevel(stlvl);
	}
	public void nextlevel()
	{
		stlvl="l"+PlayerPrefs.GetInt("levelplaying").ToString();
		Application.LoadLevel(stlvl);
	}
	public void share()
	{
		Application.LoadLevel("fbsharescene");
	}
	public void video()
	{
		Application.LoadLevel("videoad");
	}

}
