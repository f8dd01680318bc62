using UnityEngine;

public class passwordLabel_Script : MonoBehaviour {

	UILabel passLabel;

	// Use this for initialization
	void Start () {
		passLabel = gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
