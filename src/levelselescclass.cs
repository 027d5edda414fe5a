/*
 * Marks level-select labels as unlocked according to Gamemanage.bosslevelpass. Each label u1
 * through u7 turns green when the value reaches its threshold, from 2 up to 8, so a value of 4
 * unlocks u1 to u3. OnEnable only ever unlocks labels and never relocks one. settip and settip2
 * put hint text in GameTip.
 */
using UnityEngine;

public class levelselescclass : MonoBehaviour {
	public UILabel GameTip;
	public UILabel u1;
	public UILabel u2;
	public UILabel u3;
	public UILabel u4;
	public UILabel u5;
	public UILabel u6;
	public UILabel u7;
	// Use this for initialization
	void Start () {

	}
	
	void OnEnable()
	{
		if(Gamemanage.bosslevelpass >=2 )
		{
			u1.text ="已开启";
			u1.color =Color.green;
		}
		if(Gamemanage.bosslevelpass >=3 )
		{
			u2.text ="已开启";
			u2.color =Color.green;
		}
		if(Gamemanage.bosslevelpass >=4 )
		{
			u3.text ="已开启";
			u3.color =Color.green;
		}
		if(Gamemanage.bosslevelpass >=5 )
		{
			u4.text ="已开启";
			u4.color =Color.green;
		}
		if(Gamemanage.bosslevelpass >=6 )
		{
			u5.text ="已开启";
			u5.color =Color.green;
		}
		if(Gamemanage.bosslevelpass >=7 )
		{
			u6.text ="已开启";
			u6.color =Color.green;
		}
		if(Gamemanage.bosslevelpass >=8 )
		{
			u7.text ="已开启";
			u7.color =Color.green;
		}
		
	}

	public void settip()
	{
		GameTip.text = "你还未选择关卡,鼠标左键点击图片选择关卡。";
	}
	public void settip2()
	{
		GameTip.text = "该关卡未解锁！！请先通过前面一关。";
	}
	// Update is called once per frame
	void Update () {
	
	}
}
