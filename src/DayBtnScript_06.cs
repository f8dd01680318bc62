using UnityEngine;

public class DayBtnScript_06 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClicksixthDayBtn() {
		Application.LoadLevel (18);
	}
}
