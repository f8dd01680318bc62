/*
 * Acts as a single-use water pickup, filling the gauge slider completely on player contact with a
 * sound.
 */
using UnityEngine;

public class waterBottleScript_06 : MonoBehaviour {
    public UISlider waterslider;

    private AudioSource wateraudio;

    public AudioClip wateraudioClip;
    
	void Start () {
        wateraudio = GetComponent<AudioSource>();
    }

	void Update () {

    }

    void OnTriggerEnter (Collider col) {
        // Pickups stop working after the gauge sets iswaterzero.
        if (waterGauge_Script.iswaterzero == false &&  col.gameObject.tag == "Player") {
            waterslider.value = 1.0f;
            wateraudio.PlayOneShot(wateraudioClip);
            // The short delay keeps the pickup sound from being cut off by deactivation.
            Invoke("SetActiveWater",0.3f);
        }
    }

    void SetActiveWater () {
        gameObject.SetActive(false);
    }

}
