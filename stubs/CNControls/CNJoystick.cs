// Replaces the CN Controls kit's joystick: own code. The stick follows the finger from where it
// landed, within DragRadius world units; the axes are the stick's offset over that radius.
using UnityEngine;

public class CNJoystick : CNAbstractController {
	public Transform Stick;
	public float DragRadius = 1f;

	Vector3 stickRest;
	Vector3 fingerStart;

	void Update() {
		if (TweakIfNeeded())
			return;
		Touch touch;
		if (!IsTouchCaptured(out touch))
			return;
		stickRest = Stick.localPosition;
		fingerStart = ParentCamera.ScreenToWorldPoint(touch.position);
	}

	protected override void TweakControl(Vector2 touchPosition) {
		Vector3 offset = ParentCamera.ScreenToWorldPoint(touchPosition) - fingerStart;
		offset.z = 0;
		if (offset.magnitude > DragRadius)
			offset = offset.normalized * DragRadius;
		Stick.localPosition = stickRest + offset;
		CurrentAxisValues = offset / DragRadius;
		OnControllerMoved(CurrentAxisValues);
	}

	protected override void ReleaseControl() {
		base.ReleaseControl();
		Stick.localPosition = stickRest;
	}
}
