/*
 * Hides the map panel at start. On click it opens the panel as a pause: time scale drops to 0, the
 * pause flag is set, and the joystick and buttons stay disabled until MapCloseBtnScript restores
 * them.
 */
using UnityEngine;

public class MapOpenBtnScript : MonoBehaviour {
	
	public GameObject MapPanel;
	
	public UIButton mapOpenBtn;
	
	public CNJoystick controllobj;
	
	public UIButton pauseBtn;
	public UIButton touchBtn;
	public UIButton adBtn;
	
	// Use this for initialization
	void Start ()
	{
		MapPanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	//open Btn
	public void clickMapOpenBtn()
	{
		// At time scale 0 Time.time stops advancing, which also freezes the countdown and battery
		// timers that are measured from Time.time.
		Time.timeScale = 0.0f;
		GameManager_Script.pausegame = true;
		
		MapPanel.SetActive(true);
		
		mapOpenBtn.isEnabled = false;
		
		controllobj.enabled = false;
		
		pauseBtn.isEnabled = false;
		touchBtn.isEnabled = false;
		adBtn.isEnabled = false;
	}
}
