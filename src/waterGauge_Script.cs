/*
 * Drains a UISlider water gauge over time and reacts to shared static flags. A click flag from
 * GameManager_Script adds half a tank, while ad flags from UnityAdsHelper refill it fully or
 * partly. At zero a game-over object is shown, and if the gauge is still empty five seconds later,
 * iswaterzero is set and scene 27 loads.
 */
using UnityEngine;

public class waterGauge_Script : MonoBehaviour {
    private UISlider us;

    private float startTime;
    private float currentTime;
    private float timerate;

    private float nexttime;

    private int step;
    public GameObject watergameover;
    public static bool iswaterzero;

    public GameObject waterRefillbox;

    private AudioSource wateraudio;

    public AudioClip wateraudioClip;

	void Start () {
        watergameover.SetActive(false);
        // The flag is static and outlives the scene, so it is reset here or pickups would stay
        // blocked.
        iswaterzero = false;  

        startTime = Time.time;
        timerate = 1f;
        nexttime = 0;

        us = gameObject.GetComponent<UISlider>();

        // Scene index 9 starts half full.
        if (Application.loadedLevel == 9) {
            us.value = 0.5f;
        }
        else {
            us.value = 1.0f;
        }

        wateraudio = GetComponent<AudioSource>();

    }
    
	void Update () {
        currentTime = Time.time - startTime;

        // Clearing the flag makes each click add 0.5 only once; the refill box then stays hidden
        // for 120 seconds.
        if (GameManager_Script.clickWaterSwitch == true) {
            us.value += 0.5f;
            wateraudio.PlayOneShot(wateraudioClip);
            
            GameManager_Script.collwater = false;
            GameManager_Script.clickWaterSwitch = false;

            waterRefillbox.SetActive(false);
            Invoke("ReactionwaterRefill", 120f);

        }
        else if (us.value > 0) {
            // nexttime steps by one second, so the gauge loses 0.008 a second: a full gauge
            // empties in about 125 seconds.
            if (currentTime > nexttime){
                us.value -= 0.008f;
                nexttime = nexttime + timerate;
            }
 
            watergameover.SetActive(false);
        }
        else {
            us.value = us.value;
            watergameover.SetActive(true);
            
            // This runs on every empty frame, but changeWaterZero rechecks the value, so any
            // refill within five seconds prevents game over.
            Invoke("changeWaterZero", 5.0f);  
        }

        //OpenAdsChance
        if (UnityAdsHelper.SuccessAds_water == true) {
            us.value = 1.0f;

            Debug.Log("refill water");
            UnityAdsHelper.SuccessAds_water = false;
        }

        if (UnityAdsHelper.SkipAds_water == true) {
            
            // For example 0.5 becomes 0.8, while 0.75 becomes 1.0 rather than 1.05.
            if (us.value < 0.7f)
            {
                us.value += 0.3f;
            }
            else
            {
                us.value = 1.0f;
            }

            Debug.Log("refill water skip");
            UnityAdsHelper.SkipAds_water = false;
        }
        
    }

    /// <summary>
    /// Ends the game only if no refill arrived during the delay.
    /// </summary>
    void changeWaterZero() {
        if (us.value <= 0) {
            iswaterzero = true;
            
            Invoke("GoGameOver", 0.5f);
        }
    }

    void GoGameOver()
    {
        Application.LoadLevel(27);
    }

    void ReactionwaterRefill()
    {
        waterRefillbox.SetActive(true);
    }
}
