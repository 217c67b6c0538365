/*
 * Each frame, passes its box collider to the base class's TouchInput; OnFirstTouch moves the
 * object to the world point under touch 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchDrag : touchsprite 
{
	void Start () {
	
	}
	

	void Update () {
		
		TouchInput(GetComponent<BoxCollider2D>());

	}
	
	void OnFirstTouch()
	{
		Vector3 newpos = new Vector3(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x, Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y, 0);
		
		transform.position = newpos;
	}
}
