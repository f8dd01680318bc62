/*
 * Picks one of seven ending sprites at random when the object starts and sizes it. After 2.2
 * seconds it advances to the next scene index, wrapping to scene 0 after index 23.
 */
using UnityEngine;

public class SuccessRandomSprite_Script : MonoBehaviour {
	
	private UISprite showsprite;
	
	// Use this for initialization
	void Start () {
		showsprite = gameObject.GetComponent<UISprite>();
		
		ShowRandomSprite();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	private void ShowRandomSprite()
	{
		// The int overload excludes 7, so each of cases 0 to 6 has a one-in-seven chance.
		int randomNum = Random.Range(0,7);
		
		
		// Width is 300 in every case. ending_4, ending_5 and ending_7 use height 80; the rest use
		// 40.
		switch(randomNum)
		{
		case 0:
			showsprite.spriteName = "ending_1";
			showsprite.width = 300;
			showsprite.height = 40;
			break;
		case 1:
			showsprite.spriteName = "ending_2";
			showsprite.width = 300;
			showsprite.height = 40;
			break;
		case 2:
			showsprite.spriteName = "ending_3";
			showsprite.width = 300;
			showsprite.height = 40;
			break;
		case 3:
			showsprite.spriteName = "ending_4";
			showsprite.width = 300;
			showsprite.height = 80;
			break;
		case 4:
			showsprite.spriteName = "ending_5";
			showsprite.width = 300;
			showsprite.height = 80;
			break;
		case 5:
			showsprite.spriteName = "ending_6";
			showsprite.width = 300;
			showsprite.height = 40;
			break;
		case 6:
			showsprite.spriteName = "ending_7";
			showsprite.width = 300;
			showsprite.height = 80;
			break;
		default:
			break;
			
			
			
		}
		
		Invoke("GonextScene", 2.2f);
		
		
		
		
	}
	
	private void GonextScene()
	{
		int currentScene = Application.loadedLevel;
		
		// Scene 22 loads 23, while scene 23 or higher loads scene 0.
		if(currentScene < 23)
		{
			Application.LoadLevel(currentScene+1);
		}else{
			Application.LoadLevel(0);
		}
		
	}
		
	
}
