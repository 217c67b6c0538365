/*
 * Drives one coloured piece. The player drags it by pushing its Rigidbody2D with the finger's
 * movement. On trigger contact it checks the touched object's tag against gm's tag. A matching
 * mark counts a pass in timer.passnumber and removes one enemy. Touching another piece or a wrong
 * mark sets timer.setfailscene. masterscript reads both values to load the pass or fail scene.
 */
using UnityEngine;

public class TouchDrag1 : touchsprite
{
	
	private Ray ray;
	private RaycastHit2D hitinfo;
	/// <summary>
	/// Burst spawned on a failing contact; psr, psb, psy and psg are the success bursts for foxm,
	/// bearm, birdm and tigerm.
	/// </summary>
	public ParticleSystem ps;
    /// <summary>
    /// The piece this script drives. Its tag, s4 to s7, decides which mark is a match and which
    /// touched objects can be dragged.
    /// </summary>
    public GameObject gm;
    private Rigidbody2D rb;
    public float mforce=2;
	private float timeLeft=30f;
	private float tleft=2;
	private RaycastHit2D rayhitinfo = new RaycastHit2D();
	private bool dragging = false;
	public ParticleSystem psg;
	public ParticleSystem psb;
	public ParticleSystem psr;
	public ParticleSystem psy;
	public GameObject rk1;
	public GameObject rk2;
	public GameObject rk3;
	public GameObject rk4;
	public ParticleSystem psrakshas;
	private Vector2 newVec;
	private Vector2 touchDeltaPosition;
	private Vector2 direction;
	public AudioClip ac;
	public AudioClip metparentsound;

	
	void Awake()
	{
		rb = GetComponent<Rigidbody2D>();
		
	}
	
	void Start () {
		// Resets the pass count shared with masterscript when the level starts.
		timer.passnumber=0;
	}
	
