/*
 * Closes the map overlay, undoing what MapOpenBtnScript.clickMapOpenBtn disables. It restores
 * normal time scale, clears the pause flag, hides the map, and re-enables the map-open button, the
 * joystick, and the pause, touch and ad buttons.
 */
using UnityEngine;

public class MapCloseBtnScript : MonoBehaviour {
	
	public GameObject MapObj;
	
	public UIButton mapOpenBtn;
	
	public CNJoystick controllobj;
	
	public UIButton pauseBtn;
	public UIButton touchBtn;
	public UIButton adBtn;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	//click mapCloseBtn
	public void clickMapCloseBtn()
	{
		Time.timeScale = 1.0f;
		GameManager_Script.pausegame = false;
		
		MapObj.SetActive(false);
		
		
		mapOpenBtn.isEnabled = true;
		
		
		controllobj.enabled = true;
		
		pauseBtn.isEnabled = true;
		touchBtn.isEnabled = true;
		adBtn.isEnabled = true;
	}
}
