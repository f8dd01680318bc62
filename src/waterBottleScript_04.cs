using UnityEngine;

public class waterBottleScript_04 : MonoBehaviour {
	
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
		// No refill is possible once the water gauge reads zero.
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
	/// Deactivates the bottle 0.3 seconds after pickup. A second entry before that repeats the
	/// refill and the sound.
	/// </summary>
	private void SetActiveWater()
	{
		gameObject.SetActive(false);
	}
	
	
	
}
