/*
 * Checks the menu and between-stage scenes by wiring each script to plain objects, running frames,
 * and then reading which objects are active, which level is loaded, what the sprites show and what
 * PlayerPrefs holds. The levels follow one scheme: day d's loading scene is 3d, its stage 3d + 1
 * and its success scene 3d + 2. Application.LoadLevel destroys every object in the scene, so a
 * test can load a level to start its next part clean.
 */
using UnityEngine;
using Xunit;

// Title, menus, stage select, loading, after a stage, effects.
public class MenuTests : GameTest {
	static GameObject[] Objects(int count) {
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
			objects[i] = new GameObject("object" + i);
		return objects;
	}

	[Fact]
	public void LogoThenIntroPicturesThenTheMenu() {
		LogoEvent_Script logo = Make<LogoEvent_Script>();
		GameObject intro = new GameObject("intro");
		logo.introObj = intro;
		introImgControl_Script pictures = intro.AddComponent<introImgControl_Script>();
		pictures.introObj = Objects(4);

		// times have a frame or two of leeway
		Host.Run(3.7f, 0.1f);
		Assert.False(intro.activeSelf);
		Assert.True(logo.gameObject.activeSelf);
		Host.Run(0.4f, 0.1f);
		Assert.True(intro.activeSelf);
		Assert.False(logo.gameObject.activeSelf);
		// the pictures go 2 s after the intro starts (at 4 s), then every 4 s
		Host.Run(1.7f, 0.1f);
		Assert.True(pictures.introObj[0].activeSelf);
		Host.Run(0.5f, 0.1f);
		Assert.False(pictures.introObj[0].activeSelf);
		Assert.True(pictures.introObj[1].activeSelf);
		// Picture 1 ends at 10 s, 2 at 14 s and 3 at 18 s, so by 18.3 s (3.7 + 0.4 + 1.7 + 0.5 +
		// 12) the last one is off.
		Host.Run(12f, 0.1f);
		Assert.False(pictures.introObj[3].activeSelf);
		// the menu comes 6 s after the last picture, not before
		LevelLoads(0, 5.4f, 1, 0.7f);
	}

	[Fact]
	public void StartLoadsTheStageSelect() {
		Make<StartBtnEvent_sCript>().clickStartBtn();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void OptionsOpenAndCloseOverTheMenu() {
		GameObject menu = new GameObject("menu"), options = new GameObject("options");
		options.SetActive(false);
		OptionBtnEvent_Script open = Make<OptionBtnEvent_Script>();
		open.optionMenu = options;
		open.MenuBtn = menu;
		StartOptionCloseBtnEvent close = Make<StartOptionCloseBtnEvent>();
		close.optionMenu = options;
		close.MenuBtn = menu;

		open.ClickOptionBtn();
		Assert.True(options.activeSelf);
		Assert.False(menu.activeSelf);
		close.CloseBtninStartOption();
		Assert.False(options.activeSelf);
		Assert.True(menu.activeSelf);
	}

	[Fact]
	public void HelpShowsUntilATouch() {
		GameObject menu = new GameObject("menu"), help = new GameObject("help");
		help.SetActive(false);
		HelpBtn_Script open = Make<HelpBtn_Script>();
		open.menuBtn = menu;
		open.helpImg = help;
		HelpClose_Script close = Make<HelpClose_Script>();
		close.menuBtn = menu;
		close.helpImg = help;

		open.ClickHelpBtn();
		Host.Frame(0.1f);
		Assert.True(help.activeSelf);
		Assert.False(menu.activeSelf);
		// A Stationary touch is neither Ended nor Canceled, so Input also reports it as mouse
		// button 0; the help closes on the next frame either way.
		Host.SetTouches(new Touch { phase = TouchPhase.Stationary });
		Host.Frame(0.1f);
		Assert.False(help.activeSelf);
		Assert.True(menu.activeSelf);
	}

	/// <summary>
	/// The button drives the music source and the controller's five bars are object0 to object4;
	/// the saved level is applied by the end of the frame.
	/// </summary>
	SoundBtnEvent_Script SoundMenu() {
		SoundBtnEvent_Script button = Make<SoundBtnEvent_Script>();
		button.backsound = Make<AudioSource>("music");
		Make<SoundController_Script>().soundbars = Objects(5);
		Host.Frame(0.1f);
		return button;
	}

	[Fact]
	public void SoundButtonStepsTheMusicUp() {
		SoundBtnEvent_Script button = SoundMenu();
		// With nothing saved the level is 3: the volume is 0.6, the level times 0.2, and only bars
		// object0 to object2 are lit, as GameObject.Find sees active objects only.
		Assert.Equal(0.6f, button.backsound.volume);
		Assert.NotNull(GameObject.Find("object2"));
		Assert.Null(GameObject.Find("object3"));

		// One click steps the level from 3 to 4, giving volume 0.8 and a fourth bar, and saves
		// both values under volumenum and volume.
		button.ClickSoundBtn();
		Host.Frame(0.1f);
		Assert.Equal(0.8f, button.backsound.volume);
		Assert.NotNull(GameObject.Find("object3"));
		Assert.Null(GameObject.Find("object4"));
		Assert.Equal(4, PlayerPrefs.GetInt("volumenum", 0));
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("volume", 0));
	}

