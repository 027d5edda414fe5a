/*
 * Flags wrong-way driving when this object's yaw leaves a window of plus or minus 120 degrees, and
 * draws a warning texture while flagged. Start sets the window around the starting yaw, and
 * DerectionLooker moves it later.
 */
using UnityEngine;

public class WrongDerection : MonoBehaviour
{
		//错误方向指针
		public Texture2D wrongWayTexture;

		//错误
		public static bool wrongWay;

		public static int appointDerectionStart;

		public static int appointDerectionEnd;

		void Start ()
		{
				wrongWay = false;
				appointDerectionStart = ((int)transform.rotation.eulerAngles.y + 360 - 120) % 360;
				appointDerectionEnd = ((int)transform.rotation.eulerAngles.y + 360 + 120) % 360;
		}
		
		void Update ()
		{
				wrongWay = true;
				// When the window wraps past 360, yaw passes if above start or below end: a
				// starting yaw of 0 gives start 240 and end 120.
				if (appointDerectionStart < appointDerectionEnd) {
						if (transform.rotation.eulerAngles.y > appointDerectionStart) {
								if (transform.rotation.eulerAngles.y < appointDerectionEnd) {
										wrongWay = false;
								}
						}
				} else if (transform.rotation.eulerAngles.y > appointDerectionStart || transform.rotation.eulerAngles.y < appointDerectionEnd) {
						wrongWay = false;
				}
				
		}
		
		void OnGUI ()
		{
				if (wrongWay) {
						GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.2f), wrongWayTexture);
				}
		}
}
