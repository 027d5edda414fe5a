/*
 * Hides the listed objects at start, then shows them when an object tagged Player enters this
 * trigger collider, and removes the trigger itself.
 */
using UnityEngine;

public class MonsterTrigger : MonoBehaviour {
	public GameObject[] npcsToTrigger;

	// Use this for initialization
	void Start () {
		if(npcsToTrigger[0])
		{
			foreach(GameObject npc in npcsToTrigger)
			{
		   		npc.SetActive(false);
      		}
		} 
	}
	void OnTriggerEnter (Collider col) 
{
	if(col.gameObject.tag == "Player")
	{
	   if(npcsToTrigger[0])
		{
			foreach(GameObject npc in npcsToTrigger)
			{
		   		npc.SetActive(true);
      		}
			// Destroying the trigger's own object means the reveal can happen only once.
			Destroy(gameObject);
		} 
	} 
} 
	
}
