using UnityEngine;

public class HintPrevBtnEvent : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	
	
	
	public void ClickHintPrevBtn()
	{
		if(HintImageChange_4Stage.pageNum > 0)
		{
			HintImageChange_4Stage.pageNum--;
		}
		else
		{
			HintImageChange_4Stage.pageNum = 0;
		}
		
		
		
	}
}
