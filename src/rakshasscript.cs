/*
 * Moves a wandering enemy along its local right axis and picks a new random heading every five
 * seconds. A trigger contact with a piece tagged s4 to s7 destroys the piece and sets the fail
 * flag. A contact with a mark turns the enemy around. TouchDrag1 removes these enemies by name.
 */
using UnityEngine;

public class rakshasscript : MonoBehaviour {
	public Rigidbody2D rb;
	private int rnd=1;
	public GameObject gm;
	public AudioClip ac;
	public GameObject ps;

	public float tleft=1;
	public float speed=20;
	private float directionchangeinterval=5;
	public float Minforce=2;
	public float Maxforce=10;
	
	void OnTriggerEnter2D(Collider2D col)
	{
		
		if (col.gameObject.tag != "wall") 
		{
			if(col.gameObject.tag == "s4"
			   || col.gameObject.tag == "s5"
			   || col.gameObject.tag == "s6"
			   || col.gameObject.tag == "s7")
			{
				Destroy(col.gameObject);
				timer.setfailscene=true;
				AudioSource.PlayClipAtPoint(ac,transform.position);
				Instantiate(ps,transform.position,transform.rotation);
			}
			if(col.gameObject.tag == "foxm"
			   || col.gameObject.tag == "bearm"
			   || col.gameObject.tag == "birdm"
			   || col.gameObject.tag == "tigerm")
			{
				rb.transform.Rotate(0,0,180);
			}
		}
	}
	
	
	
	
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody2D> ();
		// Replaces the inspector value with the scene object named ps, spawned here when a piece
		// is destroyed.
		ps =GameObject.Find("ps");	
	}
	
	void Update () {
		tleft -= Time.deltaTime;
		if (tleft < 0) 
		{
			// The upper bound of Random.Range for ints is excluded, so rnd is 1 to 4.
			rnd = Random.Range(1,5);
			tleft = directionchangeinterval;
			// Clears velocity so each new heading starts from rest.
			rb.velocity=Vector2.zero;
			
			switch (rnd) {
				
			case 1:
				rb.transform.Rotate(0,0,90);
				break;
			case 2:
				rb.transform.Rotate(0,0,180);
				break;
			case 3:
				rb.transform.Rotate(0,0,270);
				break;
			case 4:
				rb.transform.Rotate(0,0,0);
				break;
			default:
				break;
			}

		}

		// The four checks run in order on the angle just changed, so one frame can turn an
		// in-between angle more than once. For example, z = 45 becomes 135, then 315, and stays
		// there. Exact multiples of 90 are left alone.
		if (transform.eulerAngles.z > 0 ) {

			if( transform.eulerAngles.z < 90)
				rb.transform.Rotate(0,0,90);
		}
		if (transform.eulerAngles.z > 90 ) {
			
			if( transform.eulerAngles.z < 180)
				rb.transform.Rotate(0,0,180);
			
		}
		if (transform.eulerAngles.z > 180 ) {
			
			if( transform.eulerAngles.z < 270)
				rb.transform.Rotate(0,0,270);
			
		}
		if (transform.eulerAngles.z > 270 ) {
			
			if( transform.eulerAngles.z < 360)
				rb.transform.Rotate(0,0,0);
			
		}

		// Each frame's force is random between Minforce and Maxforce, 2 to 10 by default, scaled
		// by frame time along the facing direction.
		rb.AddForce (transform.right * Random.Range (Minforce, Maxforce) * Time.deltaTime);
	}
	
	void Push()
	{
		float horizontalInput = Random.Range (-1f, 1f);
		float randomspeed = Random.Range (-1f, 1f);
	}
}