	[Fact]
	public void SoundGoesFromFullToSilenceAndIsSaved() {
		PlayerPrefs.SetInt("volumenum", 5);
		PlayerPrefs.SetFloat("volume", 1f);
		SoundBtnEvent_Script button = SoundMenu();
		Assert.Equal(1f, button.backsound.volume);
		Assert.NotNull(GameObject.Find("object4"));

		// From 5 the level wraps to 0, silence with no bars, and the next click gives level 1,
		// volume 0.2.
		button.ClickSoundBtn();
		Host.Frame(0.1f);
		Assert.Equal(0f, button.backsound.volume);
		Assert.Null(GameObject.Find("object0"));
		Assert.Equal(0, PlayerPrefs.GetInt("volumenum", 9));
		Assert.Equal(0f, PlayerPrefs.GetFloat("volume", 9));
		button.ClickSoundBtn();
		Assert.Equal(0.2f, button.backsound.volume, 5);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(3)]
	[InlineData(7)]
	public void StageSelectOpensTheDaysUpToTheNextUnplayed(int cleared) {
		// clearnum counts the days cleared: with 3, buttons 0 to 3 are enabled and marks 0 to 2
		// shown; with 7, every button is enabled and every day marked.
		PlayerPrefs.SetInt("clearnum", cleared);
		ButtonController_Script select = Make<ButtonController_Script>();
		select.stagebuttons = new UIButton[7];
		for (int i = 0; i < 7; i++)
			select.stagebuttons[i] = Make<UIButton>();
		select.clearmarks = Objects(7);
		Host.Frame(0.1f);
		for (int day = 0; day < 7; day++) {
			Assert.Equal(day <= cleared, select.stagebuttons[day].isEnabled);
			Assert.Equal(day < cleared, select.clearmarks[day].activeSelf);
		}
	}

	[Fact]
	public void DayButtonsLoadTheirDaysLoadingScene() {
		string[] clicks = { "ClickFirstDayBtn", "ClickSecondDayBtn", "ClickThirdDayBtn", "ClickFourthDayBtn", "ClickFifthDayBtn", "ClicksixthDayBtn", "ClickSevenDayBtn" };
		for (int day = 1; day <= 7; day++) {
			// Each click starts from the stage select, level 2, and day d's button loads 3d, so
			// day 7 loads 21.
			Application.LoadLevel(2);
			new GameObject("day").AddComponent(System.Type.GetType("DayBtnScript_0" + day + ", Game")).gameObject.SendMessage(clicks[day - 1]);
			Assert.Equal(3 * day, Application.loadedLevel);
		}
	}

	[Fact]
	public void LoadingLetsTimeRunAndLoadsTheStageWhichSetsItsNumber() {
		for (int day = 1; day <= 7; day++) {
			Application.LoadLevel(3 * day);
			// Time is frozen before the loading script starts; it must set timeScale back to 1
			// within 1.4 s and load 3d + 1 between 1.4 and 1.8 s.
			Time.timeScale = 0f;
			new GameObject("loading").AddComponent(System.Type.GetType("LoadingScript_0" + day + ", Game"));
			Host.Run(1.4f, 0.1f);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(3 * day, Application.loadedLevel);
			Host.Run(0.4f, 0.1f);
			Assert.Equal(3 * day + 1, Application.loadedLevel);
			new GameObject("stage").AddComponent(System.Type.GetType("stageNum_" + day + ", Game"));
			Host.Frame(0.1f);
			Assert.Equal(day, GameManager_Script.stageNum);
		}
	}

