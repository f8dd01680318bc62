/*
 * Maps pages 0 and 1 of the stage 7 hint viewer to sprites. Each page shows its hint once
 * HintScript_13 or HintScript_14 reports it collected, and stage4_hint00 otherwise.
 */
using UnityEngine;

public class HintImageChange_7Stage : MonoBehaviour 
{
	public static int pageNum = 0;

	private UISprite hintSp;

	// Use this for initialization
	void Start () 
	{
		hintSp = gameObject.GetComponent<UISprite> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// HintNextBtnEvent7 and HintPrevBtnEvent7 keep pageNum at 0 or 1.
		switch (pageNum) 
		{
		case 0 :

			if (HintScript_13.getHint)
			{
				hintSp.spriteName = "stage7_hint01";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}
			
			break;
			
		case 1 :
			if (HintScript_14.getHint)
			{
				hintSp.spriteName = "stage7_hint02";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}

			break;

		}

	}
}
