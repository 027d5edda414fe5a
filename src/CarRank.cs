/*
 * Shared race position, starting at 3; Update applies each isAdd or isRemove flag once, reversed
 * while wrongWay is set.
 */
using UnityEngine;

public class CarRank : MonoBehaviour
{
		public static bool[] frontColliderObjects;

		public static bool[] backColliderObjects;

		public static bool isAdd;

		public static bool isRemove;

		public static int carRank;

		//lookAt
		public static GameObject rotateLooker;

		public GameObject initRotateLooker;

		void Start ()
		{
				frontColliderObjects = new bool[4];
				backColliderObjects = new bool[4];
				carRank = 3;
				rotateLooker = initRotateLooker;
		}

		void Update ()
		{
				if (isAdd) {
						carRank += WrongDerection.wrongWay ? -1 : 1;
						isAdd = false;	
				}
				if (isRemove) {
						carRank += WrongDerection.wrongWay ? 1 : -1;
						isRemove = false;
				}
				// Clamping after both steps keeps the rank within 1 to 5.
				carRank = Mathf.Clamp (carRank, 1, 5);
		}
}
