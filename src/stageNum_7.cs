using UnityEngine;

public class stageNum_7 : MonoBehaviour {

	public stageNum_7()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		GameManager_Script.stageNum = 7;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
