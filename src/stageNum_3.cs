using UnityEngine;

public class stageNum_3 : MonoBehaviour {

	public stageNum_3()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		GameManager_Script.stageNum = 3;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
