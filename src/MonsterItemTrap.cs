/*
 * Hides the listed objects when the scene starts, and shows them all again when ActivateObject
 * runs, reversing what Start did.
 */
using UnityEngine;

public class MonsterItemTrap : MonoBehaviour {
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
void ActivateObject() 
{
    if(npcsToTrigger[0])
	{
		foreach(GameObject npc in npcsToTrigger)
		{
	   		npc.SetActive(true);
  		}
	} 
}    
	
}
