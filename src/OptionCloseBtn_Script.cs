using UnityEngine;

public class OptionCloseBtn_Script : MonoBehaviour {
	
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
	
	//click closeBtn
	public void ClickCloseBtn()
	{
		// Resumes time and re-enables input. pausegame is cleared last, after the panel is hidden
		// and the controls are back.
		Time.timeScale = 1.0f;
		
		optionObj.SetActive(false);
		
		controllobj.enabled = true;
		
		pauseBtn.isEnabled = true;
		touchBtn.isEnabled = true;
		adBtn.isEnabled = true;
		
		GameManager_Script.pausegame = false;
	}
}
