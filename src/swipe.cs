/*
 * Moves the gm object when a moving touch's ray, cast from the first touch through the main
 * camera, hits any collider sharing gm's tag, and logs the hit tags and touch coordinates each
 * time.
 */
using UnityEngine;

public class swipe : MonoBehaviour {

	Vector3 lp; // last position. 
	Vector3 pos; // position of touch
	Vector3 fp; // first position

	public GameObject gm;
	public GameObject gameobjecttodrag;
	public float power;

	bool touchedflag;
	bool draggingmode;

	Vector3 Gocenter;
	Vector3 touchposition;
	Vector3 offset;

	Vector3 newGoCenter;

	float dragDistance;

	Rigidbody rb;

	float factor = 10;

	Ray ray;
	RaycastHit rayhitinfo = new RaycastHit ();
	float posy;
	// Use this for initialization
	public void Start () {
		
		rb = GetComponent<Rigidbody> ();
		posy = this.transform.position.y;
		Debug.Log ("startposy:" + posy);
	}

	void FixedUpdate () {

		// Runs in FixedUpdate, so touches are checked at the physics rate, and every moved touch
		// recasts from touch 0 rather than from the touch being iterated.
		foreach(Touch touch in Input.touches) { 
			if(touch.phase == TouchPhase.Moved) {
				
				ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				if (Physics.Raycast(ray, out rayhitinfo)) {

					Debug.Log ("====================================");
					Debug.Log ("h1:" + rayhitinfo.transform.gameObject.tag);
					Debug.Log ("h2:" + rayhitinfo.collider.gameObject.tag);

					Debug.Log ("h3:" + gm.gameObject.tag);

					Debug.Log ("x:" + Input.GetTouch (0).position.x);
					Debug.Log ("y:" + Input.GetTouch (0).position.y);


					if (rayhitinfo.transform.gameObject.tag == gm.gameObject.tag) {
						// The new position is touch 0's world point, and the Vector2 converts with
						// z set to zero.
						gm.transform.position =  new Vector2(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x, Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y);
					
				
						Debug.Log ("hey done" + gm.transform.position);
					}
				}
			}



		}
		
	} // fixedupdate
}
