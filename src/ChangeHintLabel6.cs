using UnityEngine;

public class ChangeHintLabel6 : MonoBehaviour {

	UILabel pageLabel;


	// Use this for initialization
	void Start () {
		pageLabel = gameObject.GetComponent<UILabel>();

	
	}
	
	// Update is called once per frame
	void Update () {
	
		int num = HintImageChange_6Stage.pageNum + 1;
		pageLabel.text = num.ToString();

	}
}
