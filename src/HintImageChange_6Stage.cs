/*
 * Applies the same page-to-sprite mapping to stage 6 over pages 0 to 2. It is driven by the shared
 * static pageNum, which HintNextBtnEvent6 and HintPrevBtnEvent6 clamp, and it shows stage4_hint00
 * for hints not yet collected.
 */
using UnityEngine;

public class HintImageChange_6Stage : MonoBehaviour 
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
		// A pageNum outside 0 to 2 matches no case and keeps the current sprite.
		switch (pageNum) 
		{
		case 0 :

			if (HintScript_10.getHint)
			{
				hintSp.spriteName = "stage6_hint01";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}
			
			break;
			
		case 1 :
			if (HintScript_11.getHint)
			{
				hintSp.spriteName = "stage6_hint02";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}

			break;
			
		case 2 :
			if (HintScript_12.getHint)
			{
				hintSp.spriteName = "stage6_hint03";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}

			break;
	
		}

	}
}
