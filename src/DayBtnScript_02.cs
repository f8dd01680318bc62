using UnityEngine;

public class DayBtnScript_02 : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}




	public void ClickSecondDayBtn()
	{

		Application.LoadLevel(6);
		
	}
}
