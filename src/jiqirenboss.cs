/*
 * Every 31 frames a random roll from 1 to 8 picks an action; roll 1 spawns a bomb 40 units above
 * the boss when the player is within 150 units, and the other rolls call methods with empty
 * bodies.
 */
using UnityEngine;

public class jiqirenboss : MonoBehaviour {
	int myState=0;
	int flag=0;
	public GameObject bomb;
	public Animation gameanimin;
	GameObject target;

	// Use this for initialization
	void Start () {
		target = Camera.main.transform.GetComponent<CameraKick>().playerObj;
	}
	
	// Update is called once per frame
	void Update () {
		// flag counts frames rather than seconds, so the rolls come faster at higher frame rates.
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
		if(Vector3.Distance(transform.position, target.transform.position)<150)
		{
				// The speed is set on the clip state before Play, so the shot animation runs at
				// three times its normal rate.
				gameanimin["shoot"].speed = 3;
			gameanimin.Play("shoot");
			Instantiate(bomb, new Vector3(
			transform.position.x,
				transform.position.y+40,
			transform.position.z), Quaternion.identity);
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
