using UnityEngine;

public class DayBtnScript_07 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickSevenDayBtn() {
		Application.LoadLevel (21);
	}
}
