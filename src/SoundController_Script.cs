/*
 * Every frame, mirrors GameManager_Script.soundNum onto five bar objects, showing as many bars as
 * the step number, from none at 0 to all five at 5.
 */
using UnityEngine;

public class SoundController_Script : MonoBehaviour {
	/// <summary>
	/// Needs at least five entries, because indices 0 to 4 are accessed directly.
	/// </summary>
	public GameObject[] soundbars;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		checkSoundNum ();
	}

	void checkSoundNum() {
		// E.g. soundNum 3 shows bars 0 to 2 and hides 3 and 4; values outside 0 to 5 match no case
		// and leave the bars as they were.
		switch(GameManager_Script.soundNum){

		case 0:
			soundbars [0].SetActive (false);
			soundbars [1].SetActive (false);
			soundbars [2].SetActive (false);
			soundbars [3].SetActive (false);
			soundbars [4].SetActive (false);
			break;
		case 1:
			soundbars [0].SetActive (true);
			soundbars [1].SetActive (false);
			soundbars [2].SetActive (false);
			soundbars [3].SetActive (false);
			soundbars [4].SetActive (false);
			break;
		case 2:soundbars [0].SetActive (true);
			soundbars [1].SetActive (true);
			soundbars [2].SetActive (false);
			soundbars [3].SetActive (false);
			soundbars [4].SetActive (false);
			break;

		case 3:soundbars [0].SetActive (true);
			soundbars [1].SetActive (true);
			soundbars [2].SetActive (true);
			soundbars [3].SetActive (false);
			soundbars [4].SetActive (false);
			break;

		case 4:soundbars [0].SetActive (true);
			soundbars [1].SetActive (true);
			soundbars [2].SetActive (true);
			soundbars [3].SetActive (true);
			soundbars [4].SetActive (false);
			break;

		case 5:soundbars [0].SetActive (true);
			soundbars [1].SetActive (true);
			soundbars [2].SetActive (true);
			soundbars [3].SetActive (true);
			soundbars [4].SetActive (true);
			break;

		}
	}
}
