/*
 * Rolls for a big-monster spawn while the player stays inside this trigger. Entering stamps
 * startTime. Each OnTriggerStay more than 3 seconds later rolls once against a per-level
 * percentage from makeEnemyPercentage, then restarts the timer. The static makeMon flag is cleared
 * in Start and is also read and set by the normal and up spawners, so the first spawn by any of
 * them halts further random spawns.
 */
using UnityEngine;

public class BigMonsterSpawner_Script : MonoBehaviour {
	
	public  Transform target;
	
	public Transform playerCameraTr;

	public GameObject BigMonsetrObj;
	
	public static bool makeMon;

	
	
	private Transform playerTr;
	
	private int enemypercent;
	private float startTime;
	private float spawnTime;
	
	
	// Use this for initialization
	void Start () {
		playerTr = GameObject.FindWithTag("Player").GetComponent<Transform>();
		
		
		makeMon = false;
		
		makeEnemyPercentage();
		
	}
	
	private void makeEnemyPercentage()
	{
		// Level indexes not listed leave enemypercent at 0, and since rolls run from 0 to 99 the
		// test randomNum < 0 never passes. Level 22, with 100, spawns on every roll.
		int currentLevel = Application.loadedLevel;
		switch (currentLevel)
		{
		case 4:
			enemypercent = 10;
			break;
		case 7:
			enemypercent = 10;
			break;
		case 10:
			enemypercent = 15;
			break;
		case 13:
			enemypercent = 18;
			break;
		case 16:
			enemypercent = 20;
			break;
		case 19:
			enemypercent = 20;
			break;
		case 22:
			enemypercent = 100;
			break;
		default:
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player"){
			startTime = Time.time;
		}
	}
	
	void OnTriggerStay(Collider col)
	{
		if(!GameManager_Script.pausegame && !waterGauge_Script.iswaterzero){
		
		if(col.gameObject.tag == "Player"){
			
			float currentTime = Time.time - startTime;
			
			if(!makeMon){
				if(currentTime >3.0f){
					
					// Random.Range with ints excludes the upper bound, giving 0 to 99. At level
					// 10, with enemypercent 15, rolls 0 to 14 spawn, a 15% chance.
					int randomNum = Random.Range(0,100);
					Debug.Log("randomNum : " + randomNum);
					
					
					if(randomNum < enemypercent){
						Vector3 relativePos = target.position - transform.position;
						
						Quaternion rotation = Quaternion.LookRotation(relativePos);
						
						float dist = 6.0f;
						
						if(playerCameraTr.localEulerAngles.y<=180.0f){
							GameObject instEnemyNormal = (GameObject)Instantiate(BigMonsetrObj, new Vector3(playerTr.position.x-dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
						}else{
							GameObject instEnemyNormal = (GameObject)Instantiate(BigMonsetrObj, new Vector3(playerTr.position.x+dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
						}
						
						audio.Play();
						
						WarningControl_Script.makeWarning = true;
						
						makeMon = true ;
					}
					
					
					
					// The timer restarts after every roll, hit or miss, so the player gets at most
					// one roll per 3-second stretch inside the trigger.
					startTime = Time.time;
				}
			}

			
		}
		}
	}
}
