using UnityEngine;

public class stageNum_2 : MonoBehaviour {

	public stageNum_2()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		GameManager_Script.stageNum = 2;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
