/*
 * Roll 1 fires a bomb when the player is within 120 units and starts a counter; 40 Updates later,
 * the static Gamemanage.bossnum is set to 5 and Gamemanage.level is raised by one.
 */
using UnityEngine;

public class bossskill03 : MonoBehaviour {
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
			// The counter goes from 1 to 41, so the change lands 40 Updates after the shot; a roll
			// 31 frames later that picks Skill01 again resets it to 1 and postpones the change.
			if(skillflag>40)
			{
				Gamemanage.bossnum=5;
				Gamemanage.level++;
				skillflag=0;
			}
		}
		flag++;
		
		if(flag>30)
		{
			flag=0;
			// Rolls run from 1 to 19, so Skill01 comes up 1 time in 19.
			myState=Random.Range(1,20);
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
		if(Vector3.Distance(transform.position, target.transform.position)<120)
		{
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
