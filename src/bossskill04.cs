/*
 * Roll 1 spawns a bomb above the boss when the player is between 10 and 300 units away; 40 Updates
 * later the player is moved to a point near the boss.
 */
using UnityEngine;

public class bossskill04 : MonoBehaviour {
	int myState=0;
	int flag=0;
	int skillflag=0;
	public GameObject bomb;
	GameObject spawnedBomb;
	public Animation gameanimin;
	GameObject target;
	// Use this for initialization
	void Start () {
		target = Camera.main.transform.GetComponent<CameraKick>().playerObj;
	}
	
	// Update is called once per frame
	void Update () {
		if(skillflag>0)
		{
		skillflag++;
			if(skillflag>40)
			{
				// Uses the boss's position at that moment, placing the player 10 units along x and
				// 5 units above it.
				target.transform.position = new Vector3(
						transform.position.x+10,
				transform.position.y+5,
						transform.position.z);
				skillflag=0;
			}
		}
		flag++;

		if(flag>30)
		{
			flag=0;
		// Rolls run from 1 to 14, so Skill01 comes up 1 time in 14.
		myState=Random.Range(1,15);
			switch (myState) {
			case 1:
				Skill01();
				break;
			case 2:
				Skill02();
				break;
			case 3:
				Skill03();
				break;
			case 4:
				Skill04();
				break;
			default :
				Standard();
				break;
			}
		}
	}
	void Standard()
	{
	}
	void Skill01()
	{
		if(Vector3.Distance(transform.position, target.transform.position)<300&&Vector3.Distance(transform.position, target.transform.position)>10)
		{
			// A later roll that calls Skill01 again resets this count and delays the move.
			skillflag=1;
			gameanimin.Play("shoot");
			spawnedBomb=Instantiate(bomb, new Vector3(
				transform.position.x,
				transform.position.y+8,
				transform.position.z), Quaternion.identity) as GameObject ;
		}
	}
	void Skill02()
	{
		
	}
	void Skill03()
	{
		
	}
	void Skill04()
	{
		
	}
}
