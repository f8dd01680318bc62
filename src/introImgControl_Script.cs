/*
 * Hides the introObj entries one at a time on a timer, then loads the next scene in build order.
 */
using UnityEngine;
using System.Collections;

public class introImgControl_Script : MonoBehaviour {
    public GameObject[] introObj;
    int num;
    

	void Start () {
        // The coroutine's first wait is 2 s, so num is already zero when it is first read.
        StartCoroutine(CountTime(2f));       
        num = 0;
    }

    IEnumerator CountTime(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        // Needs at least four entries: indices 0 to 3 hide at 2, 6, 10 and 14 s, the check at 18 s
        // fails, and the scene loads at 20 s.
        if (num < 4)
        {
            introObj[num].SetActive(false);
            StartCoroutine(CountTime(4f));
            num++;
        }
        else
        {
            Invoke("GonextScene", 2f);
        }
    }


    
    
	void Update () {
	   
	}

    void GonextScene()
    {
        int lv = Application.loadedLevel;
        Application.LoadLevel(lv + 1);
    }
}
