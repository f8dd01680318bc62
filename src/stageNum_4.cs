using UnityEngine;

public class stageNum_4 : MonoBehaviour {

	public stageNum_4()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		GameManager_Script.stageNum = 4;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
