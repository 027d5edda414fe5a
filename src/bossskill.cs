/*
 * Every 31 frames a random roll from 1 to 8 picks an action; rolls 1 and 2 fire a bomb from above
 * the boss when the player is within 120 units, and the other rolls call methods with empty
 * bodies.
 */
using UnityEngine;

public class bossskill : MonoBehaviour {
	int myState=0;
	int flag=0;
	public GameObject bomb;
	public Animation gameanimin;
	GameObject target;

	// Use this for initialization
	void Start () {
		// The player is read from the CameraKick component on the main camera, so that component
		// must exist at Start.
		target = Camera.main.transform.GetComponent<CameraKick>().playerObj;
	}
	
	// Update is called once per frame
	void Update () {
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
				Skill01();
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
		// With Time.timeScale at 0 no shot is fired, although Update keeps counting and rolling.
		if(Time.timeScale == 0)
		{
			return;
		}
		if(Vector3.Distance(transform.position, target.transform.position)<120)
		{
			gameanimin["shoot"].speed = 3;
			gameanimin.Play("shoot");
			Instantiate(bomb, new Vector3(
			transform.position.x,
			transform.position.y+20,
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
