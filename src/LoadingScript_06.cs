using UnityEngine;

public class LoadingScript_06 : MonoBehaviour 
{

	public LoadingScript_06()
	{
		
	}

	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1.0f;
		Invoke("GonextScene", 1.5f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}



	void GonextScene()
	{
		int stageNum = Application.loadedLevel;

		Application.LoadLevel(stageNum + 1);
	}
	
	
}
