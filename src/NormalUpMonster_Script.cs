/*
 * Controls a monster that first slides 3.2 units down over one second, then chases the
 * Player-tagged object through its NavMeshAgent and dies to a single bullet. Start configures the
 * TweenPosition already on the object and launches the two per-frame coroutines: one sets the
 * state and checks reach, the other steers the agent, with no animator calls. On death it disables
 * the agent, tweens 2.5 units up and destroys itself after 3 s, clearing
 * BigMonsterSpawner_Script.makeMon.
 */
using UnityEngine;
using System.Collections;

public class NormalUpMonster_Script : MonoBehaviour {
	public enum MonsterState{idle,attack,hit,die};
	/// <summary>
	/// Starts as attack, so MonsterAction chases from its first pass.
	/// </summary>
	public MonsterState monsterState = MonsterState.attack; // 초기 몬스터 상태
	
	// 몬스터 컴포넌트 변수 
	private Transform monsterTr;
	private Transform playerTr;
	private NavMeshAgent nvAgent;
	private Animator _animator;
	
	// Effect
	public GameObject bloodEffect;
	public GameObject dieBoomEffect;
	public AudioClip attackaudio;
	public AudioClip dieaudio;

	TweenPosition tp;
	
	bool isDie;

	float startTime;
	float soundTime;

	float attackDist = 1.1f;
	int hp = 1;
	
	// Use this for initialization
	void Start () {
		monsterTr = gameObject.GetComponent<Transform>();
		playerTr = GameObject.FindWithTag ("Player").GetComponent<Transform> ();
		nvAgent = gameObject.GetComponent<NavMeshAgent> ();

		// GetComponent rather than AddComponent, so the object must already have a TweenPosition
		// or the next line throws.
		tp = gameObject.GetComponent<TweenPosition>();
		tp.enabled = true;
		tp.from = monsterTr.position;
		// Moves straight down; e.g. a start y of 5 ends at y 1.8.
		tp.to = new Vector3(monsterTr.position.x,monsterTr.position.y-3.2f,monsterTr.position.z);
		tp.duration = 1.0f;
		tp.style = UITweener.Style.Once;
		tp.Play ();
		
		StartCoroutine (CheckMonsterState ());
		StartCoroutine (MonsterAction ());

		playSound ();
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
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
			
			// Anywhere within 1.1 units schedules GoEndingScene 0.2 s later, repeated each frame
			// while the player stays close.
			if(dist <= attackDist) {
				monsterState = MonsterState.attack ;
				Invoke("GoEndingScene",0.2f);
			}else{
				monsterState = MonsterState.attack;
			}
		}
	}
	
	IEnumerator MonsterAction() {
		while (!isDie) {
			switch(monsterState) {
			case MonsterState.idle :
				nvAgent.Stop();
				break;
				
			case MonsterState.attack :
				nvAgent.destination = playerTr.position ;
				break;
			}
			yield return null;
		}
	}
	
	void OnCollisionEnter(Collision col){
		// Shot from player
		if (col.gameObject.tag == "bullet") {
			// Blood Effect & Sound
			StartCoroutine (CreateBloodEffect(col.transform.position));
			
			int _damage = 1;
			hp -= _damage;
			
			// The !isDie check stops a later bullet, arriving during the 3 s before destruction,
			// from restarting the death sequence.
			if(hp <= 0 && !isDie){
				// is Die ?
				audio.Stop();
				audio.PlayOneShot(dieaudio);
				MonsterDie();
			}
		}
	}
	
	// Make blood
	IEnumerator CreateBloodEffect(Vector3 pos) {
		GameObject _blood1 = (GameObject)Instantiate (bloodEffect, pos, Quaternion.identity);

		Destroy (_blood1, 2.0f);
		
		GameObject _boom = (GameObject)Instantiate (dieBoomEffect, pos, Quaternion.identity);
		
		Destroy (_boom, 2.0f);

		yield return null;
	}
	
	// When Monster die
	void MonsterDie() {
		// Make stop all coroutine
		StopAllCoroutines ();

		isDie = true;
		// The agent is turned off so it no longer steers the transform while the rise tween moves
		// it.
		nvAgent.enabled = false;
		monsterState = MonsterState.die;

		tp.enabled = true;
		// Uses localPosition, unlike Start's position; a 0.1 s delay plus a 2.5 s move ends at 2.6
		// s, before DestroySelf at 3 s.
		tp.from = monsterTr.localPosition;
		tp.to = new Vector3(monsterTr.localPosition.x,monsterTr.localPosition.y+2.5f,monsterTr.localPosition.z);
		tp.duration = 2.5f;
		tp.delay = 0.1f;
		tp.style = UITweener.Style.Once;
		tp.Play ();

		Invoke ("DestroySelf", 3.0f);
	}
	
	// Destroy
	void DestroySelf() {
		Destroy (gameObject);
		BigMonsterSpawner_Script.makeMon = false;
	}

	// Go Ending Scene
	void GoEndingScene() {
		Application.LoadLevel (26);
	}
}
