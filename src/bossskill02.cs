/*
 * Roll 1 spawns a bomb 8 units above the boss and starts skillflag counting; 30 Updates later, the
 * bomb's distance to the player decides whether ApplyDamage with 50 is sent up the player's
 * hierarchy.
 */
using UnityEngine;

public class bossskill02 : MonoBehaviour {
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
		// skillflag at 0 means no pending check; Skill01 sets it to 1 and it reaches 31 after 30
		// Updates.
		if(skillflag>0)
		{
		skillflag++;
			if(skillflag>30)
			{
				// The distance is rounded to a whole number first, so 27.6 becomes 28 and fails
				// the below-28 test.
				int distance=System.Convert.ToInt32(System.Math.Round(Vector3.Distance(spawnedBomb.transform.position, target.transform.position)));
			if(distance<28)
				{
// DontRequireReceiver keeps the call silent if nothing handles ApplyDamage.
target.SendMessageUpwards("ApplyDamage", 50, SendMessageOptions.DontRequireReceiver);
				}
				skillflag=0;
			}
		}
		flag++;

		if(flag>30)
		{
			flag=0;
		myState=Random.Range(1,9);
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
