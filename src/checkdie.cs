/*
 * Runs an enemy's name label, health display and kill rewards. It builds a display name from a
 * numeric id, adding a tag for each boss-skill component on the same object. It stores health
 * values and sends them, with the name, to the player's HUD and an optional slider. On a kill it
 * updates shared Gamemanage counters, quest items and saved progress, and moves or copies `yaobao`
 * to `weizhi`. Start must run first, because most methods use the FPSPlayer it looks up.
 */
using System;
using UnityEngine;

public class checkdie : MonoBehaviour
{
	/// <summary>
	/// Moved to 5 units above `weizhi` on a kill; for id 41 a copy is also made at height 50.
	/// </summary>
	public GameObject yaobao;
	public UILabel mylabel;
	public UISlider myslider;
	/// <summary>
	/// Found once in Start through the main camera's CameraKick; every method that calls
	/// FPSPlayerComponent depends on that lookup having run.
	/// </summary>
	private GameObject playerObj;
	private FPSPlayer FPSPlayerComponent;
    /// <summary>
    /// Set only by damageEnmey and EnmeyBlood and read only by Enmeytype, so those setters must be
    /// called first for the HUD to show current values.
    /// </summary>
    private float _health;
    private float _maxHealth;
	/// <summary>
	/// Read only in Start, where it is passed to setmonstername.
	/// </summary>
	public int enemyid;
	public Transform weizhi;
	private string monsterName = "圣物";


	void Start()
	{

		// Needs a main camera that has a CameraKick component with playerObj set, or Start throws.
		this.playerObj = Camera.main.transform.GetComponent<CameraKick>().playerObj;
		this.FPSPlayerComponent = this.playerObj.GetComponent<FPSPlayer>();
		this.setmonstername(this.enemyid);

	}


