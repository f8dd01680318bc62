using UnityEngine;

public class HintPrevBtnEvent7 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	
	
	
	public void ClickHintPrevBtn7()
	{
		if(HintImageChange_7Stage.pageNum > 0)
		{
			HintImageChange_7Stage.pageNum--;
		}
		else
		{
			HintImageChange_7Stage.pageNum = 0;
		}
		
		
		
	}
}
