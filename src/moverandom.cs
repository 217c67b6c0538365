/*
 * Empty component with no state; Start and Update do nothing.
 */
using UnityEngine;

public class moverandom : MonoBehaviour {


	void Start () {
		
	}
	
	void Update () {
		
	}
}
