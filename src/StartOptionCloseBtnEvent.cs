using UnityEngine;

public class StartOptionCloseBtnEvent : MonoBehaviour {
	public GameObject MenuBtn;
	public GameObject optionMenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CloseBtninStartOption() {
		MenuBtn.SetActive (true);
		optionMenu.SetActive (false);
	}
}
