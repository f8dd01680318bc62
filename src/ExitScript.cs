/*
 * When an object tagged Player enters this trigger in a scene with build index 4, 7, 10, 13, 16,
 * 19 or 22, it loads the next scene index. It first saves clearnum to PlayerPrefs when the clear
 * count matches that scene's position. Any other scene index loads nothing.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			int sceneNum = Application.loadedLevel;

			Debug.Log("sceneNum : " + sceneNum);
			// Each branch saves clearNum + 1 only when clearNum equals (sceneNum - 4) / 3. For
			// scene 10 with clearNum 2 it stores 3 and loads 11; with clearNum 5 it leaves the
			// saved value alone and just loads 11.
			if(sceneNum == 4)
			{
				Debug.Log ("clearnum : " + GameManager_Script.clearNum);
				if(GameManager_Script.clearNum == 0)
				{
					PlayerPrefs.SetInt("clearnum", 1);
					Application.LoadLevel(sceneNum + 1);
				}

				else {

					Application.LoadLevel(sceneNum + 1);
				}
			}

			else if(sceneNum == 7)
			{
				if(GameManager_Script.clearNum == 1)
				{
					PlayerPrefs.SetInt("clearnum", 2);
					Application.LoadLevel(sceneNum + 1);
				}
				
				else {
					
					Application.LoadLevel(sceneNum + 1);
				}
			}

			else if(sceneNum == 10)
			{
				if(GameManager_Script.clearNum == 2)
				{
					PlayerPrefs.SetInt("clearnum", 3);
					Application.LoadLevel(sceneNum + 1);
				}
				
				else {
					
					Application.LoadLevel(sceneNum + 1);
				}
			}

			else if(sceneNum == 13)
			{
				if(GameManager_Script.clearNum == 3)
				{
					PlayerPrefs.SetInt("clearnum", 4);
					Application.LoadLevel(sceneNum + 1);
				}
				
				else {
					
					Application.LoadLevel(sceneNum + 1);
				}
			}

			else if(sceneNum == 16)
			{
				if(GameManager_Script.clearNum == 4)
				{
					PlayerPrefs.SetInt("clearnum", 5);
					Application.LoadLevel(sceneNum + 1);
				}
				
				else {
					
					Application.LoadLevel(sceneNum + 1);
				}
			}

			else if(sceneNum == 19)
			{
				if(GameManager_Script.clearNum == 5)
				{
					PlayerPrefs.SetInt("clearnum", 6);
					Application.LoadLevel(sceneNum + 1);
				}
				
				else {
					
					Application.LoadLevel(sceneNum + 1);
				}
			}

			else if(sceneNum == 22)
			{
				if(GameManager_Script.clearNum == 6)
				{
					PlayerPrefs.SetInt("clearnum", 7);
					Application.LoadLevel(sceneNum + 1);
				}
				
				else {
					
					Application.LoadLevel(sceneNum + 1);
				}
			}
		}
	}
}
