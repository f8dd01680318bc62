using UnityEngine;

public class GameOverScene_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("GoTitleScene", 2.8f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void GoTitleScene()
	{
		Application.LoadLevel (0);
	}
}
