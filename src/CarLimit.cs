/*
 * Each frame overwrites all four wheels' forward and sideways friction with fixed curves and
 * clamps pitch and roll so the body cannot tip past set limits. Start lowers the centre of mass
 * and moves it 0.5 along z.
 */
using UnityEngine;

public class CarLimit : MonoBehaviour
{
		
		public WheelCollider FLWheel;

		public WheelCollider FRWheel;

		public WheelCollider BLWheel;

		public WheelCollider BRWheel;

		void Start ()
		{
				this.rigidbody.centerOfMass = new Vector3 (this.rigidbody.centerOfMass.x, -1.5f, this.rigidbody.centerOfMass.z + 0.5f);
		}

		void Update ()
		{
				WheelFrictionCurve friction = new WheelFrictionCurve ();

				friction.extremumSlip = 10;
				friction.extremumValue = 100;
				friction.asymptoteSlip = 100;
				friction.asymptoteValue = 1;
				friction.stiffness = 1;
				FLWheel.forwardFriction = friction;
				FRWheel.forwardFriction = friction;
				BLWheel.forwardFriction = friction;
				BRWheel.forwardFriction = friction;

				//predefined
				friction.extremumSlip = 6;
				friction.extremumValue = 100;
				friction.asymptoteSlip = 30;
				friction.asymptoteValue = 1;
				friction.stiffness = 2;
				FLWheel.sidewaysFriction = friction;
				FRWheel.sidewaysFriction = friction;
				BLWheel.sidewaysFriction = friction;
				BRWheel.sidewaysFriction = friction;
		
				//limit
				if (transform.rotation.eulerAngles.x > 180) {
						if (transform.rotation.eulerAngles.x < 345) {
								Quaternion q = transform.rotation;
								q.eulerAngles = new Vector3 (345, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
								transform.rotation = q;
						}
				}
				// Roll between 15 and 345 snaps to the nearer limit: 40 becomes 15 and 300 becomes
				// 345.
				if (transform.rotation.eulerAngles.z > 15) {
						if (transform.rotation.eulerAngles.z < 345) {
								Quaternion q = transform.rotation;
								if (transform.rotation.eulerAngles.z < 180) {
										q.eulerAngles = new Vector3 (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 15);
								} else {
										q.eulerAngles = new Vector3 (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 345);
								}
								transform.rotation = q;
						}
				}
		}
}