	/// <summary>
	/// Removes the enemy named rakshas1 to rakshas4 that matches the current pass count and spawns
	/// a burst at this piece's position. A count of 0 or above 4 does nothing.
	/// </summary>
	void destroyrakshas()
	{
		switch (timer.passnumber) {
		case 1:
			rk1=GameObject.Find("rakshas1");
			Instantiate(psrakshas, transform.position, transform.rotation);
			Destroy(rk1.gameObject);
			break;
		case 2:
			rk2=GameObject.Find("rakshas2");
			Instantiate(psrakshas, transform.position, transform.rotation);
			Destroy(rk2.gameObject);
			break;
		case 3:
			rk3=GameObject.Find("rakshas3");
			Instantiate(psrakshas, transform.position, transform.rotation);
			Destroy(rk3.gameObject);
			break;
			
		case 4:
			rk4=GameObject.Find("rakshas4");
			Instantiate(psrakshas, transform.position, transform.rotation);
			Destroy(rk4.gameObject);
			break;
		
		default:
			break;
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		
		
		// Walls have no effect in this handler.
		if (col.gameObject.tag != "wall") {
			
			// Touching another piece destroys that piece, not this one, and sets the fail flag.
			switch (col.gameObject.tag) {
			
			case "s4":
				Instantiate(ps,transform.position,transform.rotation);
				Destroy(col.gameObject);
				timer.setfailscene=true;
				AudioSource.PlayClipAtPoint(ac,transform.position);
				break;
			case "s5":
				Instantiate(ps,transform.position,transform.rotation);
				Destroy(col.gameObject);
				timer.setfailscene=true;
				AudioSource.PlayClipAtPoint(ac,transform.position);
				break;
			case "s6":
				Instantiate(ps,transform.position,transform.rotation);
				Destroy(col.gameObject);
				timer.setfailscene=true;
				AudioSource.PlayClipAtPoint(ac,transform.position);
				break;
			case "s7":
				Instantiate(ps,transform.position,transform.rotation);
				Destroy(col.gameObject);
				timer.setfailscene=true;
				AudioSource.PlayClipAtPoint(ac,transform.position);
				break;
				
			default:
				break;
			}
			
			//----------------
			
			if (gm.gameObject.tag == "s4") {
				// Each block pairs one piece tag with one mark: s4 with foxm, s5 with bearm, s6
				// with birdm and s7 with tigerm. A match destroys gm, counts a pass and removes an
				// enemy. Any other mark destroys gm and fails the level.
				switch(col.gameObject.tag)
				{
				case "birdm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "bearm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "foxm":
					Instantiate(psr, transform.position, transform.rotation);
					Destroy(gm.gameObject);
					// Incremented before destroyrakshas because that method uses the new count to
					// choose the enemy.
					timer.passnumber++;
					destroyrakshas();
					AudioSource.PlayClipAtPoint(metparentsound,transform.position);
					break;
				case "tigerm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;											
				}
			}
			
			//========================================
			
			if (gm.gameObject.tag == "s5") {
				switch(col.gameObject.tag)
				{
				case "birdm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "bearm":
					Instantiate(psb,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.passnumber++;
					AudioSource.PlayClipAtPoint(metparentsound,transform.position);
					destroyrakshas();
					break;
				case "foxm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "tigerm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;											
				}
			}
			
			//========================================
			
			if (gm.gameObject.tag == "s6") {
				switch(col.gameObject.tag)
				{
				case "birdm":
					Instantiate(psy,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.passnumber++;
					AudioSource.PlayClipAtPoint(metparentsound,transform.position);
					destroyrakshas();
					break;
				case "bearm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "foxm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "tigerm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;											
				}
			}
			
			//========================================
			
			if (gm.gameObject.tag == "s7") {
				switch(col.gameObject.tag)
				{
				case "birdm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "bearm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "foxm":
					Instantiate(ps,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.setfailscene=true;
					AudioSource.PlayClipAtPoint(ac,transform.position);
					break;
				case "tigerm":
					Instantiate(psg,transform.position,transform.rotation);
					Destroy(gm.gameObject);
					timer.passnumber++;
					AudioSource.PlayClipAtPoint(metparentsound,transform.position);
					destroyrakshas();
					break;											
				}
			}	

		}
	}
	
	void loadfailscene()
	{
		timer.setfailscene = true;
		AudioSource.PlayClipAtPoint(ac,transform.position);
	}
	
	/// <summary>
	/// Any collision, wall or not, ends the current drag.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)
	{
		dragging=false;

	}
	
	

	
	
	/// <summary>
	/// Uses the first touch only. dragging stays true from touch start until the finger lifts, the
	/// touch starts on a wall or the piece collides.
	/// </summary>
	void Update () {
		
		foreach(Touch t in Input.touches)
		{ 
			if(t.phase == TouchPhase.Ended)
			{
				dragging=false;
			}
			if(t.phase == TouchPhase.Canceled)
			{
				dragging=false;
			}
			if (t.phase == TouchPhase.Began) 
			{   
				ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				// A raycast with a zero direction returns the collider under the touch point. That
				// collider decides what the touch drags until the next Began.
				hitinfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);
				dragging=true;
			}
			//any touch here
			if(hitinfo)
			{
				// This reads touch 0, not t, inside the loop over all touches, so the force is
				// added once per active touch each frame.
				if (Input.GetTouch(0).phase == TouchPhase.Moved && dragging==true) 
				{
					//force
					
					if(hitinfo.transform.gameObject.tag =="wall")
					{
						dragging = false;
					}
					
					// Only an object with gm's tag can be dragged. For gm tagged s5, a touch that
					// starts on any s5 object pushes this body.
					if(hitinfo.transform.gameObject.tag==gm.gameObject.tag)
					{
						newVec= new Vector2(transform.position.x,transform.position.y);
						mforce=40f;
						touchDeltaPosition=Input.GetTouch(0).deltaPosition*mforce;
						
						// The finger delta scaled by 40 is the force vector.
						direction=touchDeltaPosition;
						
						// A delta of (3, -2) pixels gives a force of (120, -80) for this frame.
						rb.AddForce(direction);
						
					}
					
				}
			}
			
			//released here
			if(hitinfo)
			{
				
				if (Input.GetTouch(0).phase == TouchPhase.Ended) 
				{
					// Lifting the finger stops the piece at once instead of letting it slide.
					rb.velocity=Vector2.zero;
				}
				
				
			}
			
		}
		
		//touching but the finger is not moving
		if(hitinfo && Input.touchCount > 0)
		{
			
			if (Input.GetTouch(0).phase ==TouchPhase.Stationary) 
			{
				// Holding still also stops the piece, so it moves only while the finger moves.
				rb.velocity=Vector2.zero;
			}
			
		}	
	}
	

}
