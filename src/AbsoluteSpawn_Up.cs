/*
 * Spawns one NormalUPMonsetrObj instance 6 units beside the player when the player enters this
 * trigger, unless the game is paused or the water gauge is empty. Like the normal absolute
 * spawner, it shares BigMonsterSpawner_Script.makeMon with the random spawners and clears that
 * flag in Start. It destroys the trigger 3 seconds after the player enters.
 */
using UnityEngine;

public class AbsoluteSpawn_Up : MonoBehaviour {
	public  Transform target;
	
	public Transform playerCameraTr;
	
	public GameObject NormalUPMonsetrObj;
	

	
	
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
					// The rotation faces along the vector from this trigger to target, whatever
					// the player's position.
					Vector3 relativePos = target.position - transform.position;
					
					Quaternion rotation = Quaternion.LookRotation(relativePos);
					
					float dist = 6.0f;
					
					if(playerCameraTr.localEulerAngles.y<=180.0f){
						GameObject instEnemyNormal = (GameObject)Instantiate(NormalUPMonsetrObj, new Vector3(playerTr.position.x-dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
					}else{
						GameObject instEnemyNormal = (GameObject)Instantiate(NormalUPMonsetrObj, new Vector3(playerTr.position.x+dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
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
