/*
 * Pauses play by setting timeScale to 0, shows optionObj, disables the joystick and three buttons,
 * and sets GameManager_Script.pausegame.
 */
using UnityEngine;

public class NextBtn : MonoBehaviour {
	public GameObject optionObj;
	public CNJoystick controllobj;
	public UIButton pauseBtn;
	public UIButton touchBtn;
	public UIButton adBtn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickNextBtn(){
		Time.timeScale = 0;
		optionObj.SetActive (true);
		controllobj.enabled = false;
		pauseBtn.isEnabled = false;
		touchBtn.isEnabled = false;
		adBtn.isEnabled = false;
		
		GameManager_Script.pausegame = true;
	}
}
