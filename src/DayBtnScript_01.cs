using UnityEngine;

public class DayBtnScript_01 : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}




	public void ClickFirstDayBtn()
	{
		int stageNum = Application.loadedLevel;


		Application.LoadLevel(stageNum + 1);

	}



}
