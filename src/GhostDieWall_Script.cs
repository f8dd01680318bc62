/*
 * Kills monster-tagged objects that enter or remain in this trigger: it picks a death clip by the
 * object's name, plays it, spawns a two-second effect at the object's position, destroys it and
 * clears BigMonsterSpawner_Script.makeMon.
 */
using UnityEngine;
using System.Collections;

public class GhostDieWall_Script : MonoBehaviour {
	// blood effect
	public GameObject DieEffect;
	public AudioClip mandieaudio;
	public AudioClip updieaudio;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "monster") {
			Debug.Log("col obj : "+col.gameObject.name);
			// An object named Bigmop(Clone) gets mandieaudio; every other monster-tagged object
			// gets updieaudio.
			if(col.gameObject.name == "Bigmop(Clone)"){
				audio.clip = mandieaudio;
			}else{
				audio.clip = updieaudio;
			}
			audio.Play ();

			StartCoroutine (CreateDieEffect(col.transform.position));
			Destroy(col.gameObject);
			BigMonsterSpawner_Script.makeMon = false;
		}
	}

	/// <summary>
	/// Repeats the enter handling for a collider that is already inside the trigger.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "monster") {
			Debug.Log("col obj : "+col.gameObject.name);
			if(col.gameObject.name == "Bigmop(Clone)"){
				audio.clip = mandieaudio;
			}else{
				audio.clip = updieaudio;
			}

			audio.Play ();
			StartCoroutine (CreateDieEffect(col.transform.position));

			Destroy(col.gameObject);
			BigMonsterSpawner_Script.makeMon = false;
		}
	}

	IEnumerator CreateDieEffect(Vector3 pos) {
		GameObject _blood1 = (GameObject)Instantiate (DieEffect, pos, Quaternion.identity);
		Destroy (_blood1, 2.0f);
		
		yield return null;
	}
}
