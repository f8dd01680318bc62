using UnityEngine;

public class OptionBtnEvent_Script : MonoBehaviour {
	public GameObject optionMenu;
	public GameObject MenuBtn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickOptionBtn() {
		optionMenu.SetActive (true);
		MenuBtn.SetActive (false);
	}
}
