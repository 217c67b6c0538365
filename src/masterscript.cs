/*
 * Reacts to the shared timer values. After four passes it waits two seconds, saves the next level
 * and loads passscene. When the fail flag is set it waits and loads failscene.
 */
using UnityEngine;

public class masterscript : MonoBehaviour {
	private float tleft=2;
	public int maxlevel=1;

	public int levelplaying=1;
	
	void Start () {
		maxlevel = PlayerPrefs.GetInt("maxlevel", 1);
		levelplaying = PlayerPrefs.GetInt ("levelplaying", 1);

	}

	void Awake()
	{
	}
	
	void Update () {
		// Both branches share tleft, so the two-second wait runs once per scene.
		if (timer.passnumber >= 4) {
			tleft -= Time.deltaTime;
			if(tleft<=0)
			{
				maxlevel =PlayerPrefs.GetInt("maxlevel",1);
				levelplaying = PlayerPrefs.GetInt("levelplaying",1);			
				// Moves levelplaying on to the next level, then unlocks it.
				levelplaying+=1;
				// With levelplaying 3 and maxlevel 3, the new level 4 is saved as maxlevel.
				if(levelplaying>maxlevel)
				{
					PlayerPrefs.SetInt("maxlevel",levelplaying);
				}
				
				timer.passnumber=0;
				PlayerPrefs.SetInt("levelplaying",levelplaying);
				Application.LoadLevel("passscene");
				
			}
		}

		if (timer.setfailscene) {
			tleft -= Time.deltaTime;
			if(tleft<=0)
			{
				timer.setfailscene=false;
				Application.LoadLevel("failscene");
			}
		}
	}

}
