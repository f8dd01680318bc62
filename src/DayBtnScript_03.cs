using UnityEngine;

public class DayBtnScript_03 : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}




	public void ClickThirdDayBtn()
	{

		Application.LoadLevel(9);
		
	}
}
