/*
 * Runs the race HUD. Start sizes a speedometer rectangle from the screen and publishes it in
 * static fields that RaceShower and TimeShower reuse. Update turns car speed into digit and dial
 * indexes, drains the boost bar once it is full, and rebuilds CarControl's steering flags from
 * touches. OnGUI then layers the control buttons, meter, digits and boost bar.
 */
using UnityEngine;
 
public class Meter : MonoBehaviour 
{
	public Texture2D[] meterTextures;
	public Texture2D[] num0;
	public Texture2D[] num00;
	public Texture2D[] num000;
	public GameObject car;
	
	private int meterIndex ;
	private int index0;
	private int index00;
	private int index000;
	
	public static float meterHeight;
	public static float meterWidth = 0;
	public static float meterX;
	public static float meterY;
	
	private string velocityString;
	private char[] velocityChar;
	
	private int frameIndex;
	
	public Texture youjian;
	public Texture zuojian;
	public Texture backjian;
	public Texture piaojian;
	
	public Texture gravity;
	public Texture noGravity;
	private Texture faceGravity;
	
	public static int accelerateValue;
	public Texture accelerateTexture;
	public Texture upTexture;
	private float accelerateX;
	private float accelerateY;
	private float accelerateH;
	private float[] accelerateParts;
	public static bool accelerateFull;
	private float accelerateValueW;
	
	public GUIStyle myStyle;
	public static int pass;
	public Texture2D[] passTextures;
	void Start()
	{
		if (!CarControl.isSound&&audio.isPlaying)
		{
			audio.enabled=false;
		}

		// Both sides scale with screen height, so the meter keeps its shape on any aspect ratio;
		// at 1080 pixels high it is 453.6 by 302.4, inset by 1% of each screen dimension from the
		// top-right corner.
		meterWidth=Screen.height*0.42f;
		meterHeight = Screen.height * 0.28f;
		meterX=Screen.width-meterWidth-Screen.width*0.01f;
		meterY=Screen.height*0.01f;
		
		index0=0;
		index00=0;
		index000=0;
		frameIndex=0;
		
		accelerateX=meterX+0.15523465f*meterWidth;
		accelerateY=meterY+0.06010929f*meterHeight;
		accelerateH=0.14754099f*meterHeight;
		
		accelerateParts=new float[11];
		// The full bar is 127/277 of the meter width, and accelerateParts[i] holds i tenths of it,
		// so with a 277-pixel meter part 3 is 38.1.
		accelerateValueW=meterWidth*127f/277f;
		accelerateParts[0]=0;
		for (int i=1;i<accelerateParts.Length;i++)
		{
			accelerateParts[i]=accelerateValueW*i/10;
		}
		
		pass=0;
		
		accelerateFull=false;
		
		enabled=false;
		enabled=true;
		
		faceGravity=noGravity;
	}

	void Update () 
	{
		// Digit and dial indexes refresh only every eleventh frame, because frameIndex must pass
		// 10 and then restarts from 1.
		if (frameIndex>10)
		{
			// Speed times 0.2 is padded to at least four characters; index000 takes the first
			// character, and index00 and index0 take the third and fourth, skipping the second.
			// Speed 30 gives "6000", so the digits are 6, 0, 0. Non-digit characters are clamped
			// into 0-9.
			velocityString=(car.rigidbody.velocity.magnitude*0.2f).ToString("G7").PadRight(4,'0');
			
			velocityChar=velocityString.ToCharArray();
			index0=velocityChar[3]-'0';
			index00=velocityChar[2]-'0';
			index000=velocityChar[0]-'0';
			
			index0=Mathf.Clamp(index0,0,9);
			index00=Mathf.Clamp(index00,0,9);
			index000=Mathf.Clamp(index000,0,9);
			
			// The dial frame is half the speed, truncated, so speed 30 shows frame 15, clamped to
			// the last texture.
			meterIndex=(int)(car.rigidbody.velocity.magnitude/2);
			meterIndex=Mathf.Clamp(meterIndex,0,meterTextures.Length-1);
			
			frameIndex=0;
		}
		
		frameIndex++;
		
		// At 10 boost points the count resets and a drain starts: the full bar shrinks 0.2 pixels
		// per frame, then its width is restored.
		if (accelerateValue>=10)
		{
			accelerateValue=0;
			accelerateFull=true;
		}
		
		if (accelerateFull)
		{
			accelerateValueW-=0.2f;
			if (accelerateValueW<=0)
			{
				accelerateValueW=meterWidth*127f/277f;
				accelerateFull=false;
			}
		}

		// All flags are cleared and then set again from the current touches, so each one holds
		// only while a finger stays in its zone; zones use screen-height units with the touch
		// origin at the bottom left.
		CarControl.isLeft=false;
		CarControl.isRight=false;
		CarControl.isLeftDrift=false;
		CarControl.isRightDrift=false;
		
		CarControl.isDrift=false;
		
		CarControl.isBack=false;
		foreach (Touch mytouch in Input.touches)
		{
			if (mytouch.position.x<Screen.height*0.3f)
			{
				if (mytouch.position.y<Screen.height*0.3f)
				{
					CarControl.isLeft=true;
				}
			}
			
			if (mytouch.position.x>Screen.width-Screen.height*0.3f)
			{
				if (mytouch.position.y<Screen.height*0.3f)
				{
					CarControl.isRight=true;
				}
			}
			
			if (mytouch.position.x>Screen.width-Screen.height*0.3f)
			{
				if (mytouch.position.x<Screen.width-Screen.height*0.1f)
				{
					if (mytouch.position.y>Screen.height*0.4f)
					{
						if (mytouch.position.y<Screen.height*0.6)
						{
							CarControl.isBack=true;
						}
					}
				}
			}
			
			if (mytouch.position.x>Screen.height*0.4f)
			{
				if (mytouch.position.x<Screen.height*0.65f)
				{
					if (mytouch.position.y<Screen.height*0.25f)
					{
						CarControl.isDrift=true;
						CarControl.isLeftDrift=true;
					}
				}
			}
			
			if (mytouch.position.x>Screen.width-Screen.height*0.65f)
			{
				if (mytouch.position.x<Screen.width-Screen.height*0.3f)
				{
					if (mytouch.position.y<Screen.height*0.25f)
					{
						CarControl.isDrift=true;
						CarControl.isRightDrift=true;
					}
				}
			}
		}
	}
	
