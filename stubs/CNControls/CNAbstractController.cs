// Replaces the CN Controls kit's base controller: own code with only what this game's scripts
// use. It captures a touch that begins in its touch zone (screen points), feeds the held touch's
// position to TweakControl, and on release sets the axes back to zero.
using System;
using UnityEngine;

public abstract class CNAbstractController : MonoBehaviour {
	public Vector2 TouchZoneMin = new Vector2(0, 0);
	public Vector2 TouchZoneMax = new Vector2(400, 400);
	public Camera ParentCamera;
	public Vector2 CurrentAxisValues;

	public event Action<Vector2> ControllerMoved;

	int fingerId = -1;

	public float GetAxis(string axisName) {
		if (axisName == "Horizontal")
			return CurrentAxisValues.x;
		if (axisName == "Vertical")
			return CurrentAxisValues.y;
		return 0f;
	}

	// True while a captured touch is held and fed to TweakControl.
	protected bool TweakIfNeeded() {
		if (fingerId < 0)
			return false;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (touch.fingerId == fingerId && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) {
				TweakControl(touch.position);
				return true;
			}
		}
		fingerId = -1;
		ReleaseControl();
		return false;
	}

	// Captures a touch that begins in the touch zone.
	protected bool IsTouchCaptured(out Touch capturedTouch) {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			Vector2 p = touch.position;
			if (touch.phase == TouchPhase.Began && p.x >= TouchZoneMin.x && p.y >= TouchZoneMin.y && p.x <= TouchZoneMax.x && p.y <= TouchZoneMax.y) {
				fingerId = touch.fingerId;
				capturedTouch = touch;
				return true;
			}
		}
		capturedTouch = new Touch();
		return false;
	}

	protected virtual void ReleaseControl() {
		CurrentAxisValues = Vector2.zero;
		OnControllerMoved(CurrentAxisValues);
	}

	protected void OnControllerMoved(Vector2 input) {
		if (ControllerMoved != null)
			ControllerMoved(input);
	}

	protected abstract void TweakControl(Vector2 touchPosition);
}
