/*
 * Draws the position texture for 1-based CarRank.carRank over Meter's rectangle.
 */
using UnityEngine;

public class RaceShower : MonoBehaviour {
	
	public Texture2D[] noTexture;
	
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(Meter.meterX,Meter.meterY,Meter.meterWidth,Meter.meterHeight),noTexture[CarRank.carRank-1]);
	}
}
