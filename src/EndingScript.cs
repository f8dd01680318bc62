/*
 * Hides EndingObj[0] after 4 seconds and EndingObj[1] after 8, then loads scene index 1 at 16
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class EndingScript : MonoBehaviour {

	public GameObject[] EndingObj;

	int num;

	// Use this for initialization
	void Start () {
		StartCoroutine(CountTime(4.0f));
		num = 0;
	}
	
	IEnumerator CountTime(float delayTime)
	{
		yield return new WaitForSeconds(delayTime);

		if(num < 2)
		{
			EndingObj[num].SetActive(false);
			
			StartCoroutine(CountTime(4.0f));
			
			num++;
		}
		else {
			Invoke("GonextScene", 4.0f);
		}
	}

	void GonextScene()
	{
		Application.LoadLevel(1);
	}
}
