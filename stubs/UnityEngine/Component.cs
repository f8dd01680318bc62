// Stand-in for the game engine (not the engine itself): components, the transform and the script
// base class.
using System.Collections;

namespace UnityEngine {

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component {
			return gameObject.GetComponentInChildren<T>();
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public ParticleSystem particleSystem {
			get { return GetComponent<ParticleSystem>(); }
		}

		internal Component Clone() {
			Component c = (Component)MemberwiseClone();
			MonoBehaviour script = c as MonoBehaviour;
			if (script != null)
				script.started = script.enableSeen = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	// No parenting: position and localPosition are the same.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Vector3 localEulerAngles {
			get { return rotation.eulerAngles; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public void Rotate(Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler(eulerAngles);
		}

		public void Translate(Vector3 translation, Space relativeTo) {
			position += relativeTo == Space.World ? translation : rotation * translation;
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal bool enableSeen;

		public void Invoke(string methodName, float time) {
			Engine.Invoke(this, methodName, time);
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			return Engine.StartRoutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName, object value = null) {
			return Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName, value), methodName);
		}

		public void StopCoroutine(string methodName) {
			Engine.StopRoutines(this, methodName);
		}

		public void StopAllCoroutines() {
			Engine.StopRoutines(this, null);
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class Coroutine {
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
