/*
 * Rolls for a spawn of NormalUPMonsetrObj while the player stays in this trigger, with a per-level
 * chance from makeEnemyPercentage. Timing matches the other random spawners: entry stamps
 * startTime, and a stay callback more than 3 seconds later rolls once and restarts the timer. It
 * shares BigMonsterSpawner_Script.makeMon, so a spawn here stops the other spawners on that flag,
 * and their spawns stop this one.
 */
using UnityEngine;

public class NormalUpMonSpawner_Script : MonoBehaviour {
	
	public  Transform target;
	
	public GameObject NormalUPMonsetrObj;
	
	public Transform playerCameraTr;
	
	private Transform playerTr;
	
	
	private int enemypercent;
	private float startTime;
	private float spawnTime;
	
	
	// Use this for initialization
	void Start () {
		playerTr = GameObject.FindWithTag("Player").GetComponent<Transform>();
		
		
		makeEnemyPercentage();
		
	}
	
	private void makeEnemyPercentage()
	{
		// Index 19 gets 23 and index 22 gets 22. Any index not listed keeps enemypercent at 0,
		// which no roll from 0 to 99 can beat.
		int currentLevel = Application.loadedLevel;
		switch (currentLevel)
		{
		case 4:
			enemypercent = 15;
			break;
		case 7:
			enemypercent = 15;
			break;
		case 10:
			enemypercent = 15;
			break;
		case 13:
			enemypercent = 20;
			break;
		case 16:
			enemypercent = 20;
			break;
		case 19:
			enemypercent = 23;
			break;
		case 22:
			enemypercent = 22;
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
				
				if(!BigMonsterSpawner_Script.makeMon){
					if(currentTime >3.0f){
						
						int randomNum = Random.Range(0,100);
						Debug.Log("randomNum : " + randomNum);
						
						
						
						if(randomNum < enemypercent){
							Vector3 relativePos = target.position - transform.position;
							
							Quaternion rotation = Quaternion.LookRotation(relativePos);
							
							// This spawner places its monster 3 units to the side of the player,
							// nearer than the 5 or 6 used by the other spawners.
							float dist = 3.0f;
							
							if(playerCameraTr.localEulerAngles.y<=180.0f){
								GameObject instEnemyNormal = (GameObject)Instantiate(NormalUPMonsetrObj, new Vector3(playerTr.position.x-dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
							}else{
								GameObject instEnemyNormal = (GameObject)Instantiate(NormalUPMonsetrObj, new Vector3(playerTr.position.x+dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
							}
							
							audio.Play();
							
							WarningControl_Script.makeWarning = true;
							
							BigMonsterSpawner_Script.makeMon = true ;
						}
						
						
						
						// Resetting after every roll means at most one roll falls in each 3-second
						// stretch.
						startTime = Time.time;
					}
				}
				
				
			}
		}
	}
}