	[Fact]
	public void SuccessShowsAnEndingLineThenTheNextScene() {
		Application.LoadLevel(5);
		UISprite sprite = Make<UISprite>();
		sprite.gameObject.AddComponent<SuccessRandomSprite_Script>();
		Host.Frame(0.1f);
		Assert.Matches("^ending_[1-7]$", sprite.spriteName);
		Assert.Equal(300, sprite.width);
		// The name has already matched ending_1 to ending_7, so containment in this string picks
		// out 4, 5 and 7, the ones 80 high.
		Assert.Equal("ending_4 ending_5 ending_7".Contains(sprite.spriteName) ? 80 : 40, sprite.height);
		LevelLoads(5, 2f, 6, 0.4f);
	}

	[Fact]
	public void LastDaysSuccessGoesToTheTitle() {
		// Day 7's success scene is 3 × 7 + 2 = 23, and it goes to the title, 0, where day 1's
		// level 5 goes on to 6.
		Application.LoadLevel(23);
		Make<UISprite>().gameObject.AddComponent<SuccessRandomSprite_Script>();
		Host.Run(2.6f, 0.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EndingsAndGameOversReturnOnTime() {
		Application.LoadLevel(25);
		EndingScript ending = Make<EndingScript>();
		ending.EndingObj = Objects(2);
		// The first ending picture is up by 4 s and swapped for the second by 4.3 s, which is off
		// by 8.3 s; level 1 follows at about 16 s.
		Host.Run(4f, 0.1f);
		Assert.True(ending.EndingObj[0].activeSelf);
		Host.Run(0.3f, 0.1f);
		Assert.False(ending.EndingObj[0].activeSelf);
		Assert.True(ending.EndingObj[1].activeSelf);
		Host.Run(4f, 0.1f);
		Assert.False(ending.EndingObj[1].activeSelf);
		LevelLoads(25, 7.6f, 1, 0.4f);

		// Loading 27 destroys the ending's objects; the game-over sprite appears at about 4 s, and
		// level 1 follows about 3.5 s later.
		Application.LoadLevel(27);
		SpriteController_Script gameOver = Make<SpriteController_Script>();
		gameOver.gameoverSprite = Make<UISprite>();
		Host.Run(3.9f, 0.1f);
		Assert.Equal(0f, gameOver.gameoverSprite.alpha);
		Host.Run(0.2f, 0.1f);
		Assert.Equal(1f, gameOver.gameoverSprite.alpha);
		LevelLoads(27, 3.3f, 1, 0.4f);

		Make<GameOverScene_Script>();
		LevelLoads(1, 2.7f, 0, 0.4f);

		Application.LoadLevel(26);
		Make<ResetScene>().gameObject.SendMessage("BackScene");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EffectsStopAfterTheirDurationAndSpin() {
		// The effect and its mover share one object; between 0.8 and 1.3 s the effect stops
		// playing and the mover is disabled with it.
		CFX_AutoStopLoopedEffect effect = Make<CFX_AutoStopLoopedEffect>();
		effect.effectDuration = 1f;
		CFX_Demo_Translate mover = effect.gameObject.AddComponent<CFX_Demo_Translate>();
		Host.Run(0.8f, 0.1f);
		Assert.True(effect.particleSystem.isPlaying);
		Host.Run(0.5f, 0.1f);
		Assert.False(effect.particleSystem.isPlaying);
		Assert.False(mover.enabled);
		// each enable counts down again
		effect.enabled = false;
		Host.Frame(0.1f);
		effect.enabled = mover.enabled = true;
		Host.Run(0.8f, 0.1f);
		Assert.True(mover.enabled);
		Host.Run(0.5f, 0.1f);
		Assert.False(mover.enabled);

		Gameobject spinner = Make<Gameobject>();
		spinner.speed = new Vector3(0, 90, 0);
		Host.Run(1f, 0.1f);
		Assert.Equal(90f, spinner.transform.localEulerAngles.y, 1);
	}
}
