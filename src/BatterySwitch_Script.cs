using UnityEngine;

public class BatterySwitch_Script : MonoBehaviour {

	public GameObject passwordPanel;

	// Use this for initialization
	void Start () {
		GameManager_Script.clickBatterySwitch = false;

		GameManager_Script.collbattery = false;
	}
	
	// Update is called once per frame
	void Update () {
		// the touch button was pressed at the password box
		if(GameManager_Script.clickBatterySwitch == true)
		{
			passwordPanel.SetActive(true);

			GameManager_Script.clickBatterySwitch = false;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "ControllerPlayer")
		{
			GameManager_Script.collbattery = true;

			GameManager_Script.collswitch = false;

			GameManager_Script.collwater = false;
		}
	}

	void OnTriggerStay(Collider col)
	{
		OnTriggerEnter(col);
	}

	void OnTriggerExit(Collider col)
	{
		GameManager_Script.collswitch = false;

		GameManager_Script.collbattery = false;

		GameManager_Script.collwater = false;
	}
}
