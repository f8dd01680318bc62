/*
 * When ControllerPlayer enters the trigger, water becomes the collected item and the battery and
 * switch flags are cleared.
 */
using UnityEngine;

public class waterrefill_Script : MonoBehaviour {

	void Start () {
        // The static flag persists across scenes, so it is cleared on start.
        GameManager_Script.collwater = false;
    }
    
	void Update () {
	
	}

    void OnTriggerEnter (Collider col) {
        if (col.gameObject.name == "ControllerPlayer") {
            GameManager_Script.collbattery = false;
            GameManager_Script.collswitch = false;

            GameManager_Script.collwater = true;
            Debug.Log("collwater : " + GameManager_Script.collwater);
         
        }
    }

}
