using System;
using UnityEngine;

/// <summary>
/// A touchpad controller which sends attribute controls to other objects.
/// </summary>
public class CNTouchpad : CNAbstractController {

	#region editor

	[HideInInspector][SerializeField]
	private bool _isAlwaysNormalized = true;

	#endregion
	#region properties

	/// <summary>
	/// Indicates whether always to return normalized values.
	/// </summary>
	/// <value>Yes or No</value>
	public bool IsAlwaysNormalized {
		get {
			return _isAlwaysNormalized;
		} set {
			this._isAlwaysNormalized = value;
		}
	}
	/// <summary>
	/// Gets or sets the previous position.
	/// </summary>
	/// <value>The previous position.</value>
	public Vector3 PreviousPosition {
		get; set;
	}

	#endregion
	#region unity methods

	/// <summary>
	/// Remembers the world position of a newly captured touch.
	/// </summary>
	protected virtual void Update() {
		// Until a touch is captured, record its world position as the baseline, so the first delta
		// in TweakControl is measured from where the finger landed.
		if (this.TweakIfNeeded())
			return;
		Touch touch;
		if (!this.IsTouchCaptured(out touch)) {
			return;
		}
		this.PreviousPosition = this.ParentCamera.ScreenToWorldPoint(touch.position);
	}

	#endregion
	#region private & internal methodss

	/// <summary>
	/// Tweaks the control.
	/// </summary>
	/// <param name="touchPosition">Touch position.</param>
	protected override void TweakControl(Vector2 touchPosition) {
		Vector3 currentPosition = this.ParentCamera.ScreenToWorldPoint(touchPosition);
		Vector3 delta = currentPosition - this.PreviousPosition;
		// When normalized, the delta has length 1 whatever the finger's speed; a zero delta stays
		// zero.
		if (this.IsAlwaysNormalized) {
			delta.Normalize();
		}
		this.CurrentAxisValues = delta;
		OnControllerMoved (delta);
		// Store the new position last, so each delta covers only the movement since the previous
		// call.
		this.PreviousPosition = currentPosition;
	}

	#endregion

}
