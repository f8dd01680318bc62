using UnityEngine;

public class AttackBtn_Script : MonoBehaviour {
	public UISlider batteryus;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickAttackBtn() {
		if (batteryus.value >= 0.1f) {
						if (!Fire.ClickAttackBtn) {
								Fire.ClickAttackBtn = true;
						}
				} else {
						Fire.ClickAttackBtn = false;
				}
	}
}
