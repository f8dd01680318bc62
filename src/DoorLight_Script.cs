/*
 * Turns this object red and plays a clip when the second switch is pressed while
 * DoorOpenNew_Script reports the door closing, and green otherwise; an empty battery forces green.
 */
using UnityEngine;

public class DoorLight_Script : MonoBehaviour {

	public static bool changelight = false;

	public UISlider batteryus;
	
	AudioSource dooraudio;

	public AudioClip doorclip;
		
	// Use this for initialization
	void Start () {
		renderer.material.color = new Color(0,1,0.3f,1);
		dooraudio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// changelight stays true after one colour change, so the clip plays once per press until
		// DoorOpenNew_Script finishes moving and clears it.
		if(changelight == false && GameManager_Script.clickSwitch2 == true)
		{
			if(DoorOpenNew_Script.closedoor == true)
			{
				changeredcolor();
			}
			else {
				changegreencolor();
			}
		}
		if(batteryus.value <= 0)
		{
			renderer.material.color = new Color(0,1,0.3f,1);
		}
	}

	void changegreencolor()
	{
		renderer.material.color = new Color(0,1,0.3f,1);
		changelight = true;
		dooraudio.PlayOneShot(doorclip);
	}

	void changeredcolor()
	{
		renderer.material.color = new Color(1,0.1f,0,1);
		changelight = true;
		dooraudio.PlayOneShot(doorclip);
	}
}
