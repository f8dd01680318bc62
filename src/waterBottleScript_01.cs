using UnityEngine;

public class waterBottleScript_01 : MonoBehaviour {
	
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
		// Pickups do nothing once the water gauge has reached zero.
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
	/// Runs 0.3 seconds after pickup, so the sound starts before the bottle hides. Another entry
	/// before then would refill and play again.
	/// </summary>
	private void SetActiveWater()
	{
		gameObject.SetActive(false);
	}
	
	

}
