/*
 * Exercises spawners, monsters, the gun and hint pickups through their own scripts, set up by
 * reflection. Fill gives every GameObject field a prefab and every AudioClip field a one-second
 * clip, both named after the field, and Spawner and Monster build a spawner or a monster copy near
 * the player at (10, 0, 0). Messages such as OnTriggerEnter and OnCollisionEnter are sent by hand
 * between frames. The static flags the scripts share (pausegame, iswaterzero, makeMon,
 * makeWarning) are set or cleared by the tests.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

// Attack, monsters, spawners, the ghost wall, hints.
public class MonsterTests : GameTest {
	Collider player;
	/// <summary>
	/// Clone name of the spawner's monster prefab, recorded by Spawner and looked up by the
	/// asserts.
	/// </summary>
	string monster;

	public MonsterTests() {
		Level(0);
		// Statics outlast LoadLevel, which only destroys objects, so each test starts with these
		// three cleared.
		GameManager_Script.pausegame = waterGauge_Script.iswaterzero = BigMonsterSpawner_Script.makeMon = false;
	}

	// The level loaded, with the player at (10, 0, 0).
	void Level(int level) {
		Application.LoadLevel(level);
		player = Player();
		player.transform.position = new Vector3(10, 0, 0);
	}

	// Sets a script's public fields as its prefab would: each object gets a prefab and each clip a
	// one-second clip, named after the field.
	static Component Fill(Component script) {
		// Fields of other types are left as they are; clip names let the tests tell one die sound
		// from another, and prefab names give clone names such as bloodEffect(Clone).
		foreach (FieldInfo f in Fields(script))
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Host.Prefab(f.Name));
			else if (f.FieldType == typeof(AudioClip))
				f.SetValue(script, new AudioClip { name = f.Name, length = 1f });
		return script;
	}

	// A spawner at (0, 0, 5) facing the player, the camera turned by the yaw.
	GameObject Spawner(string type, float yaw) {
		GameObject spawner = new GameObject(type);
		spawner.transform.position = new Vector3(0, 0, 5);
		spawner.AddComponent<AudioSource>().clip = new AudioClip { length = 1f };
		Component script = Fill(spawner.AddComponent(Type.GetType(type + ", Game")));
		Transform camera = new GameObject("camera").transform;
		camera.rotation = Quaternion.Euler(0, yaw, 0);
		// A field named target gets the player; any other Transform gets the camera, whose yaw
		// decides which side of the player the monster appears on.
		foreach (FieldInfo f in Fields(script))
			if (f.FieldType == typeof(Transform))
				f.SetValue(script, f.Name == "target" ? player.transform : camera);
			else if (f.FieldType == typeof(GameObject))
				monster = ((GameObject)f.GetValue(script)).name + "(Clone)";
		Host.Frame(0.1f);
		return spawner;
	}

	void Stay(GameObject spawner, float seconds) {
		// Rounding turns seconds into a frame count that float error cannot shorten: 5.9 × 10
		// gives 59 frames, each preceded by an OnTriggerStay.
		for (int i = (int)Math.Round(seconds * 10); i > 0; i--) {
			spawner.SendMessage("OnTriggerStay", player);
			Host.Frame(0.1f);
		}
	}

	void AssertSpawnedAt(float x) {
		GameObject made = GameObject.Find(monster);
		Assert.NotNull(made);
		Assert.Equal(new Vector3(x, 4.2f, 5), made.transform.position);
		Assert.True(WarningControl_Script.makeWarning);
	}

	[Fact]
	public void TimedSpawnersRollEveryThreeSecondsBesideThePlayer() {
		string[] spawners = { "BigMonsterSpawner_Script", "NormalMonsterSpawner_Script", "NormalUpMonSpawner_Script" };
		// Offsets along x from the player at 10 with yaw 0: 10 - 6 = 4 for the big monster, 5 for
		// the normal one, 7 for the up one.
		float[] distances = { 6, 5, 3 };
		for (int i = 0; i < 3; i++) {
			Level(10);
			Random.seed = 1;  // rolls 24 then 11: the second roll is within day 3's odds
			WarningControl_Script.makeWarning = false;
			GameObject spawner = Spawner(spawners[i], 0);
			spawner.SendMessage("OnTriggerEnter", player);
			// With rolls at 3 s and 6 s of staying, nothing is out before the second roll; by 6.4
			// s the monster is there.
			Stay(spawner, 5.9f);
			Assert.Null(GameObject.Find(monster));
			Stay(spawner, 0.5f);
			AssertSpawnedAt(10 - distances[i]);
			Assert.True(spawner.GetComponent<AudioSource>().isPlaying);
			// All three timed spawners set this same latch, which is cleared for the next round.
			Assert.True(BigMonsterSpawner_Script.makeMon);
			BigMonsterSpawner_Script.makeMon = false;
		}
	}

	/// <summary>
	/// Level 22, day 7's stage, spawns within 3.5 s, and with yaw 270 the monster lands at 10 + 6 =
	/// 16 rather than 4. Level 5 has no odds, and each held case expects no spawn; an x of 0 marks
	/// these.
	/// </summary>
	[Theory]
	[InlineData(22, 270f, "", 16f)]
	[InlineData(5, 0f, "", 0f)]
	[InlineData(22, 0f, "paused", 0f)]
	[InlineData(22, 0f, "dry", 0f)]
	[InlineData(22, 0f, "monster out", 0f)]
	public void TimedSpawnFollowsTheYawAndHoldsWithoutOddsPausedDryOrWithAMonsterOut(int level, float yaw, string hold, float x) {
		Level(level);
		GameObject spawner = Spawner("BigMonsterSpawner_Script", yaw);
		GameManager_Script.pausegame = hold == "paused";
		waterGauge_Script.iswaterzero = hold == "dry";
		BigMonsterSpawner_Script.makeMon = hold == "monster out";
		spawner.SendMessage("OnTriggerEnter", player);
		Stay(spawner, 3.5f);
		if (x == 0f)
			Assert.Null(GameObject.Find(monster));
		else
			AssertSpawnedAt(x);
	}

	[Fact]
	public void TriggerSpawnersSpawnAtOnceAndGoThreeSecondsLater() {
		string[] spawners = { "AbsoluteSpawn_Big", "AbsoluteSpawn_Normal", "AbsoluteSpawn_Up" };
		// Offsets from x 10 as above, with the up monster at 6 here.
		float[] distances = { 6, 5, 6 };
		for (int i = 0; i < 3; i++) {
			Level(4);
			// the big one keeps its own latch, so another monster out does not hold it
			BigMonsterSpawner_Script.makeMon = i == 0;
			GameObject spawner = Spawner(spawners[i], 0);
			spawner.SendMessage("OnTriggerEnter", player);
			AssertSpawnedAt(10 - distances[i]);
			// The big one reports on AbsoluteSpawn_Big.makeMon, while the others set the shared
			// latch.
			Assert.True(i == 0 ? AbsoluteSpawn_Big.makeMon : BigMonsterSpawner_Script.makeMon);
			// The spawner itself is destroyed between 2.8 and 3.2 s after the spawn.
			Host.Run(2.8f, 0.1f);
			Assert.NotNull(GameObject.Find(spawners[i]));
			Host.Run(0.4f, 0.1f);
			Assert.Null(GameObject.Find(spawners[i]));
		}
	}

	[Fact]
	public void WarningShowsForTwoSeconds() {
		WarningControl_Script warning = Make<WarningControl_Script>();
		warning.warningSp = new GameObject("warning");
		Host.Frame(0.1f);
		Assert.False(warning.warningSp.activeSelf);
		// a second warning, a second after the first hides, shows its own two seconds
		for (int i = 0; i < 2; i++) {
			WarningControl_Script.makeWarning = true;
			// Raising the flag shows the sprite until about 2 s later, when it hides and clears
			// the flag: 1.8 s in it is up, 2.2 s in it is gone.
			Host.Run(1.8f, 0.1f);
			Assert.True(warning.warningSp.activeSelf);
			Host.Run(0.4f, 0.1f);
			Assert.False(warning.warningSp.activeSelf);
			Assert.False(WarningControl_Script.makeWarning);
			Host.Run(1f, 0.1f);
		}
	}

	[Fact]
	public void GhostWallKillsMonstersWithTheirOwnDieSound() {
		GhostDieWall_Script wall = Make<GhostDieWall_Script>();
		wall.gameObject.AddComponent<AudioSource>();
		Fill(wall);
		foreach (string name in new[] { "Bigmop", "NormalUP" }) {
			GameObject prefab = Host.Prefab(name);
			prefab.tag = "monster";
			// Tagged monster and placed at (2, 0, 0), where the die effect must appear.
			GameObject made = (GameObject)Object.Instantiate(prefab, new Vector3(2, 0, 0), Quaternion.identity);
			BigMonsterSpawner_Script.makeMon = true;
			wall.gameObject.SendMessage("OnTriggerEnter", made.AddComponent<CapsuleCollider>());
			Host.Frame(0.1f);
			// == is the engine's comparison, which treats a destroyed object as null; Assert.Null
			// would see the live C# reference.
			Assert.True(made == null);
			Assert.False(BigMonsterSpawner_Script.makeMon);
			Assert.Equal(name == "Bigmop" ? "mandieaudio" : "updieaudio", wall.audio.clip.name);
			Assert.True(wall.audio.isPlaying);
			Assert.Equal(new Vector3(2, 0, 0), GameObject.Find("DieEffect(Clone)").transform.position);
			Host.Run(2.1f, 0.1f);
			Assert.Null(GameObject.Find("DieEffect(Clone)"));
		}
	}

	GameObject attackButton, gun;
	Fire fire;
	Hero hero;

	/// <summary>
	/// Builds the attack chain around one battery: the button, the Fire script with a 0.5 s shoot
	/// clip, and the Hero at (1, 2, 3) turned 90° to face +x, with a 0.3 s shot sound, a renderer
	/// and a bullet prefab carrying a Rigidbody and a Bullet.
	/// </summary>
	UISlider Gun(float charge) {
		UISlider battery = Make<UISlider>();
		battery.value = charge;
		attackButton = new GameObject("AttackBtn");
		attackButton.AddComponent<UIButton>();
		attackButton.AddComponent<AttackBtn_Script>().batteryus = battery;
		fire = Make<Fire>();
		fire.batteryus = battery;
		fire.anim = new Fire.Anim { shoot = new AnimationClip { name = "shoot", length = 0.5f } };
		fire._animaition = fire.gameObject.AddComponent<Animation>();
		fire.shootgun = gun = new GameObject("gun");
		hero = Make<Hero>();
		hero.transform.position = new Vector3(1, 2, 3);
		hero.transform.rotation = Quaternion.Euler(0, 90, 0);
		hero.batteryus = battery;
		hero.AS = hero.gameObject.AddComponent<AudioSource>();
		hero.AS.clip = new AudioClip { length = 0.3f };
		hero._renderer = hero.gameObject.AddComponent<MeshRenderer>();
		hero.m_bullet = Host.Prefab("bullet");
		hero.m_bullet.AddComponent<Rigidbody>();
		hero.m_bullet.AddComponent<Bullet>();
		Host.Frame(0.1f);
		return battery;
	}

	void Shoot() {
		attackButton.SendMessage("ClickAttackBtn");
	}

	[Fact]
	public void AttackShootsABulletForATenthOfTheBattery() {
		UISlider battery = Gun(1f);
		Shoot();
		Host.Frame(0.1f);
		Assert.True(gun.activeSelf);
		Assert.Equal("shoot", fire._animaition.clip.name);
		Assert.True(fire._animaition.isPlaying);
		GameObject bullet = GameObject.Find("bullet(Clone)");
		Assert.Equal(new Vector3(1, 2, 3), bullet.transform.position);
		// The hero faces +x, so the bullet flies along x at 90.
		Assert.Equal(new Vector3(90, 0, 0), bullet.rigidbody.velocity);
		Assert.True(hero._renderer.enabled);
		Assert.True(hero.AS.isPlaying);
		Host.Frame(0.1f);
		Assert.False(hero._renderer.enabled);
		Assert.False(attackButton.GetComponent<UIButton>().isEnabled);
		// One shot costs a tenth, so 1 becomes 0.9, compared to five places.
		Assert.Equal(0.9f, battery.value, 5);

		// idle after the clip, one drain for the shot
		Host.Run(0.5f, 0.1f);
		Assert.False(gun.activeSelf);
		Assert.Equal(0.9f, battery.value, 5);
		// a second shot within 1.5 s plays but fires no bullet
		Shoot();
		Host.Run(0.8f, 0.1f);
		Assert.Equal(0.8f, battery.value, 5);
		// the first bullet is gone after 1.2 s, and the button is back
		Assert.True(attackButton.GetComponent<UIButton>().isEnabled);
		Assert.Null(GameObject.Find("bullet(Clone)"));
		// The first shot came 1.5 s before this run (0.1 + 0.1 + 0.5 + 0.8), and 0.2 s more brings
		// it to 1.7 s, when a shot fires a bullet again.
		Host.Run(0.2f, 0.1f);
		Shoot();
		Host.Frame(0.1f);
		Assert.NotNull(GameObject.Find("bullet(Clone)"));
	}

	[Fact]
	public void NoShotBelowATenthOfTheBattery() {
		UISlider battery = Gun(0.09f);
		Shoot();
		Host.Run(0.3f, 0.1f);
		Assert.False(gun.activeSelf);
		Assert.Null(GameObject.Find("bullet(Clone)"));
		Assert.Equal(0.09f, battery.value);

		// pressed at a tenth, then drained below it before the gun's frame: no unpaid shot
		battery.value = 0.1f;
		Shoot();
		battery.value = 0.0999f;
		Host.Frame(0.1f);
		Assert.Null(GameObject.Find("bullet(Clone)"));
	}

	// A monster prefab with its parts, copied into the scene at the origin as a spawner would.
	static GameObject Monster<T>(string name, params Type[] parts) where T : Component {
		// Each copy gets an AudioSource, a NavMeshAgent, a CapsuleCollider and the given parts
		// before its script, which is filled like a spawner's.
		GameObject prefab = Host.Prefab(name);
		prefab.tag = "monster";
		prefab.AddComponent<AudioSource>();
		prefab.AddComponent<NavMeshAgent>();
		prefab.AddComponent<CapsuleCollider>();
		foreach (Type part in parts)
			prefab.AddComponent(part);
		Fill(prefab.AddComponent<T>());
		return (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
	}

	/// <summary>
	/// Hits the target with a fresh object tagged bullet at its position, without going through the
	/// gun.
	/// </summary>
	static void Shot(GameObject target) {
		GameObject bullet = new GameObject("bullet");
		bullet.tag = "bullet";
		bullet.transform.position = target.transform.position;
		target.SendMessage("OnCollisionEnter", new Collision(bullet));
	}

	[Fact]
	public void NormalMonsterChasesDiesFromABulletAndCatchesThePlayer() {
		Gun(1f);
		GameObject normal = Monster<NormalMonster_Script>("Normalmop", typeof(Animator));
		// The monster starts at the origin and by 1 s has moved to an x between 3 and 4, toward
		// the player at 10.
		Host.Run(0.9f, 0.1f);
		Shoot();
		Host.Frame(0.1f);
		Assert.InRange(normal.transform.position.x, 3f, 4f);
		BigMonsterSpawner_Script.makeMon = true;
		// the hero's bullet hits it
		GameObject bullet = GameObject.Find("bullet(Clone)");
		bullet.tag = "bullet";
		normal.SendMessage("OnCollisionEnter", new Collision(bullet));
		Assert.NotNull(GameObject.Find("bloodEffect(Clone)"));
		Assert.NotNull(GameObject.Find("dieBoomEffect(Clone)"));
		Assert.NotNull(GameObject.Find("bloodDecal(Clone)"));
		Assert.True(normal.GetComponent<AudioSource>().isPlaying);
		Assert.False(normal.GetComponent<CapsuleCollider>().enabled);
		Vector3 hit = normal.transform.position;
		Host.Frame(0.1f);
		Assert.True(bullet == null);
		Assert.True(attackButton.GetComponent<UIButton>().isEnabled);
		Host.Run(2.2f, 0.1f);
		Assert.Equal(hit.x, normal.transform.position.x);
		// After the hit the body sinks in place, with the same x and a lower y, and it is
		// destroyed by 2.7 s.
		Assert.True(normal.transform.position.y < hit.y);
		Host.Run(0.4f, 0.1f);
		Assert.True(normal == null);
		Assert.False(BigMonsterSpawner_Script.makeMon);

		Monster<NormalMonster_Script>("Normalmop", typeof(Animator));
		// A second monster left alone reaches the player and loads level 25 between 2.5 and 3.5 s.
		LevelLoads(0, 2.5f, 25, 1f);
	}

	[Fact]
	public void UpMonsterDropsChasesRisesFromABulletAndCatchesThePlayer() {
		GameObject up = Monster<NormalUpMonster_Script>("NormalUP", typeof(TweenPosition));
		up.transform.position = new Vector3(0, 4.2f, 0);
		Host.Run(0.5f, 0.1f);
		Assert.Equal(0f, up.transform.position.x);
		// Dropped from 4.2, it first falls straight down, with x still 0 and y between 1 and 4.2
		// at 0.5 s; by 1.5 s it moves along x at a height near 1.
		Assert.InRange(up.transform.position.y, 1f, 4.2f);
		Host.Run(1f, 0.1f);
		Assert.True(up.transform.position.x > 0f);
		Assert.InRange(up.transform.position.y, 0.8f, 1.001f);
		BigMonsterSpawner_Script.makeMon = true;
		Shot(up);
		Assert.NotNull(GameObject.Find("bloodEffect(Clone)"));
		Assert.NotNull(GameObject.Find("dieBoomEffect(Clone)"));
		Assert.True(up.GetComponent<AudioSource>().isPlaying);
		Vector3 hit = up.transform.position;
		Host.Run(2.8f, 0.1f);
		// A hit up monster rises 2.5 above the point where it was hit within 2.8 s, and it is gone
		// by 3.2 s.
		Assert.Equal(hit.y + 2.5f, up.transform.position.y, 4);
		Host.Run(0.4f, 0.1f);
		Assert.True(up == null);
		Assert.False(BigMonsterSpawner_Script.makeMon);

		Monster<NormalUpMonster_Script>("NormalUP", typeof(TweenPosition));
		// Left alone it catches the player and loads level 26 between 3.6 and 4.4 s.
		LevelLoads(0, 3.6f, 26, 0.8f);
	}

	[Fact]
	public void BigMonsterOnlyBleedsFromBulletsAndCatchesThePlayer() {
		GameObject big = Monster<BigMonsterCtrl_Script>("Bigmop", typeof(Animator));
		Host.Run(1f, 0.1f);
		// A bullet draws blood but does not stop the big monster.
		Assert.InRange(big.transform.position.x, 3f, 4f);
		Shot(big);
		Assert.NotNull(GameObject.Find("bloodEffect(Clone)"));
		Assert.NotNull(GameObject.Find("dieBoomEffect(Clone)"));
		Assert.NotNull(GameObject.Find("bloodDecal(Clone)"));
		Host.Run(1.3f, 0.1f);
		Assert.Null(GameObject.Find("bullet"));
		Assert.True(big.transform.position.x > 7f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(1f, 0.1f);
		// The big one loads 24 between 2.3 and 3.3 s, where the normal and up ones load 25 and 26.
		Assert.Equal(24, Application.loadedLevel);
	}

	[Fact]
	public void HintsTurnTheirButtonOnWhenPickedUpWithAnAlarm() {
		HintAlarmSpawner alarms = Make<HintAlarmSpawner>();
		alarms.HintAlarmObj = Host.Prefab("HintAlarm");
		alarms.HintAlarmObj.AddComponent<HintAlarmScript>();
		// HintScript_01 to HintScript_14, each with a static getHint, read with GetValue(null).
		for (int n = 1; n <= 14; n++) {
			GameObject pickup = new GameObject("hint");
			Component hint = pickup.AddComponent(Type.GetType("HintScript_" + n.ToString("00") + ", Game"));
			UIButton button = Make<UIButton>();
			hint.GetType().GetField("hintBtn").SetValue(hint, button);
			Host.Frame(0.1f);
			Assert.False(button.isEnabled);
			Assert.False((bool)hint.GetType().GetField("getHint").GetValue(null));
			pickup.SendMessage("OnTriggerEnter", player);
			Host.Frame(0.1f);
			Assert.True(button.isEnabled);
			Assert.True((bool)hint.GetType().GetField("getHint").GetValue(null));
			Assert.True(pickup == null);
			Assert.NotNull(GameObject.Find("HintAlarm(Clone)"));
		}
		Host.Run(1.6f, 0.1f);
		Assert.Null(GameObject.Find("HintAlarm(Clone)"));
	}

	[Theory]
	[InlineData("4Stage", "", "HIntNextBtnEvent", "HintPrevBtnEvent", 4, "05", "stage4_hint01")]
	[InlineData("6Stage", "6", "HintNextBtnEvent6", "HintPrevBtnEvent6", 2, "10", "stage6_hint01")]
	[InlineData("7Stage", "7", "HintNextBtnEvent7", "HintPrevBtnEvent7", 1, "13", "stage7_hint01")]
	public void HintPagesShowPickedHintsAndTurnWithinTheBook(string book, string form, string next, string prev, int last, string hint, string picture) {
		Type image = Type.GetType("HintImageChange_" + book + ", Game");
		// pageNum is static, so each case sets it to 0 before building the book.
		image.GetField("pageNum").SetValue(null, 0);
		GameObject pickup = new GameObject("hint");
		Component hintScript = pickup.AddComponent(Type.GetType("HintScript_" + hint + ", Game"));
		hintScript.GetType().GetField("hintBtn").SetValue(hintScript, Make<UIButton>());
		UISprite page = Make<UISprite>();
		page.gameObject.AddComponent(image);
		UILabel number = Make<UILabel>();
		number.gameObject.AddComponent(Type.GetType("ChangeHintLabel" + form + ", Game"));
		GameObject buttons = new GameObject("buttons");
		buttons.AddComponent(Type.GetType(next + ", Game"));
		buttons.AddComponent(Type.GetType(prev + ", Game"));
		Host.Frame(0.1f);
		// Every book starts on stage4_hint00, page 1, until its hint is picked.
		Assert.Equal("stage4_hint00", page.spriteName);
		Assert.Equal("1", number.text);
		pickup.SendMessage("OnTriggerEnter", player);
		Host.Frame(0.1f);
		Assert.Equal(picture, page.spriteName);

		// Next is pressed last + 2 times but the label stops at last + 1: for book 6, four presses
		// leave 3, and four presses back leave 1.
		for (int i = 0; i <= last + 1; i++)
			buttons.SendMessage("ClickHintNextBtn" + form);
		Host.Frame(0.1f);
		Assert.Equal((last + 1).ToString(), number.text);
		for (int i = 0; i <= last + 1; i++)
			buttons.SendMessage("ClickHintPrevBtn" + form);
		Host.Frame(0.1f);
		Assert.Equal("1", number.text);
	}
}
