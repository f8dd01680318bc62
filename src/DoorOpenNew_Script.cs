/*
 * Slides this door along world z between local z 0.936 and 1.35 at 5 units per second each time
 * the second switch flag is raised, closing and opening in turn. Finishing a move clears the
 * switch flag and the light's changelight, and sets or clears the battery drain flag. Closing
 * shows the ghostdiewall object and opening hides it.
 */
using UnityEngine;

public class DoorOpenNew_Script : MonoBehaviour {
	static public bool closedoor = false;
	
	public enum DoorState
	{
		OPEN,
		CLOSE
	};
	
	DoorState ds;
	
	public GameObject ghostdiewall;

	public UISlider batteryus;
	
	float speed = 5f;

	// Use this for initialization
	void Start () {
		closedoor = false;
		ds = DoorState.OPEN;
		ghostdiewall.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GameManager_Script.clickSwitch2 == true)
		{
			switch(ds)
			{
			case DoorState.OPEN:
				CloseDoor();
				break;
			case DoorState.CLOSE:
				OpenDoor();
				break;
				
			default:
				break;
			}
		}
		// An empty battery pulls the door open every frame, overriding the switch.
		if(batteryus.value <= 0)
		{

			OpenDoor();
		}
	}

	void CloseDoor()
	{
		closedoor = true;
		
		// Each frame moves the door by deltaTime * 5, so at 60 frames per second it advances about
		// 0.083 per frame until local z reaches 1.35.
		if(transform.localPosition.z < 1.35f)
		{	
			transform.Translate(Vector3.forward * Time.deltaTime * speed, Space.World);
			ghostdiewall.SetActive(true);
		}
		else
		{
			transform.Translate(Vector3.zero, Space.World);

			ds = DoorState.CLOSE;

			GameManager_Script.clickSwitch2 = false;

			DoorLight_Script.changelight = false;

			batteryGauge_Script.minusbattery = true;

		}
	}
	
	void OpenDoor()
	{
		closedoor = false;
		if(transform.localPosition.z > 0.936f)
		{
			transform.Translate(Vector3.back * Time.deltaTime * speed, Space.World);
		}
		else
		{
			transform.Translate(Vector3.zero, Space.World);
			
			ghostdiewall.SetActive(false);

			batteryGauge_Script.minusbattery = false;

			ds = DoorState.OPEN;

			GameManager_Script.clickSwitch2 = false;

			DoorLight_Script.changelight = false;
		}
	}
}
