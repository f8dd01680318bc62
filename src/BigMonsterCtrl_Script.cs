/*
 * Drives a monster that chases the Player-tagged object through a NavMeshAgent, restarts an attack
 * clip every six seconds and spawns effects where bullets hit it. Start caches components and
 * launches two coroutines that each run once per frame while isDie is false. CheckMonsterState
 * measures the distance and writes monsterState, and MonsterAction reads it to steer the agent and
 * the animator. Coming within attackDist of the player schedules a scene change.
 */
using UnityEngine;
using System.Collections;

public class BigMonsterCtrl_Script : MonoBehaviour {
	public enum MonsterState{idle,attack};
	public MonsterState monsterState; // 초기 몬스터 상태
	
	// 몬스터 컴포넌트 변수 
	private Transform monsterTr;
	private Transform playerTr; // Character
	private NavMeshAgent nvAgent; // Movement
	private Animator _animator; // Animation

	private int hp = 1;
	private bool isDie;

	// Effect
	public GameObject bloodEffect;
	public GameObject dieBoomEffect;
	public GameObject bloodDecal; // Blood Texture decal

	/// <summary>
	/// Distance in world units at or below which CheckMonsterState schedules GoEndingScene.
	/// </summary>
	float attackDist = 1.0f;

	public AudioClip attackaudio;
	public AudioClip dieaudio;
	float startTime;
	float soundTime;

	// Use this for initialization
	void Start () {
		monsterTr = gameObject.GetComponent<Transform>();
		// FindWithTag gives null when no object carries the Player tag, and GetComponent on it
		// then throws, so the scene needs a Player-tagged object before this monster starts.
		playerTr = GameObject.FindWithTag ("Player").GetComponent<Transform> ();
		nvAgent = gameObject.GetComponent<NavMeshAgent> ();
		_animator = gameObject.GetComponent<Animator> ();

		StartCoroutine (CheckMonsterState ());
		StartCoroutine (MonsterAction ());
		nvAgent.destination = playerTr.position;

		playSound ();
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Look player
		nvAgent.destination = playerTr.position;

		// Seconds since the clip last started; e.g. a start at t=10 replays on the first frame
		// after t=16 and resets the timer there.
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
	
	/// <summary>
	/// Only objects tagged bullet are handled; any other collision is ignored.
	/// </summary>
	void OnCollisionEnter(Collision col){
		// Shot from player
		if (col.gameObject.tag == "bullet") {
			// Instantiate blood
			StartCoroutine (CreateBloodEffect(col.transform.position));
			
			// Destroy bullet
			Destroy(col.gameObject);
		}
	}
	
	IEnumerator CheckMonsterState() {
		while (!isDie) {
			// The yield comes before the measurement, so each check runs one frame after the
			// previous one.
			yield return null;		
			float dist = Vector3.Distance(playerTr.position ,monsterTr.position);
			
			// While the player stays within 1.0 units, every frame schedules another GoEndingScene
			// call 0.2 s later; both branches set attack, so after the first check MonsterAction
			// always chases.
			if(dist <= attackDist) {
				monsterState = MonsterState.attack ;
				Debug.Log("Go Ending");
				Invoke("GoEndingScene",0.2f);
			}else{
				monsterState = MonsterState.attack;
			}
		}
	}
	
	IEnumerator MonsterAction() {
		while (!isDie) {
			// On the very first pass monsterState still holds its inspector value, because
			// CheckMonsterState yields before its first assignment.
			switch(monsterState) {
			case MonsterState.idle :
				// Computing in NavMeshAgent
				nvAgent.Stop();
				_animator.SetBool("StartAttack",false);
				break;
				
			case MonsterState.attack :
				nvAgent.destination = playerTr.position ;
				_animator.SetBool("StartAttack",true);
				break;
			}
			yield return null;
		}
	}
	
	// Make blood
	IEnumerator CreateBloodEffect(Vector3 pos) {
		GameObject _blood1 = (GameObject)Instantiate (bloodEffect, pos, Quaternion.identity);
		Destroy (_blood1, 2.0f);
		
		GameObject _boom = (GameObject)Instantiate (dieBoomEffect, pos, Quaternion.identity);
		Destroy (_boom, 2.0f);
		
		// The decal is placed 1 unit lower on x and 0.8 lower on y than the monster's pivot, and
		// rotated 90 degrees about x.
		Vector3 decalPos = new Vector3 (monsterTr.position.x-1.0f, monsterTr.position.y - 0.8f, monsterTr.position.z);
		Quaternion decalRot = Quaternion.Euler (90, 0, 0);
		GameObject _blood2 = (GameObject)Instantiate (bloodDecal, decalPos, decalRot);
		// Random width and depth between 1.5 and 3.5 with height kept at 1; the decal lasts 4 s,
		// twice as long as the two effects above.
		float _scale = Random.Range (1.5f, 3.5f);
		
		_blood2.transform.localScale = new Vector3 (_scale, 1, _scale);
		Destroy (_blood2, 4.0f);
		
		yield return null;
	}

	// Go Ending Scene
	void GoEndingScene() {
		Application.LoadLevel (24);
	}
}
