/*
 * Spawns one big monster beside the player when the player enters this trigger, unless the game is
 * paused or the water gauge is empty. The static makeMon flag declared here is cleared in Start,
 * and once it is set no instance of this class spawns again. Each spawn plays this object's audio
 * and raises WarningControl_Script.makeWarning.
 */
using UnityEngine;

public class AbsoluteSpawn_Big : MonoBehaviour {
	public  Transform target;
	
	public Transform playerCameraTr;
	
	public GameObject BigMonsetrObj;
	
	public static bool makeMon;

	
	
	private Transform playerTr;
	
	private int enemypercent;
	
	
	// Use this for initialization
	void Start () {
		playerTr = GameObject.FindWithTag("Player").GetComponent<Transform>();
		
		makeMon = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(!GameManager_Script.pausegame && !waterGauge_Script.iswaterzero){
		
			if(col.gameObject.tag == "Player"){
				
				if(!makeMon){
					Vector3 relativePos = target.position - transform.position;
					
					Quaternion rotation = Quaternion.LookRotation(relativePos);
					
					float dist = 6.0f;
					
					// localEulerAngles.y lies in 0 to 360. A camera yaw up to 180 puts the monster
					// 6 units toward -x from the player; a larger yaw puts it 6 units toward +x.
					if(playerCameraTr.localEulerAngles.y<=180.0f){
						GameObject instEnemyNormal = (GameObject)Instantiate(BigMonsetrObj, new Vector3(playerTr.position.x-dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
					}else{
						GameObject instEnemyNormal = (GameObject)Instantiate(BigMonsetrObj, new Vector3(playerTr.position.x+dist, gameObject.transform.position.y+4.2f, gameObject.transform.position.z), rotation);
					}
					
					audio.Play();
					
					WarningControl_Script.makeWarning = true;
					
					makeMon = true ;
				}
				// This runs even when makeMon was already set, so the trigger is removed 3 seconds
				// after any player entry.
				Destroy(gameObject, 3.0f);
			}
		}
	}
}
