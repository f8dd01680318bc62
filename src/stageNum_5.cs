using UnityEngine;

public class stageNum_5 : MonoBehaviour {

	public stageNum_5()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		GameManager_Script.stageNum = 5;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
