/*
 * Rolls for a normal-monster spawn while the player stays inside this trigger, using the same
 * timing as BigMonsterSpawner_Script. Entry stamps startTime, and each stay callback more than 3
 * seconds later rolls once and restarts the timer. It reads and sets
 * BigMonsterSpawner_Script.makeMon, so once it or another spawner sharing that flag has spawned,
 * it stays idle until the flag is cleared.
 */
using UnityEngine;

public class NormalMonsterSpawner_Script : MonoBehaviour {
	
public  Transform target;
	
	public Transform playerCameraTr;

	public GameObject NormalMonsetrObj;
	

	
	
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
		// Unlisted level indexes leave enemypercent at 0, so no roll ever succeeds there. Listed
		// levels range from 10 at index 4 to 20 at indexes 19 and 22.
		int currentLevel = Application.loadedLevel;
		switch (currentLevel)
		{
		case 4:
			enemypercent = 10;
			break;
		case 7:
			enemypercent = 12;
			break;
		case 10:
			enemypercent = 13;
			break;
		case 13:
			enemypercent = 15;
			break;
		case 16:
			enemypercent = 15;
			break;
		case 19:
			enemypercent = 20;
			break;
		case 22:
			enemypercent = 20;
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
				
				// This is checked before the time test, so while the flag is set the timer is not
				// restarted and elapsed time keeps growing. If the flag is later cleared, the next
				// stay callback rolls at once.
				if(!BigMonsterSpawner_Script.makeMon){
					if(currentTime >3.0f){
						
						
						
						Debug.Log("play random");
						
						int randomNum = Random.Range(0,100);
						Debug.Log("randomNum : " + randomNum);
						Debug.Log("enemypercent : " + enemypercent);
						
						
						// With rolls of 0 to 99, enemypercent 13 at level 10 spawns on 0 to 12, a
						// 13% chance per roll.
						if(randomNum < enemypercent){
							
							
							
							Vector3 relativePos = target.position - transform.position;
							
							Quaternion rotation = Quaternion.LookRotation(relativePos);
							
							float dist = 5.0f;
							
							// A yaw up to 180 places the monster 5 units toward -x from the
							// player, and a larger yaw 5 units toward +x.
							if(playerCameraTr.localEulerAngles.y<=180.0f){
								GameObject instEnemyNormal = (GameObject)Instantiate(NormalMonsetrObj, new Vector3(playerTr.position.x-dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
							}else{
								GameObject instEnemyNormal = (GameObject)Instantiate(NormalMonsetrObj, new Vector3(playerTr.position.x+dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
							}
							
							audio.Play();
							
							WarningControl_Script.makeWarning = true;
							
							BigMonsterSpawner_Script.makeMon = true ;
						}
						
						
						
						startTime = Time.time;
					}
				}
				
				
			}
		}
	}
}
