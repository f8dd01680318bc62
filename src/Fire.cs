/*
 * Turns a press flagged in the static ClickAttackBtn into one shot: with battery at least 0.1 and
 * no shot running, it shows the gun, plays the shoot clip and takes 0.1 battery.
 */
using UnityEngine;

public class Fire : MonoBehaviour {
	public static bool isFire;
	[System.Serializable]
	public class Anim 
	{
		public AnimationClip shoot;
	}
	
	public static bool ClickAttackBtn;
	public UISlider batteryus;
	private bool usebattery;
	
	
	public Anim anim;
	public Animation _animaition;
	public GameObject shootgun;
	// Use this for initialization
	void Start () 
	{
		isFire = false;
		ClickAttackBtn = false;
		usebattery = false;
		shootgun.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(batteryus.value>=0.1f && ClickAttackBtn && !isFire)
		{
			shootgun.SetActive(true);
			_animaition.clip = anim.shoot;
			_animaition.Play();
			
			if(!usebattery)
			{
				batteryus.value -= 0.1f;
				usebattery = true;
				
			}
			
			isFire = true;
			// Once the clip's length has passed, ReanimateIdle clears both static flags and hides
			// the gun again.
			Invoke("ReanimateIdle",_animaition["shoot"].length);
		}
	}
	
	void ReanimateIdle()
	{
		isFire = false;
		ClickAttackBtn = false;
		usebattery = false;
		shootgun.SetActive(false);
	}
	
	
	
	
	
	
}
