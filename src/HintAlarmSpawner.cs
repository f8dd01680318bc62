using UnityEngine;

public class HintAlarmSpawner : MonoBehaviour 
{
	public GameObject HintAlarmObj;

	public static bool ShowAlarm;

	// Use this for initialization
	void Start ()
	{
		ShowAlarm = false;	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (ShowAlarm)
		{
			Instantiate(HintAlarmObj, transform.position, Quaternion.identity);
			ShowAlarm = false;
		}

	}
}
