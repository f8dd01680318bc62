using UnityEngine;

public class stageNum_1 : MonoBehaviour {

	public stageNum_1()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		GameManager_Script.stageNum = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
