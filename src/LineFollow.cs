/*
 * While Meter.accelerateFull is set, keeps two line copies at the left and right follow points,
 * aligned with this object and turned 180 degrees, creating both when either is missing. After
 * boost ends, one copy is destroyed per frame, left first.
 */
using UnityEngine;

public class LineFollow : MonoBehaviour
{
		public GameObject followLeft;

		public GameObject followRight;

		public GameObject line;

		GameObject lineLeft;

		GameObject lineRight;

		void Update ()
		{
				if (Meter.accelerateFull) {
						if (lineLeft == null || lineRight == null) { 
								lineLeft = Instantiate (line, followLeft.transform.position, followLeft.transform.rotation) as GameObject;
								lineRight = Instantiate (line, followRight.transform.position, followRight.transform.rotation) as GameObject;
						}
						lineLeft.transform.position = followLeft.transform.position;
						lineRight.transform.position = followRight.transform.position;
						lineLeft.transform.rotation = transform.rotation;
						lineRight.transform.rotation = transform.rotation;
						lineLeft.transform.Rotate (Vector3.up * 180);
						lineRight.transform.Rotate (Vector3.up * 180);
				} else if (lineLeft != null) {
						Destroy (lineLeft);
				} else if (lineRight != null) {
						Destroy (lineRight);
				}
		}
}
