// Plays the engine's part for day 1 as a player meets the keypad: builds the objects the stage
// scene holds, runs frames, walks the player into the password box, presses the touch button, types
// the code given as the one argument and OK, closes the keypad, and on "GOOD" walks the player into
// the exit.
using System;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		string code = args.Length > 0 ? args[0] : "";

		// day 1's stage scene
		Application.LoadLevel(4);
		new GameObject("GameManager").AddComponent<GameManager_Script>();
		new GameObject("stageNum").AddComponent<stageNum_1>();
		GameObject player = new GameObject("ControllerPlayer");
		player.tag = "Player";
		Collider playerCollider = player.AddComponent<CapsuleCollider>();
		GameObject panel = new GameObject("PasswordPanel");
		panel.SetActive(false);
		GameObject box = new GameObject("PasswordBox");
		box.AddComponent<BatterySwitch_Script>().passwordPanel = panel;
		UISlider battery = new GameObject("BatteryGauge").AddComponent<UISlider>();
		TouchBtn_Script touchBtn = new GameObject("TouchBtn").AddComponent<TouchBtn_Script>();
		touchBtn.batteryus = battery;
		UILabel[] labels = new UILabel[4];
		for (int i = 0; i < 4; i++)
			labels[i] = new GameObject("numlabel" + i).AddComponent<UILabel>();
		GameObject[] keys = new GameObject[10];
		for (int d = 0; d < 10; d++) {
			keys[d] = new GameObject("numbutton" + d);
			Component key = keys[d].AddComponent(Type.GetType("numbutton" + d + "_Script, Game"));
			for (int i = 0; i < 4; i++)
				key.GetType().GetField("numlabel" + i).SetValue(key, labels[i]);
		}
		GameObject exit = new GameObject("Exit");
		exit.AddComponent<ExitScript>();
		exit.AddComponent<SaveScript>();
		exit.SetActive(false);
		okbtn_Script ok = new GameObject("OKBtn").AddComponent<okbtn_Script>();
		ok.resultLabel = new GameObject("ResultLabel").AddComponent<UILabel>();
		ok.numlabel0 = labels[0];
		ok.numlabel1 = labels[1];
		ok.numlabel2 = labels[2];
		ok.numlabel3 = labels[3];
		ok.buttonobj = new GameObject("NumButtons");
		ok.successEffect = Host.Prefab("SuccessEffect");
		ok.batteryslider = battery;
		ok.batterycollider = box;
		ok.ExitObj = exit;
		ok.exitAlarm = new GameObject("ExitAlarm");
		ok.exitAlarm.AddComponent<ExitAlarmScript>();
		// the keypad's close button carries the pause menu's script
		OptionCloseBtn_Script close = new GameObject("PasswordCloseBtn").AddComponent<OptionCloseBtn_Script>();
		close.optionObj = panel;
		close.controllobj = new GameObject("Joystick").AddComponent<CNJoystick>();
		close.pauseBtn = new GameObject("PauseBtn").AddComponent<UIButton>();
		close.touchBtn = touchBtn.gameObject.AddComponent<UIButton>();
		close.adBtn = new GameObject("AdBtn").AddComponent<UIButton>();

		Host.Run(1f, 0.02f);
		box.SendMessage("OnTriggerEnter", playerCollider);
		touchBtn.ClickTouchBtn();
		Host.Frame(0.02f);
		Console.WriteLine("Keypad open: " + panel.activeSelf);
		foreach (char c in code)
			if (c >= '0' && c <= '9')
				keys[c - '0'].SendMessage(c == '0' ? "clickzeroBtn" : "Click" + c + "Btn");
		ok.clickOKbtn();
		string shown = ok.resultLabel.text;
		Host.Run(0.6f, 0.02f);
		Console.WriteLine("Result: " + shown);
		close.ClickCloseBtn();
		Console.WriteLine("Keypad closed, time runs: " + (!panel.activeSelf && Time.timeScale == 1f));

		if (shown == "GOOD") {
			exit.SendMessage("OnTriggerEnter", playerCollider);
			Console.WriteLine("Scene loaded: " + Application.loadedLevel);
			Console.WriteLine("clearnum: " + PlayerPrefs.GetInt("clearnum", 0));
		}
	}
}
