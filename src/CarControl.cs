/*
 * Drives the player car each frame from keys, static flags set by other scripts and, with
 * isGravity, device tilt. It picks a gear from front-left wheel rpm, yaws the body and spawns
 * smoke while drifting, sets steer angles that sharpen while a turn is held, and applies one motor
 * factor as torque to all four wheels. enable gates everything after the tilt read.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
		public static bool enable;

		public WheelCollider FLCollider;

		public WheelCollider FRCollider;

		public WheelCollider BLCollider;

		public WheelCollider BRCollider;

		public static bool toright;

		public static bool toleft;

		public static bool isLeft;

		public static bool isRight;

		public static bool isBack;

		public static bool isDrift;

		public static bool isLeftDrift;

		public static bool isRightDrift;

		public float[] gearRatio;

		public float[] driftRatio;

		public float[] rotateRatio;

		private int gearRatioIndex;

		private int driftRatioIndex;

		private int rotateIndex;

		public GameObject smoke;
		//音效
		public static bool isSound = true;
		public AudioClip moveSound;

		private float maxRPM;

		public static float temp = 1;

		public static float motorRatio;

		private int frameIndex;

		private float acceleration;

		public static bool isGravity;

		void Start ()
		{
				enable = true;
				toright = false;
				toleft = false;
				gearRatioIndex = 0;
				driftRatioIndex = 0;
				rotateIndex = 0;
				maxRPM = 40000;
				motorRatio = 0;
				frameIndex = 0;
				acceleration = 0;
				//处理声音
				if(!isSound && audio.isPlaying){
						audio.enabled = false;
				}
		}

		void Update ()
		{
				if (isGravity) {
						acceleration = Input.acceleration.x;
				} else {
						acceleration = 0;
				}
				if (!enable) {
						return;
				}
				//set
				FLCollider.steerAngle = 0;
				FRCollider.steerAngle = 0;
				// Drag grows with speed and is scaled by temp; at 20 m/s drag is 0.9 with temp 1
				// and 0.54 with boost temp 0.6.
				rigidbody.drag = rigidbody.velocity.magnitude * 0.045f * temp;
		
				//gearratio
				for (int i = 0; i < gearRatio.Length; i++) {
						if (FLCollider.rpm * gearRatio [i] < maxRPM) {
								gearRatioIndex = i;
								break;
						}
				}

				//driftratio
				driftRatioIndex ++;
				driftRatioIndex = Mathf.Clamp (driftRatioIndex, 0, driftRatio.Length - 1);

				if (Input.GetKey (KeyCode.D) || isLeftDrift) {
						transform.Rotate (Vector3.up * driftRatio [driftRatioIndex] * 2);
						Instantiate (smoke, BLCollider.transform.position, BLCollider.transform.rotation);
						Instantiate (smoke, BRCollider.transform.position, BRCollider.transform.rotation);
				} else if (Input.GetKey (KeyCode.A) || isRightDrift) {
						transform.Rotate (Vector3.up * -driftRatio [driftRatioIndex] * 2);
						Instantiate (smoke, BLCollider.transform.position, BLCollider.transform.rotation);
						Instantiate (smoke, BRCollider.transform.position, BRCollider.transform.rotation);
				} 

				//rotateratio
				if (Input.GetKey (KeyCode.A) || isLeft || acceleration < -0.1f) {
						frameIndex ++;
						rotateIndex = frameIndex / 6;
						rotateIndex = Mathf.Clamp (rotateIndex, 0, rotateRatio.Length - 1);
						FLCollider.steerAngle = FLCollider.steerAngle - rotateRatio [rotateIndex];
						FRCollider.steerAngle = FRCollider.steerAngle - rotateRatio [rotateIndex];
				} else if (Input.GetKey (KeyCode.D) || isRight || acceleration > 0.1f) {
						frameIndex ++;
						rotateIndex = frameIndex / 6;
						rotateIndex = Mathf.Clamp (rotateIndex, 0, rotateRatio.Length - 1);
						FLCollider.steerAngle = FLCollider.steerAngle + rotateRatio [rotateIndex];
						FRCollider.steerAngle = FRCollider.steerAngle + rotateRatio [rotateIndex];
				} else {
						FLCollider.steerAngle = Mathf.Lerp (FLCollider.steerAngle, 0, Time.deltaTime);
						FRCollider.steerAngle = Mathf.Lerp (FLCollider.steerAngle, 0, Time.deltaTime);
						frameIndex = 0;
						rotateIndex = 0;
				}
				FLCollider.steerAngle = Mathf.Clamp (FLCollider.steerAngle, -120, 120);
				FRCollider.steerAngle = Mathf.Clamp (FLCollider.steerAngle, -120, 120);
		
				//加油
				if (Meter.accelerateFull) { 
						motorRatio = 1.5f;
						temp = 0.6f;
						maxRPM = 40000;
				} else {
						motorRatio = 0;
						temp = 1;
						maxRPM = 3000;
				}
				// A pitch reading between 180 and 355 overrides boost with half drive and doubled
				// drag.
				if (transform.rotation.eulerAngles.x > 180) {
						if (transform.rotation.eulerAngles.x < 355) {
								motorRatio = 0.5f;
								temp = 2f;
						}
				}
				// S overrides boost and pitch, and W, checked last, overrides S.
				if (Input.GetKey (KeyCode.S) || isBack) {
						motorRatio = -0.5f;
				}
				if (Input.GetKey (KeyCode.W)) {
						motorRatio = 1f;
				}
		
				// For example, 1.5 × 1000 × a gear ratio of 0.8 gives 1200 torque on each wheel.
				FLCollider.motorTorque = motorRatio * 1000 * gearRatio [gearRatioIndex];
				FRCollider.motorTorque = motorRatio * 1000 * gearRatio [gearRatioIndex];
				BLCollider.motorTorque = motorRatio * 1000 * gearRatio [gearRatioIndex];
				BRCollider.motorTorque = motorRatio * 1000 * gearRatio [gearRatioIndex];
		
		}
}
