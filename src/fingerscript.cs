/*
 * Hides the assigned finger object as soon as any touch begins on the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class fingerscript : MonoBehaviour {
	public GameObject fingergm;

	void Update () {
		foreach(Touch t in Input.touches)
		{ 

			if (t.phase == TouchPhase.Began) 
			{
				fingergm.SetActive(false);
			}
		}
	}
}
