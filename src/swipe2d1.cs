/*
 * Lets the finger drag gm across the 2D scene. When a touch starts, a zero-length Physics2D
 * raycast at the touch's world point stores the collider under it and sets dragging. On later moves
 * of touch 0, gm jumps to the finger's world x and y while the stored hit has gm's tag and dragging
 * still holds.
 */
using UnityEngine;

public class swipe2d1 : MonoBehaviour {
	Ray ray;
	RaycastHit2D rayhitinfo = new RaycastHit2D ();
	public GameObject gm;
	Rigidbody2D rb;
	RaycastHit2D hitinfo;
	bool dragging = false;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody2D> ();
	}


	void  OnCollisionEnter2D(Collision2D col){
		
		Debug.Log ("wooooowooooooooooooooooooooooooooowooooooooooooooooooooooooooooooow");
		dragging = false;
		Destroy (col.gameObject);
	}

	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Ended) {
				dragging = false;
			}
			if (touch.phase == TouchPhase.Canceled) {
				dragging = false;

			}
			if (touch.phase == TouchPhase.Began) {
				ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				hitinfo = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position),
					Vector2.zero);
				dragging = true;
			}



			// hitinfo persists between frames, so the drag keeps using the hit from the last Began
			// touch, and a wall hit clears dragging and stops the drag.
			if (hitinfo) {
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
					if (hitinfo.transform.gameObject.tag == "wall") {
						dragging = false;
					}
					if (hitinfo.transform.gameObject.tag == gm.gameObject.tag) {



						if (dragging) {
							gm.transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).x,
							                                     Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y);
						}
					}
				}
			}


		} // foreach

	} // Update
}
