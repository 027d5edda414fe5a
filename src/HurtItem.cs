/*
 * Floating damage number: ChangeData or ChangeData2 sets the text "- n", a colour, a start point
 * and a slightly random target above it. Update then faces the text away from the camera and eases
 * it toward the target for one second before destroying the object.
 */
using UnityEngine;

public class HurtItem : MonoBehaviour {
		//字体
		TextMesh textMesh;		
		//摄像机
		Camera mainCamera;
		//目标位置
		Vector3 targetPosition;
		//时间
		float startTime;

		//颜色
		Color[] colors=new Color[]{Color.red,Color.yellow,Color.blue,Color.green,Color.white};

		//数据初始化
		public void ChangeData(int hurt,Vector3 position,Camera mainCamera){
				this.mainCamera = mainCamera;
				textMesh.text=string.Empty;
				textMesh.text="- "+hurt.ToString();
				textMesh.color=colors[0];
				// The random offset times 105 gives a target 10.5 units up and up to 10.5 units to
				// either side.
				targetPosition = position + new Vector3 (Random.Range (-0.1f, 0.1f), 0.1f, 0) * 105;			
				transform.position = position;
				startTime = Time.time;
		}
		//数据初始化
		public void ChangeData2(int hurt,Vector3 position,Camera mainCamera){
				this.mainCamera = mainCamera;				
				textMesh.text=string.Empty;
				textMesh.text="- "+hurt.ToString();
				textMesh.color=colors[1];
				targetPosition = position + new Vector3 (Random.Range (-0.1f, 0.1f), 0.1f, 0) * 105;			
				transform.position = position;
				startTime = Time.time;
		}
		//游戏对象初始化
		void Awake () {					
				textMesh = GetComponentInParent<TextMesh> ();
		}
				
		//文字移动
		void Update () {
				//如果没有被赋值，不能移动
				if(startTime==0f){
						return;
				}
				if (Time.time - startTime <= 1) {
						//看着摄像机
						Vector3 dir = transform.position - mainCamera.transform.position;
						transform.rotation = Quaternion.LookRotation (dir);
						transform.position = Vector3.Lerp (transform.position, targetPosition, Time.deltaTime);
				} else {
						Destroy (gameObject);
				}		
		}
		
}
