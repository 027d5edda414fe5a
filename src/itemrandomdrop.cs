using UnityEngine;
using System.Collections;

/// <summary>
/// Scatters 50 random weapon pickups, one per frame. Start fills s before the first Update.
/// </summary>
public class itemrandomdrop : MonoBehaviour
{
	public GameObject TempBasketBall;
	public GameObject TempBasketBall2;
	public GameObject TempBasketBall3;
	public GameObject TempBasketBall4;
	public GameObject TempBasketBall5;
	public GameObject TempBasketBall6;
	public GameObject TempBasketBall7;
	private GameObject Basketball;
	private int num=0;
	System.Collections.ArrayList s = new System.Collections.ArrayList();
	// Use this for initialization
	void Start ()
	{
		s.Add(TempBasketBall);
		s.Add(TempBasketBall2); 
		s.Add(TempBasketBall3);
		s.Add(TempBasketBall4);
		s.Add(TempBasketBall5);
		s.Add(TempBasketBall6);
		s.Add(TempBasketBall7);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (num < 50) {
						// Random.Range(0,7) reaches all seven slots.
						Basketball = Instantiate ((GameObject)s [(Random.Range (0, 7))], new Vector3 (Random.Range (300.0f, -300.0f), 30.0f, Random.Range (800.0f, -800.0f)), Quaternion.identity) as GameObject;
						// The quality level ranges from 3 to 7 because the int upper bound is
						// exclusive.
						Basketball.GetComponent<WeaponPickup> ().setqualityLevel = Random.Range (3, 8);
						num++;
				}
	}
}
