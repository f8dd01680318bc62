using UnityEngine;

public class waterBottleScript_02 : MonoBehaviour {
	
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
		// Once the water gauge is at zero, this bottle can no longer be picked up.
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
	/// Called 0.3 seconds after the pickup. A repeat entry in that window refills again and plays
	/// the clip again.
	/// </summary>
	private void SetActiveWater()
	{
		gameObject.SetActive(false);
	}
	
	
	
}
