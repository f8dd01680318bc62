/*
 * Unlocks stage buttons and shows clear marks from a saved count of cleared stages. Start loads
 * the count from PlayerPrefs into the shared static GameManager_Script.clearNum. Every frame,
 * Update re-applies that count to both arrays, so a change made elsewhere appears on the next
 * frame. A count of n enables buttons 0 through n, capped at the seventh button, and shows marks 0
 * through n-1.
 */
using UnityEngine;

public class ButtonController_Script : MonoBehaviour 
{

	/// <summary>
	/// Needs at least seven assigned buttons, because indexes 0 to 6 are written directly; a
	/// shorter array throws IndexOutOfRangeException.
	/// </summary>
	public UIButton[] stagebuttons;

	/// <summary>
	/// Needs at least seven assigned objects, one per stage, indexed the same way as stagebuttons.
	/// </summary>
	public GameObject[] clearmarks;


	// Use this for initialization
	void Start ()
	{
		// The key "clearnum" defaults to 0 when nothing has been saved, which leaves only the
		// first button enabled and no marks shown.
		GameManager_Script.clearNum = PlayerPrefs.GetInt("clearnum", 0);


	}
	
	// Update is called once per frame
	void Update () 
	{
		ControllStageOpen();

		ControlClearMarks();
	}


	void  ControllStageOpen()
	{
		// This writes to the console on every frame, because ControllStageOpen runs from Update.
		print ("clearnum : " + GameManager_Script.clearNum);

		// Each case enables the first clearNum+1 buttons; for example, clearNum 2 enables indexes
		// 0, 1 and 2 and disables 3 to 6. Values outside 0 to 7 match no case, so the buttons keep
		// whatever state they already had.
		switch (GameManager_Script.clearNum) 
		{
		case 0 :

			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = false;
			stagebuttons[2].isEnabled = false;
			stagebuttons[3].isEnabled = false;
			stagebuttons[4].isEnabled = false;
			stagebuttons[5].isEnabled = false;
			stagebuttons[6].isEnabled = false;
			
			break;
			
		case 1 :
			
			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = true;
			stagebuttons[2].isEnabled = false;
			stagebuttons[3].isEnabled = false;
			stagebuttons[4].isEnabled = false;
			stagebuttons[5].isEnabled = false;
			stagebuttons[6].isEnabled = false;
			
			break;
			
		case 2 :

			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = true;
			stagebuttons[2].isEnabled = true;
			stagebuttons[3].isEnabled = false;
			stagebuttons[4].isEnabled = false;
			stagebuttons[5].isEnabled = false;
			stagebuttons[6].isEnabled = false;
			
			break;
			
		case 3 :
			
			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = true;
			stagebuttons[2].isEnabled = true;
			stagebuttons[3].isEnabled = true;
			stagebuttons[4].isEnabled = false;
			stagebuttons[5].isEnabled = false;
			stagebuttons[6].isEnabled = false;
			
			break;

		case 4 :
			
			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = true;
			stagebuttons[2].isEnabled = true;
			stagebuttons[3].isEnabled = true;
			stagebuttons[4].isEnabled = true;
			stagebuttons[5].isEnabled = false;
			stagebuttons[6].isEnabled = false;
			
			break;

		case 5 :
			
			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = true;
			stagebuttons[2].isEnabled = true;
			stagebuttons[3].isEnabled = true;
			stagebuttons[4].isEnabled = true;
			stagebuttons[5].isEnabled = true;
			stagebuttons[6].isEnabled = false;
			
			break;

		// Cases 6 and 7 give the same result: all seven buttons are enabled.
		case 6 :
			
			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = true;
			stagebuttons[2].isEnabled = true;
			stagebuttons[3].isEnabled = true;
			stagebuttons[4].isEnabled = true;
			stagebuttons[5].isEnabled = true;
			stagebuttons[6].isEnabled = true;
			
			break;

		case 7 :
			
			stagebuttons[0].isEnabled = true;
			stagebuttons[1].isEnabled = true;
			stagebuttons[2].isEnabled = true;
			stagebuttons[3].isEnabled = true;
			stagebuttons[4].isEnabled = true;
			stagebuttons[5].isEnabled = true;
			stagebuttons[6].isEnabled = true;
			
			break;


				
		}	
	}



	void ControlClearMarks()
	{

		// Marks lag the buttons by one: clearNum n shows marks 0 to n-1, so clearNum 3 shows marks
		// 0, 1 and 2 while buttons 0 to 3 are enabled. Only case 7 shows all seven marks, and
		// counts outside 0 to 7 change nothing.
		switch (GameManager_Script.clearNum) 
		{
		// With nothing cleared, every mark is hidden.
		case 0 :
			
			clearmarks[0].SetActive(false);
			clearmarks[1].SetActive(false);
			clearmarks[2].SetActive(false);
			clearmarks[3].SetActive(false);
			clearmarks[4].SetActive(false);
			clearmarks[5].SetActive(false);
			clearmarks[6].SetActive(false);
			
			break;
			
		case 1 :
			
			clearmarks[0].SetActive(true);
			clearmarks[1].SetActive(false);
			clearmarks[2].SetActive(false);
			clearmarks[3].SetActive(false);
			clearmarks[4].SetActive(false);
			clearmarks[5].SetActive(false);
			clearmarks[6].SetActive(false);
			

			break;
			
		case 2 :
			
			clearmarks[0].SetActive(true);
			clearmarks[1].SetActive(true);
			clearmarks[2].SetActive(false);
			clearmarks[3].SetActive(false);
			clearmarks[4].SetActive(false);
			clearmarks[5].SetActive(false);
			clearmarks[6].SetActive(false);


			break;
			
		case 3 :
			
			clearmarks[0].SetActive(true);
			clearmarks[1].SetActive(true);
			clearmarks[2].SetActive(true);
			clearmarks[3].SetActive(false);
			clearmarks[4].SetActive(false);
			clearmarks[5].SetActive(false);
			clearmarks[6].SetActive(false);


			break;
			
		case 4 :
			
			clearmarks[0].SetActive(true);
			clearmarks[1].SetActive(true);
			clearmarks[2].SetActive(true);
			clearmarks[3].SetActive(true);
			clearmarks[4].SetActive(false);
			clearmarks[5].SetActive(false);
			clearmarks[6].SetActive(false);


			break;
			
		case 5 :
			
			clearmarks[0].SetActive(true);
			clearmarks[1].SetActive(true);
			clearmarks[2].SetActive(true);
			clearmarks[3].SetActive(true);
			clearmarks[4].SetActive(true);
			clearmarks[5].SetActive(false);
			clearmarks[6].SetActive(false);


			break;
			
		case 6 :
			
			clearmarks[0].SetActive(true);
			clearmarks[1].SetActive(true);
			clearmarks[2].SetActive(true);
			clearmarks[3].SetActive(true);
			clearmarks[4].SetActive(true);
			clearmarks[5].SetActive(true);
			clearmarks[6].SetActive(false);


			break;
			
		case 7 :
			
			clearmarks[0].SetActive(true);
			clearmarks[1].SetActive(true);
			clearmarks[2].SetActive(true);
			clearmarks[3].SetActive(true);
			clearmarks[4].SetActive(true);
			clearmarks[5].SetActive(true);
			clearmarks[6].SetActive(true);


			break;

			
		}	

	}


}
