/*
 * Holds game-wide state in static fields that other scripts read and write without a reference to
 * any instance. Start resets the click, answer, continue and pause flags to false and rebuilds
 * seven four-digit stage arrays plus a four-slot passwordnum. These values therefore reset
 * whenever a scene containing this component starts. Static fields outlive scene loads, so values
 * not touched here, such as clearNum and stageNum, carry over.
 */
using UnityEngine;

public class GameManager_Script : MonoBehaviour 
{
	public static bool collswitch;
	public static bool collbattery;
	public static bool collwater;

	public static bool clickSwitch1;
	public static bool clickSwitch2;
	public static bool clickBatterySwitch;
	public static bool clickWaterSwitch;

	public static bool clickfirst;
	public static bool clicksecond;
	public static bool clickthird;
	public static bool clickfourth;

	public static bool iscorrect;
	public static bool continuegame;

	public static bool pausegame;

	public static int firstplaynum;
	/// <summary>
	/// Set to 1 through 7 by the stageNum_1 to stageNum_7 scripts when their scenes start.
	/// </summary>
	public static int stageNum;
	/// <summary>
	/// Loaded from PlayerPrefs by ButtonController_Script.Start and read every frame to unlock
	/// buttons and show marks.
	/// </summary>
	public static int clearNum;  // 플레이어가 깬 문열린 스테이지 


	public static int soundNum;


	// stage passwords....
	public static int[] stage1password;
	public static int[] stage2password;
	public static int[] stage3password;
	public static int[] stage4password;
	public static int[] stage5password;
	public static int[] stage6password;
	public static int[] stage7password;
	/// <summary>
	/// Starts as four zeros each time Start runs.
	/// </summary>
	public static int[] passwordnum;



	
	
	// Use this for initialization
	void Start () 
	{
        clickfirst = false;
        clicksecond = false;
        clickthird = false;
        clickfourth = false;

        iscorrect = false;

        continuegame = false;

        // Every array in this class stays null until Start runs, because static reference fields
        // default to null.
        passwordnum = new int[4];

        pausegame = false;
        // stage1 pw
        stage1password = new int[4];
        
        stage1password[0] = 0;
        stage1password[1] = 4;
        stage1password[2] = 1;
        stage1password[3] = 4;


        // stage2 pw
        stage2password = new int[4];
        
        stage2password[0] = 6;
        stage2password[1] = 0;
        stage2password[2] = 1;
        stage2password[3] = 9;


        // stage3 pw
        stage3password = new int[4];
        
        stage3password[0] = 9;
        stage3password[1] = 2;
        stage3password[2] = 5;
        stage3password[3] = 0;
        
       

        // stage4 pw
        stage4password = new int[4];
        
        stage4password[0] = 0;
        stage4password[1] = 1;
        stage4password[2] = 5;
        stage4password[3] = 0;
      

        // stage5 pw
        stage5password = new int[4];
        
        stage5password[0] = 1;
        stage5password[1] = 3;
        stage5password[2] = 2;
        stage5password[3] = 9;
        

        // stage6 pw
        stage6password = new int[4];
        
        stage6password[0] = 5;
        stage6password[1] = 4;
        stage6password[2] = 7;
        stage6password[3] = 2;


        // stage7 pw
        stage7password = new int[4];
        
        stage7password[0] = 0;
        stage7password[1] = 7;
        stage7password[2] = 0;
        stage7password[3] = 8;


        // Keeps the device screen from dimming or sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
