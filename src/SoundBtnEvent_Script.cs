/*
 * Cycles the background volume through six steps on each click and stores both the step and the
 * volume in PlayerPrefs.
 */
using UnityEngine;

public class SoundBtnEvent_Script : MonoBehaviour {
	public AudioSource backsound;
	private float volume;

	// Use this for initialization
	void Start () {

		// With nothing saved, step 3 and volume 0.6 are used.
		GameManager_Script.soundNum = PlayerPrefs.GetInt ("volumenum", 3);
		backsound.volume = PlayerPrefs.GetFloat ("volume", 0.6f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickSoundBtn() {
		// Each case moves to the next step and sets its volume; e.g. step 3 becomes 4 at 0.8, and
		// step 5 wraps to 0 at volume 0. Any other value changes only what is saved below.
		switch(GameManager_Script.soundNum){
		case 0:GameManager_Script.soundNum++;
			backsound.volume = (float)0.2;
			break;
		case 1:GameManager_Script.soundNum++;
			backsound.volume = (float)0.4;
			break;
		case 2:GameManager_Script.soundNum++;
			backsound.volume = (float)0.6;
			break;
		case 3:GameManager_Script.soundNum++;
			backsound.volume = (float)0.8;
			break;
		case 4:GameManager_Script.soundNum++;
			backsound.volume = (float)1;
			break;
		case 5:GameManager_Script.soundNum=0;
			backsound.volume = (float)0;
			break;

		}

		volume = backsound.volume;

		PlayerPrefs.SetFloat ("volume", volume);
		PlayerPrefs.SetInt ("volumenum", GameManager_Script.soundNum);
	}
}
