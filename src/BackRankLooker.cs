/*
 * Turns this object toward CarRank.rotateLooker each frame; a car from autoCar entering its
 * trigger sets that car's back flag, or, if its front flag is already set, clears both flags and
 * raises CarRank.isRemove.
 */
using UnityEngine;

public class BackRankLooker : MonoBehaviour {
	
	public GameObject[] autoCar;
	
	// Update is called once per frame
	void Update () 
	{
		if (transform==null)
		{
			return;
		}
		transform.rotation = Quaternion.Lerp(transform.rotation,CarRank.rotateLooker.transform.rotation,Time.deltaTime);
	}
	
	void OnTriggerEnter(Collider enterObject)
	{
		for (int i=0;i<autoCar.Length;i++)
		{
			if (autoCar[i]==enterObject.gameObject)
			{
				if (CarRank.frontColliderObjects[i])
				{
					CarRank.isRemove=true;
					CarRank.backColliderObjects[i]=false;
					CarRank.frontColliderObjects[i]=false;
				}
				else
				{
					CarRank.backColliderObjects[i]=true;
				}
				break;
			}
		 }
	}
}
