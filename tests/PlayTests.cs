/*
 * Drives stage scripts through the GameTest host. Each test builds what a script needs with Make,
 * fills its fields, then moves time with Host.Frame or Host.Run and feeds touches with
 * Host.SetTouches before checking state. Much game state is static on GameManager_Script,
 * batteryGauge_Script, waterGauge_Script and UnityAdsHelper, so tests set those flags to steer a
 * script and read them back to see its effect. Scene changes show through Application.loadedLevel,
 * so tests that depend on the scene load it first. Helpers build repeated setups: the controls, a
 * gauge on its slider, the touch button and the doors.
 */
using UnityEngine;
using Xunit;

// Playing a stage.
public class PlayTests : GameTest {
	/// <summary>
	/// Filled by Controls and checked together by AssertControls.
	/// </summary>
	CNJoystick joystick;
	UIButton pauseButton, touchButton, adButton;

	// The joystick and the buttons that pausing turns off.
	void Controls() {
		joystick = Make<CNJoystick>();
		pauseButton = Make<UIButton>("pause");
		touchButton = Make<UIButton>("touch");
		adButton = Make<UIButton>("ad");
	}

	/// <summary>
	/// The joystick is read through enabled and the three UIButtons through isEnabled, and all four
	/// must equal on.
	/// </summary>
	void AssertControls(bool on) {
		Assert.Equal(on, joystick.enabled);
		Assert.Equal(on, pauseButton.isEnabled);
		Assert.Equal(on, touchButton.isEnabled);
		Assert.Equal(on, adButton.isEnabled);
	}

	// A gauge in a stage: the script on the object of its slider, with a sound.
	static UISlider Gauge<T>() where T : Component {
		// The gauge scripts run here beside a GameManager_Script, so one is made first.
		Make<GameManager_Script>();
		UISlider slider = Make<UISlider>();
		// Gauge sounds are checked through this source, as in water.audio.isPlaying.
		slider.gameObject.AddComponent<AudioSource>();
		slider.gameObject.AddComponent<T>();
		return slider;
	}

	/// <summary>
	/// Tests that do not care about the battery pass a fresh slider.
	/// </summary>
	static TouchBtn_Script TouchButton(UISlider battery) {
		TouchBtn_Script button = Make<TouchBtn_Script>();
		button.batteryus = battery;
		return button;
	}

	static Touch Finger(float x, float y, TouchPhase phase) {
		// Every touch has finger id 1, so the touches fed in successive frames share one id.
		return new Touch { fingerId = 1, position = new Vector2(x, y), phase = phase };
	}

	[Fact]
	public void StageStartResetsTheFlagsAndTheTutorialHoldsTheControls() {
		// Set true first so the checks after one frame show that starting the stage clears them.
		GameManager_Script.pausegame = GameManager_Script.clickfirst = GameManager_Script.iscorrect = true;
		Make<GameManager_Script>();
		Controls();
		TutorialCloseBtn_Script tutorial = Make<TutorialCloseBtn_Script>();
		tutorial.tutorialObj = new GameObject("tutorial");
		tutorial.controllerObj = joystick.gameObject;
		tutorial.pauseBtn = pauseButton;
		tutorial.touchBtn = touchButton;
		tutorial.AdBtn = adButton;
		Host.Frame(0.1f);
		Assert.False(GameManager_Script.pausegame || GameManager_Script.clickfirst || GameManager_Script.iscorrect);
		Assert.Equal(new[] { 5, 4, 7, 2 }, GameManager_Script.stage6password);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// While the tutorial shows, the joystick's whole object is inactive and the three buttons
		// are disabled, and closing it turns them all back on.
		Assert.False(joystick.gameObject.activeSelf);
		Assert.False(pauseButton.isEnabled || touchButton.isEnabled || adButton.isEnabled);

		tutorial.ClickTutorialCloseBtn();
		Assert.False(tutorial.tutorialObj.activeSelf);
		Assert.True(joystick.gameObject.activeSelf);
		AssertControls(true);
	}

