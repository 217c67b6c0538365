/*
 * The trigger handler tests the other object's tag but does nothing in any case.
 */
using UnityEngine;


public class powerget : MonoBehaviour {
	
	void Start () {
	
	}
	void Update () {
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag != "wall"
		    && col.gameObject.tag != "s4"
		    && col.gameObject.tag != "s5"
		    && col.gameObject.tag != "s6"
		    && col.gameObject.tag == "s7")
		{
		}
	}
}
