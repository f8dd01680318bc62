using UnityEngine;

public class waterBottleScript_03 : MonoBehaviour {
	
	//slider
	public UISlider waterslider;
	
	//Audio
	private AudioSource wateraudio;
	public AudioClip wateraudioClip;
	
	// Use this for initialization
	void Start () {
		wateraudio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Ignored after the water gauge has hit zero.
		if(!waterGauge_Script.iswaterzero){
			
			if(col.gameObject.tag =="Player")
			{
				//add water
				waterslider.value = 1.0f;
				
				//audio play once
				wateraudio.PlayOneShot(wateraudioClip);
				
				
				
				//Set active false
				Invoke("SetActiveWater", 0.3f);
			}
		}
		
	}
	
	/// <summary>
	/// Hides the bottle 0.3 seconds after pickup so the sound can start first. Until then, a
	/// re-entry refills and plays again.
	/// </summary>
	private void SetActiveWater()
	{
		gameObject.SetActive(false);
	}
	
	
	
}
