using UnityEngine;

public class SpriteController_Script : MonoBehaviour 
{
	public UISprite gameoverSprite;

	
	// Use this for initialization
	void Start () 
	{
		
		gameoverSprite.alpha = 0f;

		Invoke ("showgameover", 4f);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void showgameover()
	{
		gameoverSprite.alpha = 1f;

		Invoke ("ReturnMainMenu", 3.5f);
	}

	void ReturnMainMenu()
	{
		Application.LoadLevel (1);
	}
}
