using UnityEngine;

//attached to text to maintain power
using UnityEngine.UI;

/// <summary>
/// Mirrors the saved energy count into this text every frame.
/// </summary>
public class powerscript : MonoBehaviour {
	private Text tpower;
	void Start () {
		tpower = gameObject.GetComponent<Text>();
	}
	
	void Update () {
		tpower.text=PlayerPrefs.GetInt("power").ToString("0"); 
	}
}