	[Fact]
	public void JoystickWalksThePlayerTheCamerasWayAndTurnsIt() {
		Camera camera = Make<Camera>();
		camera.transform.rotation = Quaternion.Euler(0, 90, 0);
		Controls();
		joystick.ParentCamera = camera;
		joystick.Stick = new GameObject("stick").transform;
		GameObject body = new GameObject("ControllerPlayer");
		AudioSource steps = body.AddComponent<AudioSource>();
		ControllerPlayer player = body.AddComponent<ControllerPlayer>();
		player.moveCamera = camera;
		player.MovementJoystick = joystick;
		player.stickObj = joystick.Stick;
		player.walkaudio = new AudioClip { length = 1f };

		// A Began touch, then Moved touches at a new position, make one drag across frames.
		Host.SetTouches(Finger(100, 100, TouchPhase.Began));
		Host.Frame(0.1f);
		// the stick half way up: forward for a camera turned right is +x
		Host.SetTouches(Finger(100, 100.5f, TouchPhase.Moved));
		Host.Run(1f, 0.1f);
		// After a second of half-stick walking the body ends at x 2.4 and z 0 and the footstep
		// source plays. With no horizontal input the camera yaw stays at 90.
		Assert.Equal(2.4f, body.transform.position.x, 3);
		Assert.Equal(0f, body.transform.position.z, 3);
		Assert.True(steps.isPlaying);
		Assert.Equal(90f, camera.transform.localEulerAngles.y, 3);

		// Lifting the finger returns both the Vertical axis and the stick to zero.
		Host.SetTouches(Finger(100, 100.5f, TouchPhase.Ended));
		Host.Frame(0.1f);
		Assert.Equal(0f, joystick.GetAxis("Vertical"));
		Assert.Equal(0f, joystick.Stick.localPosition.y);
		// far to the right turns the camera that way
		Host.SetTouches(Finger(100, 100, TouchPhase.Began));
		Host.Frame(0.1f);
		Host.SetTouches(Finger(103, 100, TouchPhase.Moved));
		Host.Run(1f, 0.1f);
		// A 3 px move right already gives the full Horizontal value of 1, and holding it for a
		// second turns the camera past 100 degrees.
		Assert.Equal(1f, joystick.GetAxis("Horizontal"));
		Assert.InRange(camera.transform.localEulerAngles.y, 100f, 180f);
	}

	[Fact]
	public void TouchpadReportsTheDragDirectionSinceTheLastFrame() {
		CNTouchpad pad = Make<CNTouchpad>();
		pad.ParentCamera = Make<Camera>();
		Vector2 moved = Vector2.zero;
		pad.ControllerMoved += v => moved = v;
		Host.SetTouches(Finger(10, 10, TouchPhase.Began));
		Host.Frame(0.1f);
		Host.SetTouches(Finger(13, 14, TouchPhase.Moved));
		Host.Frame(0.1f);
		// The drag from (10,10) to (13,14) is (3,4), of length 5, so its unit direction is (0.6,
		// 0.8) on both the axis and the event. One more frame with no movement brings the axis
		// back to 0.
		Assert.Equal(0.6f, pad.GetAxis("Horizontal"), 5);
		Assert.Equal(0.8f, moved.y, 5);
		Host.Frame(0.1f);
		Assert.Equal(0f, pad.GetAxis("Vertical"));
	}

	[Fact]
	public void PauseMenuStopsTheGameAndItsCloseRestoresEverything() {
		Controls();
		GameObject options = new GameObject("options");
		options.SetActive(false);
		NextBtn pause = Make<NextBtn>();
		OptionCloseBtn_Script close = Make<OptionCloseBtn_Script>();
		// Both buttons get the same objects, so the checks after each click see one set of
		// controls.
		pause.optionObj = close.optionObj = options;
		pause.controllobj = close.controllobj = joystick;
		pause.pauseBtn = close.pauseBtn = pauseButton;
		pause.touchBtn = close.touchBtn = touchButton;
		pause.adBtn = close.adBtn = adButton;

		pause.clickNextBtn();
		// Pausing sets timeScale to 0 and the static pausegame flag, and closing sets them back to
		// 1 and false.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameManager_Script.pausegame);
		Assert.True(options.activeSelf);
		AssertControls(false);
		close.ClickCloseBtn();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GameManager_Script.pausegame);
		Assert.False(options.activeSelf);
		AssertControls(true);

