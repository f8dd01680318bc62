// Replaces the NGUI widget kit's label, button, slider and sprite: own code with only what this
// game's scripts use. Nothing is drawn; the values are what the player would see.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UIButton : MonoBehaviour {
	public bool isEnabled = true;
}

public class UISlider : MonoBehaviour {
	float current = 1f;

	// kept within 0..1
	public float value {
		get { return current; }
		set { current = Math.Max(0f, Math.Min(1f, value)); }
	}
}

public class UISprite : MonoBehaviour {
	public string spriteName = "";
	public int width = 100;
	public int height = 100;
	public float alpha = 1f;
}
