/*
 * Drags gm to follow the first touch in world space. A touch that begins records the 2D collider
 * under the finger and sets dragging. While touch 0 moves, the object is repositioned only if that
 * hit carries gm's tag. Ending or cancelling a touch, or starting on a wall-tagged hit, clears
 * dragging and stops the drag.
 */
using UnityEngine;

public class swipe2d : MonoBehaviour {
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
				// A zero direction makes the 2D raycast test only the point itself, so it hits
				// whatever collider lies under the finger.
				hitinfo = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position),
					Vector2.zero);
				dragging = true;
			}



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
