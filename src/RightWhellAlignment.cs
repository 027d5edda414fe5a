using UnityEngine;

public class RightWhellAlignment : MonoBehaviour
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
				transform.rotation = wheelCollider.transform.rotation * Quaternion.Euler (rotationValue, wheelCollider.steerAngle, 0) * Quaternion.Euler (0, 90, 0);
				rotationValue += wheelCollider.rpm * 6 * Time.deltaTime;
		}
}
