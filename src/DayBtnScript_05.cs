using UnityEngine;

public class DayBtnScript_05 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickFifthDayBtn() {
		Application.LoadLevel (15);
	}
}
