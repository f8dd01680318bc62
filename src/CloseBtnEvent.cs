/*
 * Loads the scene at build index 1 whenever ClickCloseBtn is called.
 */
using UnityEngine;

public class CloseBtnEvent : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    public void ClickCloseBtn()
    {
        Application.LoadLevel(1);
    }
}
