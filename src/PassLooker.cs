/*
 * When the car enters after passing PassLookerPoint, Meter.pass rises; at 3 both end tips are
 * enabled and pass is held at 2.
 */
using UnityEngine;

public class PassLooker : MonoBehaviour
{	
		public static bool passLookerPoint;

		public Collider car;

		void OnTriggerEnter (Collider enterObject)
		{
				if (enterObject != car) {
						return;
				}
				//通过
				if (passLookerPoint) {
						Meter.pass ++;
						if (Meter.pass == 3) {
								TimeOverTip.enable = true;
								RaceOverTip.enable = true;
						}
						Meter.pass = Mathf.Clamp (Meter.pass, 0, 2);
						passLookerPoint = false;	
				} 

		}
}
