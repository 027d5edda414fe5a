/*
 * Each frame, yaws this object to match the camera's horizontal facing.
 */
using UnityEngine;
public class nameweizhi : MonoBehaviour {
	
	void Start () {	
	}
	
	void Update () {

			Vector3 targetpos=Camera.main.transform.forward;
			targetpos.y=0;
			transform.rotation=Quaternion.LookRotation(targetpos);	
	}
}
