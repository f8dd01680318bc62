using UnityEngine;

public class ChangeHintLabel : MonoBehaviour {

	UILabel pageLabel;


	// Use this for initialization
	void Start () {
		pageLabel = gameObject.GetComponent<UILabel>();

	
	}
	
	// Update is called once per frame
	void Update () {
	
		int num = HintImageChange_4Stage.pageNum + 1;
		pageLabel.text = num.ToString();

	}
}
