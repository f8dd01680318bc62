using UnityEngine;

public class ExitAlarmScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(okbtn_Script.iscorrectpassword == true)
		{
			Invoke("TurnOffExitAlarm", 4.55f);
		}
	}

	void TurnOffExitAlarm()
	{
		Debug.Log ("turnoff");
		gameObject.SetActive(false);
	}
}
