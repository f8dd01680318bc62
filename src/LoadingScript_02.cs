using UnityEngine;

public class LoadingScript_02 : MonoBehaviour 
{

	public LoadingScript_02()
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
		print ("sceneNum : " + stageNum);

		Application.LoadLevel(stageNum + 1);
	}
	
	
}
