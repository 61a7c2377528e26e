/*
 * Steers a 2D body toward the last touched world point by setting its velocity each frame, capped
 * at maxSpeed.
 */
using UnityEngine;

public class BatControl : MonoBehaviour {

	public Rigidbody2D controlObject;
	public HingeJoint2D leg;
	public Texture2D leg1;
	private Camera mainCam;
	private Vector3 inputPosition;
	public float maxSpeed=2f;

	// Use this for initialization
	void Start () {
		mainCam=Camera.main;
	}

	private void LookRightAt(Transform control,Vector3 direction){
		Quaternion rotation=Quaternion.FromToRotation(control.right,direction);
		control.rotation=rotation*control.rotation;
	}
	private void LookUpAt(Transform control,Vector3 direction){
		Quaternion rotation=Quaternion.FromToRotation(control.up,direction);
		control.rotation=rotation*control.rotation;
	}
	void Update () {
		if (Input.touchCount>0) {
			inputPosition=Input.GetTouch(0).position;
			// Only a new touch is converted, so the bat keeps heading for the last touched point.
			inputPosition=mainCam.ScreenToWorldPoint(inputPosition);
		}

		Vector3 direction=(inputPosition-controlObject.transform.position);
		direction.z=0f;
		// Dividing the offset by the frame time asks to cover it in one frame: 0.1 units at 0.02 s
		// gives 5 units/s, which the default maxSpeed cuts to 2.
		Vector2 v=(Vector2)direction/Time.deltaTime;
		if(v.magnitude>maxSpeed){
			v=v.normalized*maxSpeed;
		}
		controlObject.velocity=v;
	}
}
