/*
 * Shows a countdown from 04:59 on this object's UILabel and loads the next scene index once the
 * countdown runs past zero.
 */
using UnityEngine;

public class TimeLabel_Script : MonoBehaviour {
	
	
	private UILabel timelabel;
	
	private float startTime;
	
	private int currentTime;
	
	
	private int minutes;
	private int seconds;
	
	private int currentminutes;
	private int currentseconds;
	
	private int currentScene;
	
	
	// Use this for initialization
	void Start () {
		timelabel = gameObject.GetComponent<UILabel>();
		currentScene = Application.loadedLevel;
		
		startTime = Time.time;
		minutes = 4;
		seconds = 59;
		timelabel.text = minutes.ToString("00") + ":" + seconds.ToString("00");
		currentminutes = minutes;
		currentseconds = seconds;
	}
	
	// Update is called once per frame
	void Update () {
		if(currentminutes >= 0 && currentseconds >=0){
			timelabel.text = currentminutes.ToString("00") + ":" + currentseconds.ToString("00");
			// Elapsed seconds are rounded to an int. At 75 seconds, minutes become 4-1=3 and
			// seconds 59-15=44, shown as 03:44 on the next frame because the label is written
			// before recomputing. At 300 seconds, minutes reach -1 and the else branch takes over.
			currentTime = System.Convert.ToInt32(Time.time - startTime);
			currentminutes = (minutes - (currentTime/60));
			currentseconds = (seconds - (currentTime%60));
		}else{
			timelabel.text = "00:00";
			
			// This keeps the else branch taken on later frames. ChangeScene then loads the scene
			// index after the one saved in Start.
			currentminutes = -1;
			
			Invoke("ChangeScene", 0.5f);
		}
	}
	
	private void ChangeScene()
	{
		Application.LoadLevel(currentScene+1);
	}
}
