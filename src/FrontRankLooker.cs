/*
 * Turns smoothly toward CarRank.rotateLooker; when a listed car enters, marks it in front, or, if
 * it was marked behind, clears both marks and raises CarRank.isAdd.
 */
using UnityEngine;

public class FrontRankLooker : MonoBehaviour
{
		public GameObject[] autoCar;

		void Update ()
		{
				transform.rotation = Quaternion.Lerp (transform.rotation, CarRank.rotateLooker.transform.rotation, Time.deltaTime);
		}

		//为所有“卡丁车”设置碰撞信号
		void OnTriggerEnter (Collider enterObject)
		{
				for (int i = 0; i < autoCar.Length; i++) {	
						if (autoCar [i] == enterObject.gameObject) {
								if (CarRank.backColliderObjects [i]) {
										CarRank.isAdd = true;
										CarRank.backColliderObjects [i] = false;	
										CarRank.frontColliderObjects [i] = false;
								} else {	
										CarRank.frontColliderObjects [i] = true;
								}
								break;
						}
				}
		}
}
