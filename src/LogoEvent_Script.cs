/*
 * Hides introObj at start, then 3.8 seconds later shows it and deactivates this logo object.
 */
using UnityEngine;

public class LogoEvent_Script : MonoBehaviour {

    public GameObject introObj;
   

	void Start () {
        introObj.SetActive(false);
	    Invoke("ShowIntro", 3.8f);
	}
	
	void Update () {
	    
	}

    void ShowIntro()
    {
        introObj.SetActive(true);
        gameObject.SetActive(false);
    }
}