		// Both exit buttons load level 1. The second starts from level 4 so that its load shows as
		// a change.
		Make<OptionExitBtn_Script>().ClickExitBtn();
		Assert.Equal(1, Application.loadedLevel);
		Application.LoadLevel(4);
		Make<CloseBtnEvent>().ClickCloseBtn();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MapStartsHiddenPausesAndItsCloseRestoresEverything() {
		Controls();
		MapOpenBtnScript open = Make<MapOpenBtnScript>();
		MapCloseBtnScript close = Make<MapCloseBtnScript>();
		// New GameObjects start active, so the hidden panel after one frame comes from the map
		// scripts.
		open.MapPanel = close.MapObj = new GameObject("map");
		open.mapOpenBtn = close.mapOpenBtn = Make<UIButton>("mapbutton");
		open.controllobj = close.controllobj = joystick;
		open.pauseBtn = close.pauseBtn = pauseButton;
		open.touchBtn = close.touchBtn = touchButton;
		open.adBtn = close.adBtn = adButton;
		Host.Frame(0.1f);
		Assert.False(open.MapPanel.activeSelf);

		open.clickMapOpenBtn();
		Assert.True(open.MapPanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameManager_Script.pausegame);
		// Opening the map also disables its own open button, and closing enables it again.
		Assert.False(open.mapOpenBtn.isEnabled);
		AssertControls(false);
		close.clickMapCloseBtn();
		Assert.False(open.MapPanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GameManager_Script.pausegame);
		Assert.True(open.mapOpenBtn.isEnabled);
		AssertControls(true);
	}

