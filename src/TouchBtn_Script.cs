/*
 * Sets GameManager_Script click flags from its coll flags: both switch flags need a positive
 * battery value, the battery flag also pauses time, and collwater alone sets the water flag.
 */
using UnityEngine;

public class TouchBtn_Script : MonoBehaviour {
	public UISlider batteryus;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickTouchBtn() {
		// A battery value of exactly 0 blocks only the switch flags; the battery and water checks
		// below run regardless.
		if (batteryus.value > 0.0f && GameManager_Script.collswitch) {
						GameManager_Script.clickSwitch1 = true;
						GameManager_Script.clickSwitch2 = true;
					}
				if(GameManager_Script.collbattery){
					GameManager_Script.clickBatterySwitch = true;
					Time.timeScale = 0;

					GameManager_Script.pausegame = true;
				}
				if(GameManager_Script.collwater){
					GameManager_Script.clickWaterSwitch = true;
				}
	}
}
