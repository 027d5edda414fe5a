using UnityEngine;
using System.Collections;

/// <summary>
/// Scatters 50 random weapon pickups, one per frame. Start fills pickupPrefabs before the first
/// Update.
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
	private GameObject pickup;
	private int num=0;
	System.Collections.ArrayList pickupPrefabs = new System.Collections.ArrayList();
	// Use this for initialization
	void Start ()
	{
		pickupPrefabs.Add(TempBasketBall);
		pickupPrefabs.Add(TempBasketBall2); 
		pickupPrefabs.Add(TempBasketBall3);
		pickupPrefabs.Add(TempBasketBall4);
		pickupPrefabs.Add(TempBasketBall5);
		pickupPrefabs.Add(TempBasketBall6);
		pickupPrefabs.Add(TempBasketBall7);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (num < 50) {
						pickup = Instantiate ((GameObject)pickupPrefabs [Random.Range (0, pickupPrefabs.Count)], new Vector3 (Random.Range (300.0f, -300.0f), 30.0f, Random.Range (800.0f, -800.0f)), Quaternion.identity) as GameObject;
						// The quality level ranges from 3 to 7 because the int upper bound is
						// exclusive.
						pickup.GetComponent<WeaponPickup> ().setqualityLevel = Random.Range (3, 8);
						num++;
				}
	}
}
