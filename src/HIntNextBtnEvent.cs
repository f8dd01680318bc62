using UnityEngine;

public class HIntNextBtnEvent : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}





	public void ClickHintNextBtn()
	{
		if(HintImageChange_4Stage.pageNum < 4)
		{
			HintImageChange_4Stage.pageNum++;
		}
		else
		{
			HintImageChange_4Stage.pageNum = 4;
		}



	}

}
