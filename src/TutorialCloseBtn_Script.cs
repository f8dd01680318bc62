using UnityEngine;

public class TutorialCloseBtn_Script : MonoBehaviour 
{
	public GameObject tutorialObj;
	
	public GameObject controllerObj;
	
	public UIButton pauseBtn;
	public UIButton touchBtn;
	public UIButton AdBtn;
	
	// Use this for initialization
	void Start () 
	{
		// The joystick and buttons stay off until ClickTutorialCloseBtn runs, so nothing moves
		// while the tutorial is shown.
		controllerObj.SetActive(false);
		pauseBtn.isEnabled = false;
		touchBtn.isEnabled = false;
		AdBtn.isEnabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	//tutorialCloseBtn click Event
	public void ClickTutorialCloseBtn()
	{
		// Must restore everything that Start turned off.
		tutorialObj.SetActive(false);
		controllerObj.SetActive(true);
		
		pauseBtn.isEnabled = true;
		touchBtn.isEnabled = true;
		AdBtn.isEnabled = true;
		
	}
	
}
