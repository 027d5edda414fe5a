using UnityEngine;

public class winstxt : MonoBehaviour {
	public UILabel GameTip;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Only moshi 2 sets the text; otherwise GameTip keeps whatever it held before.
	/// </summary>
	void OnEnable(){
		if(Gamemanage.moshi==2){
			GameTip.text="点击返回按钮返回主菜单\n或者关闭窗口后按ESC键进行操作。";
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
