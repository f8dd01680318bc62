/*
 * Records the first clear of each stage when a scene loads: for build index 4, 7, 10, 13, 16, 19
 * or 22 it writes clearnum 1 to 7 and sets the matching saveN key to 1, only while that key is
 * still 0.
 */
using UnityEngine;

public class SaveScript : MonoBehaviour {
	int save1;
	int save2;
	int save3;
	int save4;
	int save5;
	int save6;
	int save7;

	// Use this for initialization
	void Start () {

		save1 = PlayerPrefs.GetInt ("save1", 0);
		save2 = PlayerPrefs.GetInt ("save2", 0);
		save3 = PlayerPrefs.GetInt ("save3", 0);
		save4 = PlayerPrefs.GetInt ("save4", 0);
		save5 = PlayerPrefs.GetInt ("save5", 0);
		save6 = PlayerPrefs.GetInt ("save6", 0);
		save7 = PlayerPrefs.GetInt ("save7", 0);
		
		// E.g. loading index 13 with save4 still 0 stores clearnum 4 and save4 1; a later load of
		// index 4 leaves clearnum alone if save1 is already 1.
		int num = Application.loadedLevel;
		
		if (num == 4) {
			if(save1 == 0){
				PlayerPrefs.SetInt("clearnum",1);
				PlayerPrefs.SetInt("save1",1);
				Debug.Log("save1");
			}
		}else if (num == 7) {
			Debug.Log("save2");
			if(save2 == 0){
			PlayerPrefs.SetInt("clearnum",2);
			PlayerPrefs.SetInt("save2",1);
				Debug.Log("save2");
			}
		}else if (num == 10) {
			if(save3 == 0){
			PlayerPrefs.SetInt("clearnum",3);
			PlayerPrefs.SetInt("save3",1);
			}
		}else if (num == 13) {
			if (save4 == 0) {
						PlayerPrefs.SetInt ("clearnum", 4);
						PlayerPrefs.SetInt ("save4", 1);
				}
		}else if (num == 16) {
			if(save5 == 0){
			PlayerPrefs.SetInt("clearnum",5);
			PlayerPrefs.SetInt("save5",1);
			}
		}else if (num == 19) {
			if(save6 == 0){
			PlayerPrefs.SetInt("clearnum",6);
			PlayerPrefs.SetInt("save6",1);
			}
		}else if (num == 22) {
			if(save7 == 0){
			PlayerPrefs.SetInt("clearnum",7);
			PlayerPrefs.SetInt("save7",1);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
