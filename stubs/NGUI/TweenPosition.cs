// Replaces the NGUI widget kit's tweens: own code with only what this game's scripts use. While
// enabled, after its delay, a tween runs over its duration of game time.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public enum Style {
		Once,
		Loop,
		PingPong
	}

	public Style style;
	public float duration = 1f;
	public float delay;

	bool running;
	float begin;

	void OnEnable() {
		running = false;
	}

	// Starts again from the beginning.
	public void Play() {
		enabled = true;
		running = false;
	}

	void Update() {
		if (!running) {
			running = true;
			begin = Time.time + delay;
		}
		float t = (Time.time - begin) / duration;
		if (t < 0f)
			return;
		if (style == Style.Once && t >= 1f) {
			Sample(1f);
			enabled = false;
			return;
		}
		t = style == Style.PingPong ? t % 2f : t % 1f;
		Sample(t > 1f ? 2f - t : t);
	}

	protected abstract void Sample(float factor);
}

// Moves the transform's localPosition from `from` to `to`.
public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) {
		transform.localPosition = from + (to - from) * factor;
	}
}
