/*
 * Controls a monster that chases the Player-tagged object, dies to one bullet, and sinks before
 * removing itself. Start caches components, adds a disabled TweenPosition and starts two per-frame
 * coroutines: CheckMonsterState sets attack and schedules the ending scene within attackDist, and
 * MonsterAction steers the agent and animator from monsterState. A bullet lowers hp; at zero
 * MonsterDie stops both coroutines and sets state die. After that, Update drives the sinking tween
 * and schedules DestroySelf, which clears BigMonsterSpawner_Script.makeMon.
 */
using UnityEngine;
using System.Collections;

public class NormalMonster_Script : MonoBehaviour {
	public enum MonsterState{idle, attack, hit, die};
	public MonsterState monsterState;
	public GameObject normalMon;
	// 몬스터의 Transform component 담을 변수
	private Transform monsterTr; 
	private Transform playerTr; // the character

	private NavMeshAgent nvAgent; // Movement
	private Animator _animator; // Animation

	/// <summary>
	/// Hash of the hit state's full path; Update compares it with the current state to clear isHit.
	/// </summary>
	private int hashhit; // Hit State Hash
	
	// ---- Effect
	public GameObject bloodEffect;
	public GameObject dieBoomEffect;
	public GameObject bloodDecal; // 블러드 Texture decal

	public AudioClip attackaudio;
	public AudioClip dieaudio;
	bool isDie;

	TweenPosition tp;

	float startTime;
	float soundTime;

	/// <summary>
	/// In world units; at 0.5 or closer GoEndingScene is scheduled.
	/// </summary>
	float attackDist = 0.5f;  // distance to attack
	int hp = 1;

	// Use this for initialization
	void Start () {
		// Initialize
		monsterTr = gameObject.GetComponent<Transform>();
		playerTr = GameObject.FindWithTag ("Player").GetComponent<Transform> ();
		nvAgent = gameObject.GetComponent<NavMeshAgent> ();
		_animator = gameObject.GetComponent<Animator> ();
		hashhit = Animator.StringToHash ("Base Layer.hit"); 

		StartCoroutine (CheckMonsterState ());
		StartCoroutine (MonsterAction ());
		nvAgent.destination = playerTr.position;

		// The tween is added at runtime and kept disabled, so it does nothing until Update reaches
		// the die branch.
		tp = gameObject.AddComponent<TweenPosition>();
		tp.enabled = false;

		playSound ();
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if ( monsterState != MonsterState.die ) {
			nvAgent.destination = playerTr.position;

			Debug.Log ("notdie");
			}
		else {
			// Once dead, this branch runs every frame: from is reset to the current position, to
			// is set 0.2 lower, and DestroySelf is invoked again each frame, so the first call,
			// 2.5 s after death, removes the object.
			tp.enabled = true;
			tp.from = monsterTr.position;
			tp.to = new Vector3 (monsterTr.position.x, monsterTr.position.y-0.2f, monsterTr.position.z);
			tp.duration = 5.0f;
			tp.style = UITweener.Style.Once;
			
			Invoke ("DestroySelf", 2.5f);
			Debug.Log ("die");
		}

		// Hit Animation Tweak
		if (_animator.GetCurrentAnimatorStateInfo (0).nameHash == hashhit) {
			// isHit goes back to false as soon as the hit state is current, leaving the next
			// bullet to set it again.
			_animator.SetBool ("isHit", false);
		} 

		if (_animator.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash("Base Layer.die")) {
			// The same reset for isDie once the die state is current.
			_animator.SetBool ("isDie", false);
		} 

		soundTime = Time.time - startTime;
		if(soundTime > 6.0f) {
			playSound();
			Debug.Log("play sound");
			startTime = Time.time;
		}
	}

	void playSound() {
		audio.clip = attackaudio;
		audio.loop = false;
		audio.Play ();
	}

	IEnumerator CheckMonsterState() {
		while (!isDie) {
			yield return null;		
			float dist = Vector3.Distance(playerTr.position ,monsterTr.position);

			// The state is set to attack on every pass, whatever the distance.
			monsterState = MonsterState.attack ;
			if(dist <= attackDist) {
				// Within 0.5 units this schedules GoEndingScene 0.2 s later, again on each frame
				// that the player stays that close.
				Invoke("GoEndingScene",0.2f);
			}
		}
	}
	
	IEnumerator MonsterAction() {
		while (!isDie) {
			switch(monsterState) {
			case MonsterState.idle :
				// Computing in NavMeshAgent
				nvAgent.Stop();
				_animator.SetBool("startnormalattack",false);
				break;
				
			case MonsterState.attack :
				nvAgent.destination = playerTr.position ;
				_animator.SetBool("startnormalattack",true);
				break;
			}
			yield return null;
		}
	}

	void OnCollisionEnter(Collision col){
		// Shot from player
		if (col.gameObject.tag == "bullet") {
			StartCoroutine (CreateBloodEffect(col.transform.position));
			
			int _damage = 1;
			// hp starts at 1 and damage is 1, so the first bullet takes hp to 0 and triggers
			// death.
			hp -= _damage;
			
			if(hp <= 0){
				// is Die ?
				Debug.Log ("monster die");

				// Stops any attack clip still playing, so only the die clip is heard.
				audio.Stop();
				audio.PlayOneShot(dieaudio);
				MonsterDie();
			}
			
			// Destroy bullet
			Destroy(col.gameObject);
			// isHit is set even on the killing shot, after MonsterDie has run.
			_animator.SetBool("isHit",true);
		}

	}
	
	// Make blood
	IEnumerator CreateBloodEffect(Vector3 pos) {
		GameObject _blood1 = (GameObject)Instantiate (bloodEffect, pos, Quaternion.identity);
		Destroy (_blood1, 2.0f);

		GameObject _boom = (GameObject)Instantiate (dieBoomEffect, pos, Quaternion.identity);

		Destroy (_boom, 2.0f);


		// Instantiate Blood Decal
		Vector3 decalPos = new Vector3 (monsterTr.position.x-1.0f, monsterTr.position.y - 0.8f, monsterTr.position.z);
		Quaternion decalRot = Quaternion.Euler (90, 0, 0);
		GameObject _blood2 = (GameObject)Instantiate (bloodDecal, decalPos, decalRot);
		float _scale = Random.Range (1.5f, 3.5f);


		_blood2.transform.localScale = new Vector3 (_scale, 1, _scale);
		Destroy (_blood2, 4.0f);
		yield return null;
	}

	// When Monster die
	void MonsterDie() {
		// Make stop all coroutine
		StopAllCoroutines ();
		 
		// Setting die makes Update switch to its sinking branch from the next frame.
		isDie = true;
		
		monsterState = MonsterState.die;
		
		nvAgent.Stop ();

		_animator.SetBool ("isDie", true);
		 
		// Disables the first CapsuleCollider found on this object or its children.
		GetComponentInChildren<CapsuleCollider> ().enabled = false;
	} 

	// Destroy Monster
	void DestroySelf() {
		Destroy (gameObject);
		// Clears the same spawner flag that GhostDieWall_Script clears when it removes a monster.
		BigMonsterSpawner_Script.makeMon = false;
	}

	// Go Ending Scene
	void GoEndingScene() {
		Application.LoadLevel (25);
	}
}
