/*
 * Treats this object's UISlider as a battery gauge, draining it over time and refilling it after
 * ad results. While not paused it loses 0.00011 every 5 seconds, or 0.00065 every frame when the
 * static minusbattery flag is set. The UnityAdsHelper ad flags are read and cleared each frame,
 * even while paused.
 */
using UnityEngine;

public class batteryGauge_Script : MonoBehaviour {
	
	public UISprite batteryfrontSprite;
	
	private UISlider us;

	private float startTime;
	private float currentTime;
	
	private float timerate;
	private float nexttime;
	
	private int step;

	
	public static bool minusbattery;
	
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		timerate = 5.0f;
		nexttime = 0.0f;
		
		us = gameObject.GetComponent<UISlider>();
		
		//minus battery setting
		if(Application.loadedLevel!= 9)
		{
			// Every level except index 9 starts full; index 9 starts at 0.1 through the else
			// branch.
			us.value = 1.0f;
		}else{
			us.value = 0.1f;
		}
		
		
		minusbattery = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if(!GameManager_Script.pausegame){
			currentTime = Time.time - startTime;
		
		if(minusbattery==true && us.value>0.0f)
		{
				us.value -= 0.00065f;
		}else{
			if(us.value>0.0f){
				if(currentTime > nexttime )
			{
				us.value -= 0.00011f;
				// Pushing nexttime forward by timerate makes the next step wait until elapsed time
				// passes 5, 10, 15 seconds and so on.
				nexttime+=timerate;
			}
					
			}else{
				us.value = us.value;
			}
			
					
					

			}
		
		
			
		

		}else{
			us.value = us.value;
		}

		
		if(UnityAdsHelper.SuccessAds){
			us.value = 1.0f;
			Debug.Log("refill battery");
			// Clearing the flag makes each ad result refill the gauge only once.
			UnityAdsHelper.SuccessAds = false;
		}
		
		if(UnityAdsHelper.SkipAds){
			// A skipped ad adds 0.3 when the gauge is below 0.7, so 0.5 becomes 0.8. From 0.7 up
			// it sets the gauge to 1.0 instead.
			if(us.value < 0.7f)
			{
				us.value +=0.3f;
				
			}else{
				us.value = 1.0f;
			}
			
			Debug.Log("refill battery skip");
			UnityAdsHelper.SkipAds = false;
		}


	}
	
	



}
