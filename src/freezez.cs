/*
 * Declares a Rigidbody2D field; its Start, Awake and Update do nothing.
 */
using UnityEngine;

public class freezez : MonoBehaviour {
	private Rigidbody2D body2d;
	void Start () {
	
	}
	

	void Awake()
	{
	}
	
	void Update () {
	}
}
