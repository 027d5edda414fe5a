/*
 * Holds two integer fields and a string; its Update does nothing.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
		int flag = 0;

		int flag2 = 0;

		string str = string.Empty;

		void Update ()
		{
		}
}
