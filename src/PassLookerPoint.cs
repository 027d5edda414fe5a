/*
 * Arms PassLooker.passLookerPoint when the car enters, so the next PassLooker entry counts.
 */
using UnityEngine;

public class PassLookerPoint : MonoBehaviour
{
		public Collider car;

		void OnTriggerEnter (Collider enterObject)
		{
				if (car != enterObject) {
						return;
				}
				PassLooker.passLookerPoint = true;
		}
		
}
