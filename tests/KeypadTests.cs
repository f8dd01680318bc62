/*
 * Drives a stage's keypad through the game's own scripts. Stage builds and wires the objects those
 * scripts read, Press sends each key's click message by digit, and Typed reads the four labels
 * back as one string. Each test builds a fresh stage, enters a code and checks the result label,
 * the exit and alarm objects, the pause flag and the timed clearing of the labels.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The password box, the touch button and the keypad of a stage scene.
public class KeypadTests : GameTest {
	okbtn_Script ok;
	GameObject box;
	GameObject panel;
	TouchBtn_Script touch;
	Collider player;
	/// <summary>
	/// The four shown digits, in order; the OK script and every number button are given these same
	/// labels.
	/// </summary>
	UILabel[] digits = new UILabel[4];
	/// <summary>
	/// Indexed by digit, so keys[3] carries numbutton3_Script.
	/// </summary>
	GameObject[] keys = new GameObject[10];

	// The stage's objects for the keypad, with the fields set as the scene sets them.
	void Stage(int stage) {
		Make<GameManager_Script>();
		new GameObject("stage").AddComponent(System.Type.GetType("stageNum_" + stage + ", Game"));
		player = Player();
		panel = new GameObject("passwordpanel");
		panel.SetActive(false);
		BatterySwitch_Script boxScript = Make<BatterySwitch_Script>("passwordbox");
		boxScript.passwordPanel = panel;
		box = boxScript.gameObject;
		touch = Make<TouchBtn_Script>();
		touch.batteryus = Make<UISlider>();
		for (int i = 0; i < 4; i++)
			digits[i] = Make<UILabel>("numlabel" + i);
		ok = Make<okbtn_Script>();
		ok.resultLabel = Make<UILabel>("result");
		ok.numlabel0 = digits[0];
		ok.numlabel1 = digits[1];
		ok.numlabel2 = digits[2];
		ok.numlabel3 = digits[3];
		ok.buttonobj = new GameObject("buttons");
		ok.successEffect = Host.Prefab("success");
		ok.batteryslider = touch.batteryus;
		ok.batterycollider = box;
		ok.ExitObj = new GameObject("exit");
		ok.exitAlarm = Make<ExitAlarmScript>("exitalarm").gameObject;
		for (int d = 0; d < 10; d++) {
			keys[d] = new GameObject("numbutton" + d);
			Component b = keys[d].AddComponent(System.Type.GetType("numbutton" + d + "_Script, Game"));
			// Each button's fields are named numlabelN, and character 8 is that N: "numlabel2"[8]
			// - '0' is 2, so that field gets digits[2].
			foreach (FieldInfo f in Fields(b))
				f.SetValue(b, digits[f.Name[8] - '0']);
		}
		Host.Frame(0.1f);
	}

	/// <summary>
	/// Sends each digit's click to its key; zero's message is spelled clickzeroBtn, the others
	/// Click1Btn to Click9Btn.
	/// </summary>
	void Press(string code) {
		foreach (char c in code)
			keys[c - '0'].SendMessage(c == '0' ? "clickzeroBtn" : "Click" + c + "Btn");
	}

	string Typed() {
		return digits[0].text + digits[1].text + digits[2].text + digits[3].text;
	}

	[Fact]
	public void BoxOpensTheKeypadAndTheRightCodeOpensTheExit() {
		Stage(1);
		// the keypad's close button carries the pause menu's script
		OptionCloseBtn_Script close = Make<OptionCloseBtn_Script>();
		close.optionObj = panel;
		close.controllobj = Make<CNJoystick>();
		close.pauseBtn = Make<UIButton>("pause");
		close.touchBtn = touch.gameObject.AddComponent<UIButton>();
		close.adBtn = Make<UIButton>("ad");
		// With the player reported inside the box, the touch press is expected to open the panel,
		// stop time and set the pause flag.
		box.SendMessage("OnTriggerEnter", player);
		touch.ClickTouchBtn();
		Host.Frame(0.1f);
		Assert.True(panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameManager_Script.pausegame);

		// The fifth press finds the four labels full, so the typed code stays 0414.
		Press("04141");
		Assert.Equal("0414", Typed());
		ok.clickOKbtn();
		Assert.Equal("GOOD", ok.resultLabel.text);
		Assert.True(ok.ExitObj.activeSelf);
		Assert.True(ok.exitAlarm.activeSelf);
		Assert.NotNull(GameObject.Find("success(Clone)"));
		Assert.False(box.activeSelf);
		Assert.False(GameManager_Script.pausegame);

		Host.Run(0.4f, 0.1f);
		Assert.Equal("GOOD", ok.resultLabel.text);
		Host.Run(0.2f, 0.1f);
		Assert.Equal("", ok.resultLabel.text);
		Assert.Equal("", Typed());

		// the alarm goes 4.55 s of game time after the code, once the keypad is closed
		Host.Run(1f, 0.1f);
		close.ClickCloseBtn();
		Assert.False(panel.activeSelf);
		// The 1.6 s run before the close does not count: the alarm is still on 4.5 s after the
		// close and off 0.1 s later.
		Host.Run(4.5f, 0.1f);
		Assert.True(ok.exitAlarm.activeSelf);
		Host.Run(0.1f, 0.1f);
		Assert.False(ok.exitAlarm.activeSelf);
	}

	[Fact]
	public void WrongCodeIsClearedForAnotherTryAfterHalfASecond() {
		Stage(1);
		Press("0415");
		ok.clickOKbtn();
		Assert.Equal("WRONG", ok.resultLabel.text);
		Assert.False(ok.ExitObj.activeSelf);
		Assert.False(ok.buttonobj.activeSelf);

		Host.Run(0.6f, 0.1f);
		Assert.Equal("", ok.resultLabel.text);
		Assert.Equal("", Typed());
		Assert.True(ok.buttonobj.activeSelf);
		Assert.True(digits[3].enabled);
		Press("0414");
		ok.clickOKbtn();
		Assert.Equal("GOOD", ok.resultLabel.text);
	}

	[Fact]
	public void EachStageTakesItsOwnCode() {
		string[] codes = { "0414", "6019", "9250", "0150", "1329", "5472", "0708" };
		for (int stage = 1; stage <= 7; stage++)
			foreach (bool right in new[] { false, true }) {
				// The constructor resets the scene once per test, so each of the 14 rounds here
				// resets it itself.
				Host.Reset();
				Stage(stage);
				string code = codes[stage - 1];
				// A wrong code swaps the last digit d for 9 - d, which never equals d: 0414
				// becomes 0415.
				Press(right ? code : code.Substring(0, 3) + (9 - (code[3] - '0')));
				ok.clickOKbtn();
				Assert.Equal(right ? "GOOD" : "WRONG", ok.resultLabel.text);
			}
	}
}
