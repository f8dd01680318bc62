using UnityEngine;

public class stageNum_6 : MonoBehaviour {

	public stageNum_6()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		GameManager_Script.stageNum = 6;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
