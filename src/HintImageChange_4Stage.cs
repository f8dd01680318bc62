/*
 * Shows one hint image per page of the stage 4 hint viewer. pageNum is static and shared: the next
 * and previous button scripts keep it within 0 to 4, ChangeHintLabel displays it plus one, and
 * Update re-reads it every frame to pick the sprite.
 */
using UnityEngine;

public class HintImageChange_4Stage : MonoBehaviour 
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
		print ("pageNum : " + pageNum);

		// Each page shows its own hint sprite once the matching HintScript has set getHint, and
		// stage4_hint00 otherwise.
		switch (pageNum) 
		{
		case 0 :

			if (HintScript_05.getHint)
			{
				hintSp.spriteName = "stage4_hint01";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}
			
			break;
			
		case 1 :
			if (HintScript_06.getHint)
			{
				hintSp.spriteName = "stage4_hint02";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}

			break;
			
		case 2 :
			if (HintScript_07.getHint)
			{
				hintSp.spriteName = "stage4_hint03";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}

			break;
		
		case 3 :
			if (HintScript_08.getHint)
			{
				hintSp.spriteName = "stage4_hint04";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}

			break;

		case 4 :
			if (HintScript_09.getHint)
			{
				hintSp.spriteName = "stage4_hint05";
			}
			else
			{
				hintSp.spriteName = "stage4_hint00";
			}
			
			break;												
		}

	}
}
