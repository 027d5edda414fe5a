/*
 * Shows the race-result panel once the static enable flag is raised. On the first enabled frame,
 * Update stores a better best rank, picks the digit textures and freezes time. Every enabled
 * frame, the panel slides down from above the screen. Two invisible buttons restore time and
 * reload either this level or the start scene.
 */
using UnityEngine;

public class RaceOverTip : MonoBehaviour {
	
	public static bool enable;
	
	public Texture2D[] nNOs;
	public Texture2D[] bNOs;
	
	private int nIndex;
	private int bIndex;
	
	public Texture2D[] rankTextures;
	
	public Texture2D overPlan;
	
	public Texture2D loadTexture;
	
	private float restartX;
	private float restartY;
	
	private float backX;
	private float backY;
	
	private float buttonWidth;
	private float buttonHeight;
	
	private float drawY;
	
	private int bestRank;
	private bool isSaved;
	private bool isLoad;
	
	public GameObject car;
	
	public AudioClip overSound;
	
	// Use this for initialization
	void Start () 
	{
		enable=false;
		
		drawY=-Screen.height;
		
		isSaved=false;
		isLoad=false;
		
		restartX=Screen.width*0.35f;
		restartY=Screen.height*0.77f;
		
		backX=Screen.width*0.5f;
		backY=Screen.height*0.77f;
		
		buttonWidth=Screen.width*0.14f;
		buttonHeight=Screen.height*0.11f;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!enable)
		{
			return;
		}
		
		// The fixed 5% step does not depend on deltaTime, so the slide keeps moving after
		// timeScale is set to 0. It snaps to 0 once it comes within 0.01.
		drawY=Mathf.Lerp(drawY,0,0.05f);
		if (drawY>-0.01f)
		{
			drawY=0;
		}
		
		transform.Rotate(car.transform.position,0.5f);
		
		// This runs once per result. A stored rank of 0, which is the default when none is saved,
		// or any higher rank is replaced, because a lower rank is better. Rank 1 maps to texture
		// index 0.
		if (!isSaved)
		{
			CarControl.enable=false;
			bestRank=PlayerPrefs.GetInt("Best rank");
			if (CarRank.carRank<bestRank || bestRank<=0)
			{
				PlayerPrefs.SetInt("Best rank",CarRank.carRank);
				bestRank=CarRank.carRank;
			}
			
			nIndex=CarRank.carRank-1;
			bIndex=bestRank-1;
			
			isSaved=true;
			audio.Stop();
			audio.PlayOneShot(overSound);
			Time.timeScale=0;
		}
	}
	
	void OnGUI()
	{
		if (!enable)
		{
			return;
		}
		
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),overPlan);
		
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),nNOs[nIndex]);
		GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),bNOs[bIndex]);
		
		if (nIndex<=2)
		{
			GUI.DrawTexture(new Rect(0,drawY,Screen.width,Screen.height),rankTextures[nIndex]);
		}
		
		// Time scale is restored before loading because it persists across scene loads.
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
