// Stand-in for the game engine (not the engine itself): the base of every engine object, with
// destroying and copying.
namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}

		// The object goes at the end of the frame in which the delay (game time) has run out.
		public static void Destroy(Object obj, float t) {
			Engine.DestroyLater(obj, t);
		}

		public static Object Instantiate(Object original) {
			return ((GameObject)original).Copy();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) {
			if (ReferenceEquals(a, b))
				return true;
			return Gone(a) && Gone(b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		static bool Gone(Object o) {
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
