using UnityEngine;

public class StartBtnEvent_sCript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	//startBtnclickEvent
	public void clickStartBtn()
	{
		// Loads scene index 2 in build order, so reordering the build list changes where this
		// goes.
		Application.LoadLevel(2);
	}
}
