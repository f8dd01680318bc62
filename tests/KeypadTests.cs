using System.Reflection;
using UnityEngine;
using Xunit;

// J29: the keypad of a stage scene.
public class KeypadTests : GameTest {
	okbtn_Script ok;
	UILabel[] digits = new UILabel[4];
	GameObject[] keys = new GameObject[10];

	// The stage's keypad objects, with the fields set as the scene sets them.
	void Stage<T>() where T : Component {
		Make<GameManager_Script>();
		Make<T>();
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
		ok.batteryslider = Make<UISlider>();
		ok.batterycollider = new GameObject("passwordbox");
		ok.ExitObj = new GameObject("exit");
		ok.exitAlarm = new GameObject("exitalarm");
		for (int d = 0; d < 10; d++) {
			keys[d] = new GameObject("numbutton" + d);
			Component b = keys[d].AddComponent(System.Type.GetType("numbutton" + d + "_Script, Game"));
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				f.SetValue(b, digits[f.Name[8] - '0']);
		}
	}

	void Type(string code) {
		foreach (char c in code)
			keys[c - '0'].SendMessage(c == '0' ? "clickzeroBtn" : "Click" + c + "Btn");
		ok.clickOKbtn();
	}

	[Fact]
	public void RightCodeOpensTheExitAndAnotherDoesNot() {
		Stage<stageNum_1>();
		Host.Frame(0.1f);
		Type("0414");
		Assert.Equal("GOOD", ok.resultLabel.text);
		Assert.True(ok.ExitObj.activeSelf);

		Host.Reset();
		Stage<stageNum_1>();
		Host.Frame(0.1f);
		Type("0415");
		Assert.Equal("WRONG", ok.resultLabel.text);
		Assert.False(ok.ExitObj.activeSelf);
	}
}