	/// <summary>
	/// Each id test is separate, so only a listed id gives a name; any other id leaves the name
	/// empty. Ids 11 and 33 give the same string, and so do 15 and 40.
	/// </summary>
	public void setmonstername(int id)
	{
		this.monsterName = string.Empty;
		if (id == 0)
		{
			this.monsterName = "圣物";
		}
		if (id == 20)
		{
			this.monsterName = "女巫";
		}
		if (id == 21)
		{
			this.monsterName = "屠夫";
		}
		if (id == 22)
		{
			this.monsterName = "绿色僵尸";
		}
		if (id == 23)
		{
			this.monsterName = "白色宝贝";
		}
		if (id == 24)
		{
			this.monsterName = "恶魔伙夫";
		}
		if (id == 25)
		{
			this.monsterName = "石头人领主";
		}
		if (id == 26)
		{
			this.monsterName = "红色僵尸";
		}
		if (id == 27)
		{
			this.monsterName = "鹰眼雇佣兵";
		}
		if (id == 31)
		{
			this.monsterName = "屠夫酋长";
		}
		if (id == 32)
		{
			this.monsterName = "绿皮僵尸王";
		}
		if (id == 33)
		{
			this.monsterName = "深渊领主";
		}
		if (id == 34)
		{
			this.monsterName = "骷髅兵";
		}
		if (id == 35)
		{
			this.monsterName = "老鼠";
		}
		if (id == 36)
		{
			this.monsterName = "食人鱼";
		}
		if (id == 37)
		{
			this.monsterName = "黑蛇";
		}
		if (id == 40)
		{
			this.monsterName = "混沌之神";
		}
		if (id == 41)
		{
			this.monsterName = "X星人";
		}
		if (id == 11)
		{
			this.monsterName = "深渊领主";
		}
		if (id == 12)
		{
			this.monsterName = "拉诺斯";
		}
		if (id == 13)
		{
			this.monsterName = "阿佛洛";
		}
		if (id == 14)
		{
			this.monsterName = "黑夜之怒";
		}
		if (id == 15)
		{
			this.monsterName = "混沌之神";
		}
		if (id == 16)
		{
			this.monsterName = "机器人V号";
		}
		if (id == 1)
		{
			this.monsterName = "巨人步兵长";
		}
		if (id == 2)
		{
			this.monsterName = "机器人";
		}
		if (id == 3)
		{
			this.monsterName = "直升飞机";
		}
		if (id == 4)
		{
			this.monsterName = "女匪";
		}
		if (id == 5)
		{
			this.monsterName = "蜥蜴";
		}
		if (id == 6)
		{
			this.monsterName = "精英巨人";
		}
		if (id == 7)
		{
			this.monsterName = "精英机器人";
		}
		if (id == 8)
		{
			this.monsterName = "精英直升飞机";
		}
		if (id == 9)
		{
			this.monsterName = "精英女匪";
		}
		if (id == 10)
		{
			this.monsterName = "精英蜥蜴";
		}
		// Each prefix wraps the name built so far, so the component checked last ends up
		// outermost. An object that has both bossskill and jiqirenboss gets the same tag twice.
		if (this.gameObject.GetComponent<bossskill04>() != null)
		{
			this.monsterName = "<漩涡> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill>() != null)
		{
			this.monsterName = "<火药> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<jiqirenboss>() != null)
		{
			this.monsterName = "<火药> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill01>() != null)
		{
			this.monsterName = "<传送> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill02>() != null)
		{
			this.monsterName = "<星爆> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill03>() != null)
		{
			this.monsterName = "<召唤> " + this.monsterName;
		}
		// The label is optional; without it the name is still kept for Enmeytype.
		if (this.mylabel != null)
		{
			this.mylabel.text = this.monsterName;
		}
	}


	/// <summary>
	/// Passes the amount straight to the player's display and keeps no state of its own.
	/// </summary>
	public void damagejihui(float amount)
	{
		this.FPSPlayerComponent.showjihuimc(amount);
	}


	/// <summary>
	/// Called once per kill with the enemy's id. Ids 6–10 and 11–15 pair up, so 6 and 11 trigger
	/// the same player message.
	/// </summary>
	public void Apply1(int id)
	{
		if (id == 6 || id == 11)
		{
			this.FPSPlayerComponent.showwintextmc();
		}
		if (id == 7 || id == 12)
		{
			this.FPSPlayerComponent.showwingongji();
		}
		if (id == 8 || id == 13)
		{
			this.FPSPlayerComponent.showwintiaoyue();
		}
		if (id == 9 || id == 14)
		{
			this.FPSPlayerComponent.showwinduobi();
		}
		if (id == 10 || id == 15)
		{
			this.FPSPlayerComponent.showwinsdu();
		}
		// For id 0 the globals are set and saved only when `yaobao` exists. Every other id just
		// moves `yaobao` if it is assigned.
		if (id == 0)
		{
			if (this.yaobao != null)
			{
				Gamemanage.movewindows = true;
				Gamemanage.movewords = "你消灭了X星人的圣物，现在你要去废墟城堡，过桥去寻找他的位置。";
				Gamemanage.ishowboss = true;
				Gamemanage.savedata();
				// Uses `weizhi`'s position raised by 5 on y; `weizhi` must be assigned whenever
				// `yaobao` is.
				this.yaobao.transform.position = new Vector3(this.weizhi.position.x, this.weizhi.position.y + 5f, this.weizhi.position.z);
			}
		}
		else if (this.yaobao != null)
		{
			this.yaobao.transform.position = new Vector3(this.weizhi.position.x, this.weizhi.position.y + 5f, this.weizhi.position.z);
		}
		if (id == 41)
		{
			// Id 41 has already moved `yaobao` in the else branch above; this makes a further copy
			// at a fixed height of 50 with `weizhi`'s rotation.
			UnityEngine.Object.Instantiate(this.yaobao, new Vector3(this.weizhi.position.x, 50f, this.weizhi.position.z), this.weizhi.rotation);
			if (Gamemanage.bosslevelpass == 3)
			{
				Gamemanage.bosslevelpass = 4;
			}
			Gamemanage.mainQuest = 11;
			Gamemanage.movewindows = true;
			// After this block bosslevelpass is 8, whatever it was before.
			Gamemanage.bosslevelpass = 8;
			Gamemanage.movewords = "你消灭了X星人。和他最后对话吧！";
			Gamemanage.savedata();
		}
		// Quest items are counted only while JianshiQuest is at the matching stage (1 to 6). For
		// example, killing id 35 adds a rat tail only at stage 5.
		if (id == 20 || id == 21 || id == 22 || id == 23 || id == 26 || id == 32)
		{
			if (Gamemanage.JianshiQuest == 1)
			{
				Gamemanage.jiangshifen++;
				this.FPSPlayerComponent.showwuping("获得一个僵尸粉");
			}
		}
		if (id == 5 || id == 10)
		{
			if (Gamemanage.JianshiQuest == 2)
			{
				Gamemanage.xiwb++;
				this.FPSPlayerComponent.showwuping("获得一个蜥蜴尾巴");
			}
		}
		if (id == 34 && Gamemanage.JianshiQuest == 3)
		{
			Gamemanage.gutou++;
			this.FPSPlayerComponent.showwuping("获得一个骨头");
		}
		if (id == 36 && Gamemanage.JianshiQuest == 4)
		{
			Gamemanage.yuyan++;
			this.FPSPlayerComponent.showwuping("获得一个鱼眼");
		}
		if (id == 35 && Gamemanage.JianshiQuest == 5)
		{
			Gamemanage.weiba++;
			this.FPSPlayerComponent.showwuping("获得一个老鼠尾巴");
		}
		if (id == 16 || id == 2)
		{
			if (Gamemanage.JianshiQuest == 6)
			{
				Gamemanage.tangxia++;
				this.FPSPlayerComponent.showwuping("获得一个弹匣");
			}
		}
		// The bookkeeping below runs for every kill: kill counters, hell counter in hell mode,
		// score plus 50, then a save. For ids 0 and 41, savedata has already run once above.
		Gamemanage.checkzhixian2status();
		this.FPSPlayerComponent.baoza();
		Gamemanage.enemykill++;
		Gamemanage.killnum++;
		if (Gamemanage.ishell)
		{
			Gamemanage.killnumforhell++;
		}
		Gamemanage.score += 50;
		Gamemanage.savedata();
	}

	/// <summary>
	/// Has an empty body; calling it changes nothing.
	/// </summary>
	public void killboss(int id)
	{
	}

	/// <summary>
	/// Only stores the value; no display changes until Enmeytype is called.
	/// </summary>
	public void damageEnmey(float health)
	{
		this._health = health;
	}

	public void EnmeyBlood(float maxHealth)
	{
		this._maxHealth = maxHealth;
	}

	/// <summary>
	/// Builds the same name table as setmonstername, but compares a float id exactly, so 5.5
	/// matches nothing and gives an empty name. Id 9 gives a slightly different string here. It
	/// then sends health, maximum and name to the player HUD.
	/// </summary>
	public void Enmeytype(float id)
	{
		this.monsterName = string.Empty;
		if (id == 0f)
		{
			this.monsterName = "圣物";
		}
		if (id == 20f)
		{
			this.monsterName = "女巫";
		}
		if (id == 21f)
		{
			this.monsterName = "屠夫";
		}
		if (id == 22f)
		{
			this.monsterName = "绿色僵尸";
		}
		if (id == 23f)
		{
			this.monsterName = "白色宝贝";
		}
		if (id == 24f)
		{
			this.monsterName = "恶魔伙夫";
		}
		if (id == 25f)
		{
			this.monsterName = "石头人领主";
		}
		if (id == 26f)
		{
			this.monsterName = "红色僵尸";
		}
		if (id == 27f)
		{
			this.monsterName = "鹰眼雇佣兵";
		}
		if (id == 31f)
		{
			this.monsterName = "屠夫酋长";
		}
		if (id == 32f)
		{
			this.monsterName = "绿皮僵尸王";
		}
		if (id == 33f)
		{
			this.monsterName = "深渊领主";
		}
		if (id == 34f)
		{
			this.monsterName = "骷髅兵";
		}
		if (id == 35f)
		{
			this.monsterName = "老鼠";
		}
		if (id == 36f)
		{
			this.monsterName = "食人鱼";
		}
		if (id == 37f)
		{
			this.monsterName = "黑蛇";
		}
		if (id == 40f)
		{
			this.monsterName = "混沌之神";
		}
		if (id == 41f)
		{
			this.monsterName = "X星人";
		}
		if (id == 11f)
		{
			this.monsterName = "深渊领主";
		}
		if (id == 12f)
		{
			this.monsterName = "拉诺斯";
		}
		if (id == 13f)
		{
			this.monsterName = "阿佛洛";
		}
		if (id == 14f)
		{
			this.monsterName = "黑夜之怒";
		}
		if (id == 15f)
		{
			this.monsterName = "混沌之神";
		}
		if (id == 16f)
		{
			this.monsterName = "机器人V号";
		}
		if (id == 1f)
		{
			this.monsterName = "巨人步兵长";
		}
		if (id == 2f)
		{
			this.monsterName = "机器人";
		}
		if (id == 3f)
		{
			this.monsterName = "直升飞机";
		}
		if (id == 4f)
		{
			this.monsterName = "女匪";
		}
		if (id == 5f)
		{
			this.monsterName = "蜥蜴";
		}
		if (id == 6f)
		{
			this.monsterName = "精英巨人";
		}
		if (id == 7f)
		{
			this.monsterName = "精英机器人";
		}
		if (id == 8f)
		{
			this.monsterName = "精英直升飞机";
		}
		if (id == 9f)
		{
			this.monsterName = "精英女匪徒";
		}
		if (id == 10f)
		{
			this.monsterName = "精英蜥蜴";
		}
		if (this.gameObject.GetComponent<bossskill04>() != null)
		{
			this.monsterName = "<漩涡> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill>() != null)
		{
			this.monsterName = "<火药> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<jiqirenboss>() != null)
		{
			this.monsterName = "<火药> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill01>() != null)
		{
			this.monsterName = "<传送> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill02>() != null)
		{
			this.monsterName = "<星爆> " + this.monsterName;
		}
		if (this.gameObject.GetComponent<bossskill03>() != null)
		{
			this.monsterName = "<召唤> " + this.monsterName;
		}
		this.FPSPlayerComponent.showblood(this._health, this._maxHealth, this.monsterName);
		if (this.myslider != null)
		{
			// The slider shows the fraction of health left: health 30 of 120 gives 0.25.
			this.myslider.value = this._health / this._maxHealth;
		}
	}


	/// <summary>
	/// Every frame the label is turned to the camera's forward direction, so it faces the same way
	/// as the view and stays readable.
	/// </summary>
	void Update()
	{
		Vector3 forward = Camera.main.transform.forward;
		if (this.mylabel != null)
		{
			this.mylabel.transform.rotation = Quaternion.LookRotation(forward);
		}
	}
}
