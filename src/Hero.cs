using UnityEngine;
using System.Collections;

public class Hero : MonoBehaviour {

	public GameObject m_bullet;
	private  float nextTime;
	private  float shootRate;
	public AudioSource	AS;
	public MeshRenderer _renderer;
	private Animation _animation;

	public UISlider batteryus;

	private float power = 90;
	// Use this for initialization
	void Start () 
	{
		nextTime = 0.0f;
		shootRate = 1.5f;
		_renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shoots only for a shot that Fire started and paid for.
		if(batteryus.value>0 && Fire.ClickAttackBtn && Fire.isFire)
		{
			// Limits shots to one per shootRate (1.5 s).
			if (Time.time > nextTime)
			{
				fire();

				// Clearing Fire.isFire here lets Fire start another shot.
				Fire.isFire = false;
				nextTime = Time.time + shootRate;
			}
		}
	}
	
	void fire()
	{
		StartCoroutine(ShowMuzzleFlash());
		GameObject bullet;	
		
		bullet = Instantiate(m_bullet,gameObject.transform.position,gameObject.transform.rotation)as GameObject;
		
		bullet.rigidbody.AddForce(gameObject.transform.forward * power);
		AS.Play();
	}
	
	IEnumerator ShowMuzzleFlash()
	{
		_renderer.enabled = true;
		
		// A 0.01 s wait is usually shorter than a frame, so the flash shows for about one frame.
		yield return new WaitForSeconds(.01f);
		
		_renderer.enabled = false;
	}
}
