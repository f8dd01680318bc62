/*
 * Spawns one normal monster 5 units beside the player when the player enters this trigger, unless
 * the game is paused or the water gauge is empty. It has no flag of its own: it reads and sets
 * BigMonsterSpawner_Script.makeMon and clears it in Start. A spawn here therefore blocks the
 * random spawners that check that flag, and a spawn by any of them blocks this one.
 */
using UnityEngine;

public class AbsoluteSpawn_Normal : MonoBehaviour {
	
	
	
	public  Transform target;
	
	public Transform playerCameraTr;
	
	public GameObject NormalMonsetrObj;
	
	

	
	
	private Transform playerTr;
	
	// Use this for initialization
	void Start () {
		playerTr = GameObject.FindWithTag("Player").GetComponent<Transform>();
		
		BigMonsterSpawner_Script.makeMon = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerEnter(Collider col)
	{
		if(!GameManager_Script.pausegame && !waterGauge_Script.iswaterzero){
			if(col.gameObject.tag == "Player"){
				
				if(!BigMonsterSpawner_Script.makeMon){
					Vector3 relativePos = target.position - transform.position;
					
					Quaternion rotation = Quaternion.LookRotation(relativePos);
					
					float dist = 5.0f;
					
					// A yaw of 0 to 180 places the monster at player x minus 5, and a larger yaw
					// at player x plus 5. Its height is the trigger's y plus 4.2 and its z is the
					// trigger's z.
					if(playerCameraTr.localEulerAngles.y<=180.0f){
						GameObject instEnemyNormal = (GameObject)Instantiate(NormalMonsetrObj, new Vector3(playerTr.position.x-dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
					}else{
						GameObject instEnemyNormal = (GameObject)Instantiate(NormalMonsetrObj, new Vector3(playerTr.position.x+dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
					}
					
					audio.Play();
					
					WarningControl_Script.makeWarning = true;
					
					BigMonsterSpawner_Script.makeMon = true ;
				}
				Destroy(gameObject, 3.0f);
			}
		}
	}
}