	[Fact]
	public void ClockCountsDownFiveMinutesThenLoadsTheNextScene() {
		// Level 4 is loaded so that the clock's later load of level 5 can be seen.
		Application.LoadLevel(4);
		UILabel clock = Make<UILabel>();
		clock.gameObject.AddComponent<TimeLabel_Script>();
		Host.Run(0.2f, 0.1f);
		// After 0.2 s of a five-minute countdown the label shows 04:59, with two digits each for
		// minutes and seconds.
		Assert.Equal("04:59", clock.text);
		Host.Run(74.8f, 0.1f);
		Assert.Equal("03:44", clock.text);
		// The runs add up to 299.5 s, so the label already reads 00:00 while level 4 is still
		// loaded. Level 5 loads only within the next second.
		Host.Run(224.5f, 0.1f);
		Assert.Equal("00:00", clock.text);
		Assert.Equal(4, Application.loadedLevel);
		Host.Run(1f, 0.1f);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void BatteryStartsFullDrainsEveryFiveSecondsAndAFinishedAdFillsIt() {
		Application.LoadLevel(4);
		UISlider battery = Gauge<batteryGauge_Script>();
		Host.Frame(0.1f);
		// In level 4 the battery starts full.
		Assert.Equal(1f, battery.value);
		Host.Run(9f, 0.1f);
		// Over 0.1 s plus 9 s, two drains of 0.00011 leave 0.99978.
		Assert.Equal(1f - 2 * 0.00011f, battery.value, 6);
		// A finished ad fills the battery on the next frame and the flag is cleared, so it counts
		// once.
		UnityAdsHelper.SuccessAds = true;
		Host.Frame(0.1f);
		Assert.Equal(1f, battery.value);
		Assert.False(UnityAdsHelper.SuccessAds);

		Application.LoadLevel(9);
		battery = Gauge<batteryGauge_Script>();
		Host.Frame(0.1f);
		// In level 9 the battery starts at 0.1 instead.
		Assert.Equal(0.1f, battery.value);
	}

	[Fact]
	public void BatteryHoldsWhilePausedDrainsFastBehindAShutDoorAndSkippedAdsStopAtFull() {
		Application.LoadLevel(4);
		UISlider battery = Gauge<batteryGauge_Script>();
		Host.Frame(0.1f);
		GameManager_Script.pausegame = true;
		// With pausegame set, ten seconds pass without any drain.
		Host.Run(10f, 0.1f);
		Assert.Equal(1f, battery.value);
		GameManager_Script.pausegame = false;
		batteryGauge_Script.minusbattery = true;
		Host.Run(1f, 0.1f);
		// With minusbattery set the drain is per frame, so ten 0.1 s frames at 0.00065 each give
		// 0.9935.
		Assert.Equal(1f - 10 * 0.00065f, battery.value, 5);

		batteryGauge_Script.minusbattery = false;
		GameManager_Script.pausegame = true;
		// The skipped-ad reward still applies while pausegame is set.
		battery.value = 0.5f;
		UnityAdsHelper.SkipAds = true;
		Host.Frame(0.1f);
		// A skipped ad adds 0.3, so 0.5 becomes 0.8, and a second one stops at 1 rather than 1.1.
		Assert.Equal(0.8f, battery.value, 5);
		UnityAdsHelper.SkipAds = true;
		Host.Frame(0.1f);
		Assert.Equal(1f, battery.value);
	}

	static waterGauge_Script WaterGauge(out UISlider water) {
		water = Gauge<waterGauge_Script>();
		waterGauge_Script gauge = water.GetComponent<waterGauge_Script>();
		gauge.watergameover = new GameObject("watergameover");
		gauge.waterRefillbox = new GameObject("waterbox");
		gauge.wateraudioClip = new AudioClip { length = 1f };
		return gauge;
	}

	[Fact]
	public void WaterRunsOutToTheGameOverScene() {
		Application.LoadLevel(9);
		UISlider water;
		waterGauge_Script gauge = WaterGauge(out water);
		Host.Frame(0.1f);
		// Level 9 starts the water at half a tank.
		Assert.Equal(0.5f, water.value);
		Assert.False(gauge.watergameover.activeSelf);
		Host.Run(10f, 0.1f);
		// Water drains 0.008 a second, so 10 s leave 0.42 and the 0.5 tank is empty after 62.5 s,
		// within the 63 s run.
		Assert.Equal(0.5f - 10 * 0.008f, water.value, 4);
		Host.Run(53f, 0.1f);
		Assert.Equal(0f, water.value);
		// Game over shows first. Four seconds later level 9 is still loaded, and within one more
		// second iswaterzero is set and level 27 loads.
		Assert.True(gauge.watergameover.activeSelf);
		Host.Run(4f, 0.1f);
		Assert.Equal(9, Application.loadedLevel);
		Host.Run(1f, 0.1f);
		Assert.True(waterGauge_Script.iswaterzero);
		Assert.Equal(27, Application.loadedLevel);
	}

	[Fact]
	public void WaterGameOverLeadsNowhereWhenAnAdRefillsInTime() {
		Application.LoadLevel(4);
		UISlider water;
		waterGauge_Script gauge = WaterGauge(out water);
		Host.Frame(0.1f);
		// Nearly empty, so 1.1 s runs it out and shows game over.
		water.value = 0.005f;
		Host.Run(1.1f, 0.1f);
		Assert.True(gauge.watergameover.activeSelf);
		UnityAdsHelper.SkipAds_water = true;
		Host.Frame(0.1f);
		// A skipped water ad brings the empty tank to 0.3.
		Assert.Equal(0.3f, water.value, 5);
		Host.Run(6f, 0.1f);
		// With water back, game over hides and no scene load follows within six seconds.
		Assert.False(gauge.watergameover.activeSelf);
		Assert.False(waterGauge_Script.iswaterzero);
		Assert.Equal(4, Application.loadedLevel);
		UnityAdsHelper.SuccessAds_water = true;
		Host.Frame(0.1f);
		// A finished water ad fills the tank to 1.
		Assert.Equal(1f, water.value);
	}

	[Fact]
	public void WaterBoxAddsHalfATankAndComesBackAfterTwoMinutes() {
		Application.LoadLevel(9);
		UISlider water;
		waterGauge_Script gauge = WaterGauge(out water);
		gauge.waterRefillbox.AddComponent<waterrefill_Script>();
		TouchBtn_Script touch = TouchButton(Make<UISlider>());
		Host.Frame(0.1f);
		// Entering the box's trigger lets the click act on it. The click takes the water from 0.5
		// to 1, plays the sound, hides the box and clears collwater.
		gauge.waterRefillbox.SendMessage("OnTriggerEnter", Player());
		touch.ClickTouchBtn();
		Host.Frame(0.1f);
		Assert.Equal(1f, water.value);
		Assert.True(water.audio.isPlaying);
		Assert.False(gauge.waterRefillbox.activeSelf);
		Assert.False(GameManager_Script.collwater);
		// The box stays hidden through 119 s of running and is back by 120.2 s.
		Host.Run(119f, 0.1f);
		Assert.False(gauge.waterRefillbox.activeSelf);
		Host.Run(1.2f, 0.1f);
		Assert.True(gauge.waterRefillbox.activeSelf);
	}

	[Fact]
	public void TouchButtonDoesNothingAwayFromASwitchOrBox() {
		// With no switch or box touched, a click sets no click flag and leaves timeScale at 1.
		GameManager_Script.collswitch = GameManager_Script.collbattery = GameManager_Script.collwater = false;
		GameManager_Script.clickSwitch1 = GameManager_Script.clickBatterySwitch = GameManager_Script.clickWaterSwitch = false;
		TouchButton(Make<UISlider>()).ClickTouchBtn();
		Assert.False(GameManager_Script.clickSwitch1 || GameManager_Script.clickBatterySwitch || GameManager_Script.clickWaterSwitch);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void BottlesFillTheWaterAndVanishUnlessTheWaterRanOut() {
		Collider player = Player();
		for (int n = 1; n <= 6; n++) {
			UISlider water = Make<UISlider>();
			GameObject bottle = new GameObject("bottle");
			AudioSource sound = bottle.AddComponent<AudioSource>();
			// The six bottle scripts are looked up by name in the Game assembly and given their
			// public fields through reflection, so one loop covers all six.
			Component script = bottle.AddComponent(System.Type.GetType("waterBottleScript_0" + n + ", Game"));
			script.GetType().GetField("waterslider").SetValue(script, water);
			script.GetType().GetField("wateraudioClip").SetValue(script, new AudioClip { length = 1f });
			Host.Frame(0.1f);
			// Set after the first frame, so these are the values the trigger sees.
			water.value = 0f;
			waterGauge_Script.iswaterzero = true;
			// With iswaterzero set, a bottle leaves the water at 0.
			bottle.SendMessage("OnTriggerEnter", player);
			Assert.Equal(0f, water.value);

			water.value = 0.2f;
			waterGauge_Script.iswaterzero = false;
			bottle.SendMessage("OnTriggerEnter", player);
			// Otherwise it fills the water from 0.2 to 1 and plays its sound, and the bottle hides
			// between 0.2 and 0.4 s later.
			Assert.Equal(1f, water.value);
			Assert.True(sound.isPlaying);
			Host.Run(0.2f, 0.1f);
			Assert.True(bottle.activeSelf);
			Host.Run(0.2f, 0.1f);
			Assert.False(bottle.activeSelf);
		}
	}

	/// <summary>
	/// Set by Doors for the two door tests.
	/// </summary>
	GameObject door, newDoor, wall, doorSwitch;
	Renderer light;

	// The switch, the two doors (open at z 0.936) and the door light on one battery.
	TouchBtn_Script Doors(UISlider battery) {
		DoorOpen_Script first = Make<DoorOpen_Script>();
		first.batteryus = battery;
		door = first.gameObject;
		DoorOpenNew_Script second = Make<DoorOpenNew_Script>();
		second.batteryus = battery;
		second.ghostdiewall = wall = new GameObject("ghostdiewall");
		newDoor = second.gameObject;
		// The doors start at the open z of 0.936, and shutting moves them to at least 1.32 and
		// 1.35.
		door.transform.position = newDoor.transform.position = new Vector3(0, 0, 0.936f);
		light = Make<MeshRenderer>("doorlight");
		light.gameObject.AddComponent<AudioSource>();
		DoorLight_Script lamp = light.gameObject.AddComponent<DoorLight_Script>();
		lamp.batteryus = battery;
		lamp.doorclip = new AudioClip { length = 1f };
		doorSwitch = Make<DoorSwitch_Script>().gameObject;
		// One short frame runs the scripts before the player enters the switch trigger, which lets
		// the touch button act on the doors.
		Host.Frame(0.02f);
		doorSwitch.SendMessage("OnTriggerEnter", Player());
		return TouchButton(battery);
	}

	[Fact]
	public void DoorsShutAndOpenFromTheSwitchWithTheirLight() {
		UISlider battery = Make<UISlider>();
		TouchBtn_Script touch = Doors(battery);
		// Green marks open doors and red marks shut ones.
		Assert.Equal(new Color(0, 1, 0.3f, 1), light.material.color);
		touch.ClickTouchBtn();
		Host.Run(0.5f, 0.02f);
		Assert.True(door.transform.position.z >= 1.32f);
		Assert.True(newDoor.transform.position.z >= 1.35f);
		// Shut doors turn on the wall and set minusbattery, the fast drain seen in the battery
		// tests.
		Assert.True(wall.activeSelf);
		Assert.True(batteryGauge_Script.minusbattery);
		Assert.Equal(new Color(1, 0.1f, 0, 1), light.material.color);
		Assert.True(light.audio.isPlaying);

		Host.Run(1f, 0.02f);
		touch.ClickTouchBtn();
		Host.Run(0.5f, 0.02f);
		Assert.True(door.transform.position.z <= 0.936f);
		Assert.True(newDoor.transform.position.z <= 0.936f);
		Assert.False(wall.activeSelf);
		Assert.False(batteryGauge_Script.minusbattery);
		Assert.Equal(new Color(0, 1, 0.3f, 1), light.material.color);
		Assert.True(light.audio.isPlaying);
	}

	[Fact]
	public void AnEmptyBatteryOpensAShutDoorAndTheSwitchNoLongerWorks() {
		UISlider battery = Make<UISlider>();
		TouchBtn_Script touch = Doors(battery);
		touch.ClickTouchBtn();
		Host.Run(0.5f, 0.02f);
		// Emptying the battery while the doors are shut reopens them, hides the wall and turns the
		// light green.
		battery.value = 0f;
		Host.Run(0.5f, 0.02f);
		Assert.True(door.transform.position.z <= 0.936f);
		Assert.True(newDoor.transform.position.z <= 0.936f);
		Assert.False(wall.activeSelf);
		Assert.Equal(new Color(0, 1, 0.3f, 1), light.material.color);

		touch.ClickTouchBtn();
		// After that, a click sets neither clickSwitch1 nor clickSwitch2.
		Assert.False(GameManager_Script.clickSwitch1 || GameManager_Script.clickSwitch2);
	}

	[Fact]
	public void ExitSavesTheDayAndLoadsTheNextScene() {
		Application.LoadLevel(7);
		GameManager_Script.clearNum = 1;
		GameObject exit = new GameObject("exit");
		exit.AddComponent<ExitScript>();
		exit.AddComponent<SaveScript>();
		// While the object is inactive nothing is saved. Turning it on writes save2 as 1 and
		// clearnum as clearNum 1 plus one, and the exit then loads level 8 without raising
		// clearnum again.
		exit.SetActive(false);
		Host.Frame(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("save2", 0));
		exit.SetActive(true);
		Host.Frame(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("save2", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("clearnum", 0));
		exit.SendMessage("OnTriggerEnter", Player());
		Assert.Equal(8, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("clearnum", 0));
	}

	[Fact]
	public void ReplayingAnEarlierDayKeepsTheProgress() {
		// Progress of 5 is already saved, so exiting level 4 loads level 5 and leaves clearnum at
		// 5.
		PlayerPrefs.SetInt("clearnum", 5);
		PlayerPrefs.SetInt("save1", 1);
		GameManager_Script.clearNum = 5;
		Application.LoadLevel(4);
		GameObject exit = new GameObject("exit");
		exit.AddComponent<ExitScript>();
		exit.AddComponent<SaveScript>();
		Host.Frame(0.1f);
		exit.SendMessage("OnTriggerEnter", Player());
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(5, PlayerPrefs.GetInt("clearnum", 0));
	}
}
