/*
 * Lets the finger drag gm across the 2D scene. When a touch starts, a zero-length Physics2D
 * raycast at the touch's world point stores the collider under it and sets flag1. On later moves
 * of touch 0, gm jumps to the finger's world x and y while the stored hit has gm's tag and flag1
 * still holds.
 */
using UnityEngine;

public class swipe2d1 : MonoBehaviour {
	Ray ray;
	RaycastHit2D rayhitinfo = new RaycastHit2D ();
	public GameObject gm;
	Rigidbody2D rb;
	RaycastHit2D hitinfo;
	bool flag1 = false;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody2D> ();
	}


	void  OnCollisionEnter2D(Collision2D col){
		
		Debug.Log ("wooooowooooooooooooooooooooooooooowooooooooooooooooooooooooooooooow");
		flag1 = false;
		Destroy (col.gameObject);
	}

	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Ended) {
				flag1 = false;
			}
			if (touch.phase == TouchPhase.Canceled) {
				flag1 = false;

			}
			if (touch.phase == TouchPhase.Began) {
				ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				hitinfo = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position),
					Vector2.zero);
				flag1 = true;
			}



			// hitinfo persists between frames, so the drag keeps using the hit from the last Began
			// touch, and a wall hit clears flag1 and stops the drag.
			if (hitinfo) {
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
					if (hitinfo.transform.gameObject.tag == "wall") {
						flag1 = false;
					}
					if (hitinfo.transform.gameObject.tag == gm.gameObject.tag) {



						if (flag1) {
							gm.transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).x,
							                                     Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y);
						}
					}
				}
			}


		} // foreach

	} // Update
}
