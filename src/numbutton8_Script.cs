/*
 * Handles the 8 key: each press records 8 in the first slot of passwordnum whose click flag is
 * false and shows it on the matching label.
 */
using UnityEngine;

public class numbutton8_Script : MonoBehaviour {

	public UILabel numlabel0;
	public UILabel numlabel1;
	public UILabel numlabel2;
	public UILabel numlabel3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Click8Btn() {
		
		// Exactly one branch runs per press, advancing the shared cursor by one slot. With all
		// four flags set, nothing changes until okbtn_Script clears them.
		if(GameManager_Script.clickfirst == false)
		{
			GameManager_Script.passwordnum[0] = 8;
			numlabel0.text = GameManager_Script.passwordnum[0].ToString();
			GameManager_Script.clickfirst = true;
		}
		
		else if(GameManager_Script.clicksecond == false)
		{
			GameManager_Script.passwordnum[1] = 8;
			numlabel1.text = GameManager_Script.passwordnum[1].ToString();
			GameManager_Script.clicksecond = true;
		}
		
		else if(GameManager_Script.clickthird == false)
		{
			GameManager_Script.passwordnum[2] = 8;
			numlabel2.text = GameManager_Script.passwordnum[2].ToString();
			GameManager_Script.clickthird = true;
		}
		
		else if(GameManager_Script.clickfourth == false)
		{
			GameManager_Script.passwordnum[3] = 8;
			numlabel3.text = GameManager_Script.passwordnum[3].ToString();
			GameManager_Script.clickfourth = true;
		}
		
	}

}
