/*
 * Lets the player toggle flying by double-tapping Space within 0.5 seconds, only when
 * Gamemanage.canfly is set and only in the two village scenes. While flying, holding Space lifts
 * the object 1 unit per frame.
 */
using UnityEngine;

public class flyclas : MonoBehaviour {
     float now ;
     float interval ;
     /// <summary>
     /// Starting at -1 makes the first interval at least 1 second, so the first press never
     /// toggles.
     /// </summary>
     float last =-1;
	// Update is called once per frame
	void Update () {
		if(!Gamemanage.canfly)
		{
			
		}
		else
		{
		if(Application.loadedLevelName=="1shootgame01" ||Application.loadedLevelName=="1shootgame02")
		{
		if(Input.GetKeyDown(KeyCode.Space))
		{
		 now = Time.time;
	       interval = now - last;		
		 if(interval < 0.5f)
		 {
		 print("ok"); 
		 Gamemanage.onfly =!Gamemanage.onfly;
		 }
		 last = now;  
		}

		if(!Gamemanage.onfly)
		{
			
		}
		else
		{

			
 		if(transform.position.y >=6 && Input.GetKey("e"))
		{}
		if(Input.GetKey("space"))
			{
		transform.Translate(0,1,0);
			}
		}
		 
	      
		
		}
  		}

	}
}
