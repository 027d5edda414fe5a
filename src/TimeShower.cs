/*
 * Records the start time and, on every twenty-first frame, splits the elapsed time into four
 * digits that OnGUI layers over Meter's rectangle.
 */
using UnityEngine;

public class TimeShower : MonoBehaviour 
{
	public Texture2D[] time0;
	public Texture2D[] time1;
	public Texture2D[] time2;
	public Texture2D[] time3;
	public Texture2D dian;
	
	public static int[] timeValue;
	
	public static float beginTime;
	private int frameIndex;
	
	void Start()
	{
		timeValue=new int[4];
		beginTime=Time.time;
	}
	
	void Update()
	{
		frameIndex++;
		if (frameIndex>20)
		{
			// The digits are stored in reverse order: [0] is units of seconds, [1] tens of
			// seconds, [2] units of minutes and [3] tens of minutes, so 125 seconds gives 5, 0, 2,
			// 0.
			timeValue[1]=(int)(Time.time-beginTime)%60;
			timeValue[0]=timeValue[1]%10;
			timeValue[1]=timeValue[1]/10;
			
			timeValue[3]=(int)(Time.time-beginTime)/60;
			timeValue[2]=timeValue[3]%10;
			timeValue[3]=timeValue[3]/10;
			
			frameIndex=0;
		}
		
	}

	void OnGUI()
	{
		// Each reversed digit is paired with its texture array, time3 with [0] down to time0 with
		// [3].
		GUI.DrawTexture(new Rect(Meter.meterX,Meter.meterY,Meter.meterWidth,Meter.meterHeight),time3[timeValue[0]]);
		GUI.DrawTexture(new Rect(Meter.meterX,Meter.meterY,Meter.meterWidth,Meter.meterHeight),time2[timeValue[1]]);
		GUI.DrawTexture(new Rect(Meter.meterX,Meter.meterY,Meter.meterWidth,Meter.meterHeight),time1[timeValue[2]]);
		GUI.DrawTexture(new Rect(Meter.meterX,Meter.meterY,Meter.meterWidth,Meter.meterHeight),time0[timeValue[3]]);
		GUI.DrawTexture(new Rect(Meter.meterX,Meter.meterY,Meter.meterWidth,Meter.meterHeight),dian);
	}
}
