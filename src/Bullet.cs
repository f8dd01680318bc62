using UnityEngine;

public class Bullet : MonoBehaviour {
	UIButton attackbtn;
	// Use this for initialization
	void Start () {
		attackbtn = GameObject.Find ("AttackBtn").GetComponent<UIButton> ();
				attackbtn.isEnabled = false;
		Invoke ("DestroySelf", 1.2f);
				Debug.Log ("make bullet");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void DestroySelf(){
		Destroy (gameObject);
		Debug.Log ("destroy bullet");
	}

	// the button comes back however the bullet goes
	void OnDestroy(){
		attackbtn.isEnabled = true;
	}


}
