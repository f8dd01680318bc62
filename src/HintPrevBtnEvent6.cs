using UnityEngine;

public class HintPrevBtnEvent6 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	
	
	
	public void ClickHintPrevBtn6()
	{
		if(HintImageChange_6Stage.pageNum > 0)
		{
			HintImageChange_6Stage.pageNum--;
		}
		else
		{
			HintImageChange_6Stage.pageNum = 0;
		}
		
		
		
	}
}
