/*
 * Slides this door along world z between local z 0.936 and 1.32 at 5 units per second, closing or
 * opening in turn each time the first switch flag is raised. It clears that flag once the end is
 * reached, so the next press reverses direction.
 */
using UnityEngine;

public class DoorOpen_Script : MonoBehaviour {

	public enum DoorState
	{
		OPEN,
		CLOSE
	};
	
	DoorState ds;

	public UISlider batteryus;
	
	float speed = 5f;

	// Use this for initialization
	void Start () {
		ds = DoorState.OPEN;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GameManager_Script.clickSwitch1 == true)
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
		// An empty battery forces the door back open.
		if(batteryus.value <= 0)
		{
			OpenDoor();
		}
	}

	void CloseDoor()
	{
		if(transform.localPosition.z < 1.32f)
		{	
			transform.Translate(Vector3.forward * Time.deltaTime * speed, Space.World);
		}
		else
		{
			transform.Translate(Vector3.zero, Space.World);
			ds = DoorState.CLOSE;

			GameManager_Script.clickSwitch1=false;
		}
	}
	
	void OpenDoor()
	{
		if(transform.localPosition.z > 0.936f)
		{
			transform.Translate(Vector3.back * Time.deltaTime * speed, Space.World);
		}
		else
		{
			transform.Translate(Vector3.zero, Space.World);
			ds = DoorState.OPEN;
			GameManager_Script.clickSwitch1=false;
		}
	}
}
