/*
 * Stops the particle system, with its children, effectDuration seconds after each enable, and
 * disables a CFX_Demo_Translate beside it.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour {
	public float effectDuration = 2.5f;
	private float d;

	void OnEnable()
	{
		d = effectDuration;
	}

	void Update() {
		if (d > 0) {
			d -= Time.deltaTime;
			if (d <= 0) {
				particleSystem.Stop(true);
				CFX_Demo_Translate tr = gameObject.GetComponent<CFX_Demo_Translate>();
				if (tr != null)
					tr.enabled = false;
			}
		}
	}
}
