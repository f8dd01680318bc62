using UnityEngine;

public class HelpBtn_Script : MonoBehaviour 
{
	public GameObject menuBtn;
	public GameObject helpImg;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	public void ClickHelpBtn()
	{
		menuBtn.SetActive(false);
		helpImg.SetActive (true);

	}


}
