using UnityEngine;

public class HintAlarmScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Destroy(gameObject, 1.5f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
