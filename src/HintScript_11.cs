using UnityEngine;

public class HintScript_11 : MonoBehaviour {

	public UIButton hintBtn;

	public static bool getHint;

	// Use this for initialization
	void Start () 
	{

		hintBtn.isEnabled = false;
		getHint = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			print("get Hint");

			getHint = true;
			hintBtn.isEnabled = true;
		
			HintAlarmSpawner.ShowAlarm = true;
			Destroy(gameObject);
		}
	}
	
}
