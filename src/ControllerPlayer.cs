using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
public class ControllerPlayer : MonoBehaviour {
	private const float ROTATE_SPEED = 0.9f;
	private float movementSpeed = 2.4f;
	// Camera
	public Camera moveCamera;

	// Joystick
	public CNAbstractController MovementJoystick;
	public Transform stickObj;
	Vector3 startPos;

	// student character
	public Transform playerTransform;

	private CharacterController _characterController;
	private Transform _mainCameraTransform;

	public AudioClip walkaudio;

	void Start () {
		_characterController = GetComponent<CharacterController> ();
		_mainCameraTransform = moveCamera.GetComponent<Transform> ();
		audio.clip = walkaudio;
		startPos = stickObj.localPosition;
	}

	// Update is called once per frame
	void Update () {
		// Get direction of joystick values
		Vector3 noGravityMovement = new Vector3(MovementJoystick.GetAxis("Horizontal"), 0, MovementJoystick.GetAxis("Vertical"));
		CommonMovementMethod (noGravityMovement);
	}

	void playwalksound () {
		// play walk sound
		audio.Play ();
	}
	
	void CommonMovementMethod (Vector3 movement) {
				movement = _mainCameraTransform.TransformDirection (movement);
				movement.y = 0;
				movement.Normalize ();
				_characterController.Move (movement * movementSpeed * Time.deltaTime);

				// all sound end -> play sound true
				if(movement.x != 0 && !audio.isPlaying){
					playwalksound();
				}
				
				// When you stop a joystick, the player rotating in that direction
				StopCoroutine ("RotateCoroutine");
				
				// Turn the joystick in that direction when the curve towards(revise value)
				float passValue = startPos.x + 0.6f;
				float backpassValue = startPos.x - 0.8f;
				
				// ### Valid character moving section(revise value)
				if (stickObj.localPosition.x > passValue ||  stickObj.localPosition.x < backpassValue)  
				{
						FaceDirection (movement);
				}
	}
	
	public void FaceDirection(Vector3 direction)
	{   
		StartCoroutine("RotateCoroutine", direction);

				// all sound end -> play sound true
				if(!audio.isPlaying){
					playwalksound();
				}
	}
	
	IEnumerator RotateCoroutine(Vector3 direction)
	{
		if (direction == Vector3.zero) yield break;
		
		Quaternion lookRotation = Quaternion.LookRotation (direction);
		Vector3 rest;
		do {
			// Rotate student just as much as skim direction(revise value)
			_mainCameraTransform.rotation = Quaternion.Lerp (_mainCameraTransform.rotation, lookRotation, Time.deltaTime * ROTATE_SPEED);
			yield return null;
			// Make the Coroutine terminating condition is initial joystick vacuum value
			rest = direction - _mainCameraTransform.forward;
		} while (rest.sqrMagnitude > 0.2f);
	}

}
