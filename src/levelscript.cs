/*
 * Level-select button. On its first Update, a level above the saved maxlevel (default 1) gets the
 * locked sprite and is disabled. A click saves setlvl as levelplaying and loads scene "l" plus the
 * number, such as l3.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelscript : MonoBehaviour {
	public int setlvl;
	private int maxlevel;
	public Sprite myImage;
	private Button myBtn;
    private bool fdone =false;
	void Start () {
		myBtn = GetComponent<Button>();



	}
	
	void Update () {
		if (!fdone) {
						myBtn.interactable = true;
						maxlevel = PlayerPrefs.GetInt ("maxlevel", 1);
						fdone = true;

						if (setlvl > maxlevel) {
								myBtn.image.sprite = myImage;
								myBtn.interactable = false;
						}
				}
	}

	public void setlevel(){
			PlayerPrefs.SetInt ("levelplaying", setlvl);
			Application.LoadLevel ("l"+setlvl);
	}
}
