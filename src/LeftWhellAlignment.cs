/*
 * Matches a visual wheel to its WheelCollider: steer as yaw, accumulated spin as pitch, then a -90
 * degree yaw. Multiplying rpm by 6 gives degrees per second.
 */
using UnityEngine;

public class LeftWhellAlignment : MonoBehaviour
{
		public WheelCollider wheelCollider;

		private float rotationValue;

		void Start ()
		{
				rotationValue = 0;
				collider.material.staticFriction = 1000000;
				collider.material.dynamicFriction = 1000000;
		}

		void Update ()
		{
				transform.rotation = wheelCollider.transform.rotation * Quaternion.Euler (rotationValue, wheelCollider.steerAngle, 0) * Quaternion.Euler (0, -90, 0);
				rotationValue += wheelCollider.rpm * 6 * Time.deltaTime;
		}
}
