using UnityEngine;

/// <summary>
/// Hides its own object after 100 Update calls, so the delay depends on frame rate, about 1.7 s at
/// 60 fps.
/// </summary>
public class baozao : MonoBehaviour {
	private int flag;

	// Use this for initialization
	void start () {
	}
	
	// Update is called once per frame
	void Update () {
	// flag is not reset, so if the object is reactivated it hides again on the next frame.
	flag++;
	if(flag>=100)
	{
	if(gameObject.active)
	{
	gameObject.active =false;
	}
	}
	}
}
