using UnityEngine;

public class CameraController : MonoBehaviour {
	
	public Transform target;
	
	// Update is called once per frame
	void Update () 
	{
		// Turns the camera toward the target a little each frame, using 2 as iTween's smoothing
		// time.
		iTween.LookUpdate(gameObject,target.position,2);
	}
}
