// Stand-in for the iTween tweening library: LookUpdate, the one call the game makes.
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>Turns target toward looktarget a little each call, easing over time seconds.</summary>
	public static void LookUpdate(GameObject target, Vector3 looktarget, float time)
	{
		Quaternion goal = Quaternion.LookRotation(looktarget - target.transform.position);
		target.transform.rotation = Quaternion.Slerp(target.transform.rotation, goal, Time.deltaTime / time);
	}
}
