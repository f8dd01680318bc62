using UnityEngine;

public class WarningControl_Script : MonoBehaviour {
	
	public GameObject warningSp;
	
	public static bool makeWarning;
	
	// Use this for initialization
	void Start () {
		
		makeWarning = false;
		
		warningSp.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Spawners raise this static flag. Each warning shows the sprite and queues one ResetWarning
		// 2 seconds out, which clears the flag and hides the sprite.
		if(makeWarning && !warningSp.activeSelf){
			//make warning Sprite
			warningSp.SetActive(true);
			//SpOff
			Invoke("ResetWarning", 2.0f);
		}
		
		
		
	}
	
	private void ResetWarning()
	{
		makeWarning = false;
		
		warningSp.SetActive(false);
	}
}
