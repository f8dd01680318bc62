using UnityEngine;

public class HintNextBtnEvent6 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}




	
	public void ClickHintNextBtn6()
	{

		if(HintImageChange_6Stage.pageNum < 2)
		{
			HintImageChange_6Stage.pageNum++;
		}
		else
		{
			HintImageChange_6Stage.pageNum = 2;
		}
		
		
		
	}
}
