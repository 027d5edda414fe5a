/*
 * Shows the timed-race result panel once the static enable flag is raised. On the first enabled
 * frame, Update splits the elapsed time into MM:SS digits, updates the stored best time and plays
 * the end sound. It then holds timeScale at 0 while the panel slides down, and two invisible
 * buttons restore time and reload a scene.
 */
using UnityEngine;

public class TimeOverTip : MonoBehaviour {
	
	public static bool enable;
	
	public Texture2D[] eNums0;
	public Texture2D[] eNums1;
	public Texture2D[] eNums2;
	public Texture2D[] eNums3;
	
	public Texture2D[] bNums0;
	public Texture2D[] bNums1;
	public Texture2D[] bNums2;
	public Texture2D[] bNums3;
	
	public Texture2D loadTexture;
	
	private int[] eTimes;
	private int[] bTimes;
	
	public Texture2D plane;
	
	private float drawY;
	
	public GameObject car;
	
	private bool isSaved;
	private float bestTime;
	
	private float restartX;
	private float restartY;
	
	private float backX;
	private float backY;
	
	private float buttonWidth;
	private float buttonHeight;
	
	private bool isLoad;
	
	public AudioClip overMusic;
	
	void Start () 
	{
		enable=false;
		
		drawY=-Screen.height;
		
		isSaved=false;
		
		eTimes=new int[4];
		bTimes=new int[4];
		
		restartX=Screen.width*0.35f;
		restartY=Screen.height*0.77f;
		
		backX=Screen.width*0.5f;
		backY=Screen.height*0.77f;
		
		buttonWidth=Screen.width*0.14f;
		buttonHeight=Screen.height*0.11f;
	}
	
	void Update () 
	{
		if (!enable)
		{
			return;
		}
		
		if (!isSaved)
		{
			CarControl.enable=false;
			// Elapsed seconds run from TimeShower.beginTime and are split into four digits; 125.7
			// seconds becomes 2 minutes 5 seconds, giving 0, 2, 0, 5.
			float time=Time.time-TimeShower.beginTime;
			int minutes=(int)time/60;
			int seconds=(int)time%60;
			
			eTimes[0]=minutes/10;
			eTimes[1]=minutes%10;
			
			eTimes[2]=seconds/10;
			eTimes[3]=seconds%10;
			
			bestTime=PlayerPrefs.GetFloat("Best time");
			// A stored 0, the default when no time is saved, counts as no record, and a shorter
			// time beats the stored one.
			if (time<bestTime || bestTime==0.0f)
			{
				PlayerPrefs.SetFloat("Best time",time);
				// This makes bTimes refer to the same array as eTimes; no copy is made.
				bTimes=eTimes;
			}
			else 
			{
				minutes=(int)bestTime/60;
				seconds=(int)bestTime%60;
				
				bTimes[0]=minutes/10;
				bTimes[1]=minutes%10;
				
				bTimes[2]=seconds/10;
				bTimes[3]=seconds%10;
			}
			
			audio.Stop();
			car.audio.PlayOneShot(overMusic);
			
			isSaved=true;
			
		}
		
		// Time is frozen on every enabled frame; the slide uses a fixed 5% step per frame instead
		// of deltaTime, so it still moves.
		Time.timeScale=0;
		
		drawY=Mathf.Lerp(drawY,0,0.05f);
		if (drawY>-0.01f)
		{
			drawY=0;
		}
		
		transform.Rotate(car.transform.position,0.5f);
	}
	
	void OnGUI()
	{
		if (!enable)
		{
			return;
		}
		
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),plane);
		
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),eNums0[eTimes[0]]);
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),eNums1[eTimes[1]]);
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),eNums2[eTimes[2]]);
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),eNums3[eTimes[3]]);
		
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),bNums0[bTimes[0]]);
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),bNums1[bTimes[1]]);
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),bNums2[bTimes[2]]);
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),bNums3[bTimes[3]]);
		
		// The buttons have blank styles, so they show nothing themselves and act as hit areas over
		// the panel artwork.
		if (GUI.Button(new Rect(restartX,restartY,buttonWidth,buttonHeight),string.Empty,new GUIStyle()))
		{
			Time.timeScale=1;
			isLoad=true;
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		if (GUI.Button(new Rect(backX,backY,buttonWidth,buttonHeight),string.Empty,new GUIStyle()))
		{
			Time.timeScale=1;
			isLoad=true;
			Application.LoadLevel("GameStart");
		}
		
		if (isLoad)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadTexture);
			Meter.pass=0;
		}
	}
	
}
