// Stand-in for the game engine (not the engine itself): plain parts with no physics, rendering,
// sound or path finding. Triggers and collisions come from the host through SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Component {
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider {
	}

	public class CharacterController : Collider {
		public void Move(Vector3 motion) {
			transform.position += motion;
		}
	}

	// What the host hands to OnCollisionEnter: the object that was hit by.
	public class Collision {
		public GameObject gameObject;

		public Collision(GameObject other) {
			gameObject = other;
		}

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce(Vector3 force) {
			velocity += force;
		}
	}

	// Moves its transform straight toward the destination at its speed each frame; Stop holds it
	// until a destination is set again.
	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		Vector3 target;
		bool moving;

		public Vector3 destination {
			get { return target; }
			set {
				target = value;
				moving = true;
			}
		}

		public void Stop() {
			moving = false;
		}

		internal void Step() {
			if (!moving)
				return;
			Vector3 way = target - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? target : transform.position + way.normalized * step;
		}
	}

	public class AnimationClip : Object {
		public float length;
	}

	public class AnimationState {
		public float length;
	}

	public class Animation : Behaviour {
		readonly List<AnimationClip> clips = new List<AnimationClip>();
		AnimationClip current;
		double playedAt = double.MinValue;

		public AnimationClip clip {
			get { return current; }
			set {
				current = value;
				if (value != null && !clips.Contains(value))
					clips.Add(value);
			}
		}

		public bool Play() {
			playedAt = Engine.gameTime;
			return current != null;
		}

		public bool isPlaying {
			get { return current != null && Engine.gameTime < playedAt + current.length; }
		}

		// The state of a known clip by its name.
		public AnimationState this[string name] {
			get {
				AnimationClip c = clips.Find(k => k.name == name);
				return c == null ? null : new AnimationState { length = c.length };
			}
		}
	}

	public struct AnimatorStateInfo {
		public int nameHash;
	}

	// Keeps its parameters; there is no state machine, so no state has a name.
	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) {
			return new AnimatorStateInfo();
		}

		public static int StringToHash(string name) {
			int h = 17;
			foreach (char c in name)
				h = h * 31 + c;
			return h;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	// Plays nothing; a sound counts as playing for its clip's length of real time.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		double until;

		public bool isPlaying {
			get { return Engine.realTime < until; }
		}

		public void Play() {
			if (clip != null)
				until = loop ? double.MaxValue : Engine.realTime + clip.length;
		}

		public void PlayOneShot(AudioClip clip) {
			until = Math.Max(until, Engine.realTime + clip.length);
		}

		public void Stop() {
			until = 0;
		}
	}

	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer {
	}

	public class ParticleSystem : Component {
		public bool isPlaying = true;

		public void Stop(bool withChildren) {
			isPlaying = false;
		}
	}

	// Maps screen points to world points one to one.
	public class Camera : Behaviour {
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum Space {
		World,
		Self
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		internal readonly Type type;

		public RequireComponent(Type type) {
			this.type = type;
		}
	}

	public class HideInInspector : Attribute {
	}

	public class SerializeField : Attribute {
	}
}
