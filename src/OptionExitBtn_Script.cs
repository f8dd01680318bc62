using UnityEngine;

public class OptionExitBtn_Script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
	}
	
	//click exitBtn
	public void ClickExitBtn()
	{
		// Loads scene index 1 in build order, leaving the current level.
		Application.LoadLevel(1);
	}
}
