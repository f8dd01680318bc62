using UnityEngine;

public class HelpClose_Script : MonoBehaviour {

	public GameObject menuBtn;
	public GameObject helpImg;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButton(0))
		{
			menuBtn.SetActive(true);
			helpImg.SetActive(false);

		}

	
	}
}
