/*
 * When the car's collider enters, sets the allowed heading window to this object's yaw plus or
 * minus 120 degrees and becomes CarRank.rotateLooker.
 */
using UnityEngine;

public class DerectionLooker : MonoBehaviour
{
		//设置预设点
		public Collider car;

		void OnTriggerEnter (Collider enterObject)
		{
				if (enterObject != car) {
						return;
				}
				WrongDerection.appointDerectionStart = ((int)transform.rotation.eulerAngles.y + 360 - 120) % 360 + 1; 
				WrongDerection.appointDerectionEnd = ((int)transform.rotation.eulerAngles.y + 360 + 120) % 360 + 1;
				CarRank.rotateLooker = this.gameObject;
		}
}