	void OnGUI()
	{
		// GUI y counts from the top, so squares 0.7 heights down cover the same bottom corners as
		// the touch zones.
		GUI.DrawTexture(new Rect(0,Screen.height*0.7f,Screen.height*0.3f,Screen.height*0.3f),zuojian);
		GUI.DrawTexture(new Rect(Screen.width-Screen.height*0.3f,Screen.height*0.7f,Screen.height*0.3f,Screen.height*0.3f),youjian);
		GUI.DrawTexture(new Rect(Screen.width-Screen.height*0.3f,Screen.height*0.4f,Screen.height*0.2f,Screen.height*0.2f),backjian);
		
		// Steering left shows the drift button on the right, and steering right shows it on the
		// left, each over the opposite drift zone.
		if (CarControl.isLeft)
		{
			GUI.DrawTexture(new Rect(Screen.width-Screen.height*0.65f,Screen.height*0.75f,Screen.height*0.25f,Screen.height*0.25f),piaojian);
		}
		
		if (CarControl.isRight)
		{
			GUI.DrawTexture(new Rect(Screen.height*0.4f,Screen.height*0.75f,Screen.height*0.25f,Screen.height*0.25f),piaojian);
		}
	
		// Full-size overlays share one rectangle and are drawn back to front, so later textures
		// cover earlier ones.
		GUI.DrawTexture(new Rect(meterX,meterY,meterWidth,meterHeight),passTextures[pass]);
		
		GUI.DrawTexture(new Rect(meterX,meterY,meterWidth,meterHeight),meterTextures[meterIndex]);
		GUI.DrawTexture(new Rect(meterX,meterY,meterWidth,meterHeight),num0[index0]);
		GUI.DrawTexture(new Rect(meterX,meterY,meterWidth,meterHeight),num00[index00]);
		GUI.DrawTexture(new Rect(meterX,meterY,meterWidth,meterHeight),num000[index000]);
		
		if (accelerateFull)
		{
			GUI.DrawTexture(new Rect(accelerateX,accelerateY,accelerateValueW,accelerateH),accelerateTexture);
		}
		else
		{
			GUI.DrawTexture(new Rect(accelerateX,accelerateY,accelerateParts[accelerateValue],accelerateH),accelerateTexture);
		}
		
		GUI.DrawTexture(new Rect(meterX,meterY,meterWidth,meterHeight),upTexture);
		
		// The blank style draws only the icon; each click flips CarControl.isGravity and swaps the
		// icon to match.
		if (GUI.Button(new Rect(Screen.height*0.1f,Screen.height*0.3f, Screen.height*0.2f, Screen.height*0.2f),faceGravity,new GUIStyle()))
		{
			CarControl.isGravity=!CarControl.isGravity;
			if (CarControl.isGravity)
			{
				faceGravity=gravity;
			}
			else
			{
				faceGravity=noGravity;
			}
		}
	}
	
}
