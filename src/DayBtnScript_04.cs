using UnityEngine;

public class DayBtnScript_04 : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}




	public void ClickFourthDayBtn()
	{
		
		Application.LoadLevel(12);
		
	}
}
