/*
 * Obstacle that, on its first collision, tips 90 degrees, disables its collider and sets
 * CarControl.motorRatio to -5. After 20 fixed steps it sets motorRatio to 1, and after 300 it
 * restores itself; a "Racer" hit also shifts the camera.
 */
using UnityEngine;

public class Luzhang : MonoBehaviour
{
		private bool isCollision;

		private float timeIndex;
		
		public GameObject mainCamera;

		public WheelCollider[] wheelColliders;
	
		void FixedUpdate ()
		{
				if (isCollision) {
						timeIndex ++;
						if (timeIndex > 20) {
								CarControl.motorRatio = 1;
						}
						if (timeIndex > 300) {
								collider.enabled = true;
								transform.Rotate (Vector3.right * 90);
								isCollision = false;
								timeIndex = 0;
						}
				}
		}

		void OnCollisionEnter (Collision enterObject)
		{
				//发生一次
				if (!isCollision) {
						CarControl.motorRatio = -5;
						collider.enabled = false;
						transform.Rotate (Vector3.left * 90);
						isCollision = true;
						//设置1路障的碰撞
						if (enterObject.gameObject.tag == "Racer") {
								mainCamera.transform.Translate (0, 0.8f, 0.8f);
						}
				}

		}
}
