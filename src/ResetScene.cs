using UnityEngine;

public class ResetScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void BackScene() {
				Application.LoadLevel (0);
	}
}
