/*
 * Raises the shared switch-contact flag while the object named ControllerPlayer is inside this
 * trigger, clearing the battery and water contact flags, and resets all three on exit. Start also
 * resets both switch-press flags.
 */
using UnityEngine;

public class DoorSwitch_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager_Script.clickSwitch1 = false;
		GameManager_Script.clickSwitch2 = false;

		GameManager_Script.collswitch = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "ControllerPlayer")
		{
			GameManager_Script.collswitch = true;

			GameManager_Script.collbattery = false;

			GameManager_Script.collwater = false;
		}
	}

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.name == "ControllerPlayer")
		{
			GameManager_Script.collswitch = true;

			GameManager_Script.collbattery = false;

			GameManager_Script.collwater = false;
		}
	}

	void OnTriggerExit(Collider col)
	{
		// Exit clears the flags for any collider, not only the player.
		GameManager_Script.collswitch = false;

		GameManager_Script.collbattery = false;

		GameManager_Script.collwater = false;
	}
}
