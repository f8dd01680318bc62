/*
 * Checks the four digits typed on the keypad against the current stage's code when OK is pressed.
 * clickOKbtn hides the keypad, dispatches on GameManager_Script.stageNum to the matching check,
 * then starts Pause, which after half a second of real time calls removetext to restore the
 * keypad. A full match shows GOOD, reveals the exit and its alarm, spawns the success effect,
 * disables batterycollider and sets the static iscorrectpassword that ExitAlarmScript reads.
 */
using System.Collections;

using UnityEngine;
using System.Collections.Generic;

public class okbtn_Script : MonoBehaviour {
	
	public UILabel resultLabel;
	public UILabel numlabel0;
	public UILabel numlabel1;
	public UILabel numlabel2;
	public UILabel numlabel3;
	
	public GameObject buttonobj;
	
	public GameObject successEffect;
	
	public UISlider batteryslider;
	
	public GameObject batterycollider;
	
	/// <summary>
	/// Static so other scripts can read it without a reference; Start resets it to false.
	/// </summary>
	public static bool iscorrectpassword;

	public GameObject ExitObj;

	public GameObject exitAlarm;

	// Use this for initialization
	void Start () {
		// The exit and its alarm stay hidden until a correct code turns them on.
		resultLabel.text = string.Empty;

		iscorrectpassword = false;

		ExitObj.SetActive (false);

		exitAlarm.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Waits on Time.realtimeSinceStartup because scaled time stops once timeScale is zero, so a
	/// scaled wait would not finish. yield return 1 just resumes the loop next frame.
	/// </summary>
	IEnumerator Pause(float p){
		Time.timeScale = 0.0F;
		
		// With p = 0.5 and a start at real time 10.0, the loop runs until 10.5.
		float pauseEndTime = Time.realtimeSinceStartup + p;
		
		while (Time.realtimeSinceStartup < pauseEndTime)
		{
			
			yield return 1;
		}
		
		// removetext runs only after the wait, so GOOD or WRONG stays visible for that half
		// second.
		removetext();
		
		Time.timeScale = 0.0F;
	}
	
	public void clickOKbtn()
	{
		// Hiding the buttons and labels during the check keeps new digits from being entered
		// before removetext resets the slots.
		buttonobj.SetActive (false);
		numlabel0.enabled = false;
		numlabel1.enabled = false;
		numlabel2.enabled = false;
		numlabel3.enabled = false;
		// Stages 1 to 7 each have their own check. Any other stage number only logs, and still
		// runs the pause and reset.
		switch(GameManager_Script.stageNum)
		{
		case 1:
			checkstage1();
			break;
			
		case 2:
			checkstage2();
			break;
			
		case 3:
			checkstage3();
			break;
			
		case 4:
			checkstage4();
			break;

		case 5:
			checkstage5();
			break;

		case 6:
			checkstage6();
			break;
			
		case 7:
			checkstage7();
			break;
			
		default:
			Debug.Log("default stage");
			break;
		}
		// Started for every press, right or wrong, so the keypad is restored afterwards either
		// way.
		StartCoroutine (Pause (0.5f));
	}
	
	/// <summary>
	/// Compares the entered digits with stage1password slot by slot. Any mismatching slot shows
	/// WRONG and nothing else changes, so the exit stays hidden.
	/// </summary>
	void checkstage1()
	{
		if(GameManager_Script.passwordnum[0] == GameManager_Script.stage1password[0])
		{
			if(GameManager_Script.passwordnum[1] == GameManager_Script.stage1password[1])
			{
				if(GameManager_Script.passwordnum[2] == GameManager_Script.stage1password[2])
				{
					// For an entry 1,2,3,4 against a code 1,2,3,5, the first three tests pass and
					// this one fails, giving WRONG.
					if(GameManager_Script.passwordnum[3] == GameManager_Script.stage1password[3])
					{
						resultLabel.text = "GOOD";
						// iscorrectpassword, set below, is the flag ExitAlarmScript reads to
						// schedule hiding the alarm after 4.55 seconds.
						GameManager_Script.iscorrect = true;

						ExitObj.SetActive(true);

						exitAlarm.SetActive(true);

						Instantiate(successEffect);

						batterycollider.SetActive(false);
						
						iscorrectpassword = true;

						// The pause flag is cleared only on success; a wrong code leaves it as it
						// was.
						GameManager_Script.pausegame = false;
					}
					else
					{
						resultLabel.text = "WRONG";
					}
				}
				else
				{
					resultLabel.text = "WRONG";
				}
			}
			else
			{
				resultLabel.text = "WRONG";
			}
		}
		else
		{
			resultLabel.text = "WRONG";
		}
	}
	
	/// <summary>
	/// Same slot-by-slot check against stage2password, with the same success actions.
	/// </summary>
	void checkstage2()
	{
		if(GameManager_Script.passwordnum[0] == GameManager_Script.stage2password[0])
		{
			if(GameManager_Script.passwordnum[1] == GameManager_Script.stage2password[1])
			{
				if(GameManager_Script.passwordnum[2] == GameManager_Script.stage2password[2])
				{
					if(GameManager_Script.passwordnum[3] == GameManager_Script.stage2password[3])
					{
						resultLabel.text = "GOOD";
						GameManager_Script.iscorrect = true;
						
						ExitObj.SetActive(true);
						
						exitAlarm.SetActive(true);
						
						Instantiate(successEffect);
						
						batterycollider.SetActive(false);
						
						iscorrectpassword = true;

						GameManager_Script.pausegame = false;
					}
					else
					{
						resultLabel.text = "WRONG";
					}
				}
				else
				{
					resultLabel.text = "WRONG";
				}
			}
			else
			{
				resultLabel.text = "WRONG";
			}
		}
		else
		{
			resultLabel.text = "WRONG";
		}
	}
	
	/// <summary>
	/// Same check against stage3password; a single wrong slot gives WRONG.
	/// </summary>
	void checkstage3()
	{
		if(GameManager_Script.passwordnum[0] == GameManager_Script.stage3password[0])
		{
			if(GameManager_Script.passwordnum[1] == GameManager_Script.stage3password[1])
			{
				if(GameManager_Script.passwordnum[2] == GameManager_Script.stage3password[2])
				{
					if(GameManager_Script.passwordnum[3] == GameManager_Script.stage3password[3])
					{
						resultLabel.text = "GOOD";
						GameManager_Script.iscorrect = true;
						
						ExitObj.SetActive(true);
						
						exitAlarm.SetActive(true);
						
						Instantiate(successEffect);
						
						batterycollider.SetActive(false);
						
						iscorrectpassword = true;

						GameManager_Script.pausegame = false;
					}
					else
					{
						resultLabel.text = "WRONG";
					}
				}
				else
				{
					resultLabel.text = "WRONG";
				}
			}
			else
			{
				resultLabel.text = "WRONG";
			}
		}
		else
		{
			resultLabel.text = "WRONG";
		}
	}
	
	/// <summary>
	/// Same check against stage4password, revealing the exit only on a four-slot match.
	/// </summary>
	void checkstage4()
	{
		if(GameManager_Script.passwordnum[0] == GameManager_Script.stage4password[0])
		{
			if(GameManager_Script.passwordnum[1] == GameManager_Script.stage4password[1])
			{
				if(GameManager_Script.passwordnum[2] == GameManager_Script.stage4password[2])
				{
					if(GameManager_Script.passwordnum[3] == GameManager_Script.stage4password[3])
					{
						resultLabel.text = "GOOD";
						GameManager_Script.iscorrect = true;
						
						ExitObj.SetActive(true);
						
						exitAlarm.SetActive(true);
						
						Instantiate(successEffect);
						
						batterycollider.SetActive(false);
						
						iscorrectpassword = true;

						GameManager_Script.pausegame = false;
					}
					else
					{
						resultLabel.text = "WRONG";
					}
				}
				else
				{
					resultLabel.text = "WRONG";
				}
			}
			else
			{
				resultLabel.text = "WRONG";
			}
		}
		else
		{
			resultLabel.text = "WRONG";
		}
	}
	
	/// <summary>
	/// Same check against stage5password, with identical success and failure handling.
	/// </summary>
	void checkstage5()
	{
		if(GameManager_Script.passwordnum[0] == GameManager_Script.stage5password[0])
		{
			if(GameManager_Script.passwordnum[1] == GameManager_Script.stage5password[1])
			{
				if(GameManager_Script.passwordnum[2] == GameManager_Script.stage5password[2])
				{
					if(GameManager_Script.passwordnum[3] == GameManager_Script.stage5password[3])
					{
						resultLabel.text = "GOOD";
						GameManager_Script.iscorrect = true;
						
						ExitObj.SetActive(true);
						
						exitAlarm.SetActive(true);
						
						Instantiate(successEffect);
						batterycollider.SetActive(false);
						
						iscorrectpassword = true;
						
						GameManager_Script.pausegame = false;
					}
					else
					{
						resultLabel.text = "WRONG";
					}
				}
				else
				{
					resultLabel.text = "WRONG";
				}
			}
			else
			{
				resultLabel.text = "WRONG";
			}
		}
		else
		{
			resultLabel.text = "WRONG";
		}
	}
	
	/// <summary>
	/// Same check against stage6password; success sets both correctness flags and opens the exit.
	/// </summary>
	void checkstage6()
	{
		if(GameManager_Script.passwordnum[0] == GameManager_Script.stage6password[0])
		{
			if(GameManager_Script.passwordnum[1] == GameManager_Script.stage6password[1])
			{
				if(GameManager_Script.passwordnum[2] == GameManager_Script.stage6password[2])
				{
					if(GameManager_Script.passwordnum[3] == GameManager_Script.stage6password[3])
					{
						resultLabel.text = "GOOD";
						GameManager_Script.iscorrect = true;
						
						ExitObj.SetActive(true);
						
						exitAlarm.SetActive(true);
						
						Instantiate(successEffect);
						
						batterycollider.SetActive(false);
						
						iscorrectpassword = true;

						GameManager_Script.pausegame = false;
					}
					else
					{
						resultLabel.text = "WRONG";
					}
				}
				else
				{
					resultLabel.text = "WRONG";
				}
			}
			else
			{
				resultLabel.text = "WRONG";
			}
		}
		else
		{
			resultLabel.text = "WRONG";
		}
	}
	
	/// <summary>
	/// Same check against stage7password, the highest stage clickOKbtn dispatches.
	/// </summary>
	void checkstage7()
	{
		if(GameManager_Script.passwordnum[0] == GameManager_Script.stage7password[0])
		{
			if(GameManager_Script.passwordnum[1] == GameManager_Script.stage7password[1])
			{
				if(GameManager_Script.passwordnum[2] == GameManager_Script.stage7password[2])
				{
					if(GameManager_Script.passwordnum[3] == GameManager_Script.stage7password[3])
					{
						resultLabel.text = "GOOD";
						GameManager_Script.iscorrect = true;
						
						ExitObj.SetActive(true);
						
						exitAlarm.SetActive(true);
						
						Instantiate(successEffect);
						
						batterycollider.SetActive(false);
						
						iscorrectpassword = true;

						GameManager_Script.pausegame = false;
					}
					else
					{
						resultLabel.text = "WRONG";
					}
				}
				else
				{
					resultLabel.text = "WRONG";
				}
			}
			else
			{
				resultLabel.text = "WRONG";
			}
		}
		else
		{
			resultLabel.text = "WRONG";
		}
	}
	
	/// <summary>
	/// Returns the keypad to its empty state: it restores the buttons and labels, blanks the digits
	/// and clears all four click flags, so the next digit press lands in slot 0 again. passwordnum
	/// keeps its old values, but each is overwritten as slots are refilled.
	/// </summary>
	void removetext()
	{
		resultLabel.text =string.Empty;
		
		buttonobj.SetActive(true);
		numlabel0.enabled = true;
		numlabel1.enabled = true;
		numlabel2.enabled = true;
		numlabel3.enabled = true;
		
		numlabel0.text = string.Empty;
		numlabel1.text = string.Empty;
		numlabel2.text = string.Empty;
		numlabel3.text = string.Empty;
		
		GameManager_Script.clickfirst = false;
		GameManager_Script.clicksecond = false;
		GameManager_Script.clickthird = false;
		GameManager_Script.clickfourth = false;
		
	}
}
