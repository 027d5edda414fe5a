/*
 * Runs the same 31-frame random roll; roll 1 leaves a chuansongmen object just below the boss and
 * then moves the boss next to the player.
 */
using UnityEngine;

public class bossskill01 : MonoBehaviour {
	int myState=0;
	int flag=0;
	public GameObject chuansongmen;
	public Animation gameanimin;
	GameObject target;
	// Use this for initialization
	void Start () {
		target = Camera.main.transform.GetComponent<CameraKick>().playerObj;
	}
	
	// Update is called once per frame
	void Update () {
		flag++;
		
		if(flag>30)
		{
			flag=0;
		// Integer Random.Range excludes the upper bound, so rolls are 1 to 8 and rolls 5 to 8 fall
		// to the default case.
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
		// Acts only when the player is between 30 and 120 units away; at 20 units nothing happens.
		if(Vector3.Distance(transform.position, target.transform.position)<120&&Vector3.Distance(transform.position, target.transform.position)>30)
		{
			gameanimin["shoot"].speed = 3;
			gameanimin.Play("shoot");
			// Spawned before the move, so it stays at the spot the boss leaves.
			Instantiate(chuansongmen, new Vector3(
			transform.position.x,
			transform.position.y-10,
			transform.position.z), Quaternion.identity);
			// The boss lands 30 units along x and 4 units above the player.
			transform.position = new Vector3(
			target.transform.position.x + 30,
			target.transform.position.y+4,
			target.transform.position.z);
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
