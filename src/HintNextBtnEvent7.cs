using UnityEngine;

public class HintNextBtnEvent7 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}




	
	public void ClickHintNextBtn7()
	{

		if(HintImageChange_7Stage.pageNum < 1)
		{
			HintImageChange_7Stage.pageNum++;
		}
		else
		{
			HintImageChange_7Stage.pageNum = 1;
		}
		
		
		
	}
}
