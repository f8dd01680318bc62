// The host's part shared by the tests: a fresh scene for each test, and objects as a scene holds
// them.
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {
	protected GameTest() {
		Host.Reset();
		PlayerPrefs.DeleteAll();
	}

	// An object holding one component, named after it unless a name is given.
	protected static T Make<T>(string name = null) where T : Component {
		return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
	}

	// The player's collider, as triggers and collisions report it.
	protected static Collider Player() {
		Collider player = Make<CapsuleCollider>("ControllerPlayer");
		player.gameObject.tag = "Player";
		return player;
	}

	// Level `from` is still loaded after the wait, in frames of 0.1 s, and `to` is loaded within the
	// seconds after it.
	protected static void LevelLoads(int from, float wait, int to, float within) {
		Host.Run(wait, 0.1f);
		Assert.Equal(from, Application.loadedLevel);
		Host.Run(within, 0.1f);
		Assert.Equal(to, Application.loadedLevel);
	}

	// A script's own public fields, the ones its scene or prefab sets.
	protected static FieldInfo[] Fields(Component script) {
		return script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
	}
}
