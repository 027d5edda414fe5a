/*
 * A spinning pickup: when a collider tagged "Racer" hits it, it raises Meter.accelerateValue,
 * plays its clip and hides, then reappears 300 frames later.
 */
using UnityEngine;

public class BiModel : MonoBehaviour
{
		private int frameIndex;

		private bool isBrake;

		public AudioClip biSound;

		void Start ()
		{
				frameIndex = 0;
				//处理声音
				if(!CarControl.isSound && audio.isPlaying){
						audio.enabled = false;
				}
		}

		void Update ()
		{
				transform.Rotate (Vector3.up);
				if (isBrake) {
						frameIndex ++;
						// The hidden time is counted in frames, not seconds, so it varies with
						// frame rate.
						if (frameIndex > 300) {
								frameIndex = 0;
								renderer.enabled = true;
								collider.enabled = true;
								isBrake = false;
						}
				}
		}

		void OnCollisionEnter (Collision enterObject)
		{
				if (enterObject.gameObject.tag != "Racer") {
						return;
				}
				Meter.accelerateValue ++;
				renderer.enabled = false;
				collider.enabled = false;
				audio.PlayOneShot (biSound);
				isBrake = true;
		}
}
