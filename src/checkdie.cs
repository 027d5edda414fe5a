using System;
using UnityEngine;

/// <summary>
/// Per-enemy hook that builds the display name, forwards health to the player HUD and applies every
/// kill reward. Enemy ids are shared by setmonstername, Enmeytype and Apply1.
/// </summary>
public class checkdie : MonoBehaviour
{
	public GameObject yaobao;
	public UILabel mylabel;
	public UISlider myslider;
	private GameObject playerObj;
	private FPSPlayer FPSPlayerComponent;
    private float _damage1;
    private float _damagex;
	public int enemyid;
	public Transform weizhi;
	private string modai = "圣物";


	void Start()
	{

		// The player is reached through the main camera's CameraKick, so this needs a camera
		// tagged MainCamera that carries that component when Start runs.
		this.playerObj = Camera.main.transform.GetComponent<CameraKick>().playerObj;
		this.FPSPlayerComponent = this.playerObj.GetComponent<FPSPlayer>();
		// Naming at Start means the overhead label is filled in before the enemy is hit.
		this.setmonstername(this.enemyid);

	}


	/// <summary>
	/// An id with no match leaves the base name empty, so only prefixes (if any) are shown.
	/// </summary>
	public void setmonstername(int s)
	{
		this.modai = string.Empty;
		if (s == 0)
		{
			this.modai = "圣物";
		}
		if (s == 20)
		{
			this.modai = "女巫";
		}
		if (s == 21)
		{
			this.modai = "屠夫";
		}
		if (s == 22)
		{
			this.modai = "绿色僵尸";
		}
		if (s == 23)
		{
			this.modai = "白色宝贝";
		}
		if (s == 24)
		{
			this.modai = "恶魔伙夫";
		}
		if (s == 25)
		{
			this.modai = "石头人领主";
		}
		if (s == 26)
		{
			this.modai = "红色僵尸";
		}
		if (s == 27)
		{
			this.modai = "鹰眼雇佣兵";
		}
		if (s == 31)
		{
			this.modai = "屠夫酋长";
		}
		if (s == 32)
		{
			this.modai = "绿皮僵尸王";
		}
		if (s == 33)
		{
			this.modai = "深渊领主";
		}
		if (s == 34)
		{
			this.modai = "骷髅兵";
		}
		if (s == 35)
		{
			this.modai = "老鼠";
		}
		if (s == 36)
		{
			this.modai = "食人鱼";
		}
		if (s == 37)
		{
			this.modai = "黑蛇";
		}
		if (s == 40)
		{
			this.modai = "混沌之神";
		}
		if (s == 41)
		{
			this.modai = "X星人";
		}
		if (s == 11)
		{
			this.modai = "深渊领主";
		}
		if (s == 12)
		{
			this.modai = "拉诺斯";
		}
		if (s == 13)
		{
			this.modai = "阿佛洛";
		}
		if (s == 14)
		{
			this.modai = "黑夜之怒";
		}
		if (s == 15)
		{
			this.modai = "混沌之神";
		}
		if (s == 16)
		{
			this.modai = "机器人V号";
		}
		if (s == 1)
		{
			this.modai = "巨人步兵长";
		}
		if (s == 2)
		{
			this.modai = "机器人";
		}
		if (s == 3)
		{
			this.modai = "直升飞机";
		}
		if (s == 4)
		{
			this.modai = "女匪";
		}
		if (s == 5)
		{
			this.modai = "蜥蜴";
		}
		if (s == 6)
		{
			this.modai = "精英巨人";
		}
		if (s == 7)
		{
			this.modai = "精英机器人";
		}
		if (s == 8)
		{
			this.modai = "精英直升飞机";
		}
		if (s == 9)
		{
			this.modai = "精英女匪";
		}
		if (s == 10)
		{
			this.modai = "精英蜥蜴";
		}
		// Prefixes are prepended in this order, so the last matching skill ends up leftmost.
		if (this.gameObject.GetComponent<bossskill04>() != null)
		{
			this.modai = "<漩涡> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill>() != null)
		{
			this.modai = "<火药> " + this.modai;
		}
		if (this.gameObject.GetComponent<jiqirenboss>() != null)
		{
			this.modai = "<火药> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill01>() != null)
		{
			this.modai = "<传送> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill02>() != null)
		{
			this.modai = "<星爆> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill03>() != null)
		{
			this.modai = "<召唤> " + this.modai;
		}
		if (this.mylabel != null)
		{
			this.mylabel.text = this.modai;
		}
	}


	public void damagejihui(float s)
	{
		this.FPSPlayerComponent.showjihuimc(s);
	}


	public void Apply1(int s)
	{
		if (s == 6 || s == 11)
		{
			this.FPSPlayerComponent.showwintextmc();
		}
		if (s == 7 || s == 12)
		{
			this.FPSPlayerComponent.showwingongji();
		}
		if (s == 8 || s == 13)
		{
			this.FPSPlayerComponent.showwintiaoyue();
		}
		if (s == 9 || s == 14)
		{
			this.FPSPlayerComponent.showwinduobi();
		}
		if (s == 10 || s == 15)
		{
			this.FPSPlayerComponent.showwinsdu();
		}
		if (s == 0)
		{
			if (this.yaobao != null)
			{
				Gamemanage.movewindows = true;
				Gamemanage.movewords = "你消灭了X星人的圣物，现在你要去废墟城堡，过桥去寻找他的位置。";
				Gamemanage.ishowboss = true;
				Gamemanage.savedata();
				// The drop is lifted 5 units above weizhi, so weizhi must be set whenever yaobao
				// is.
				this.yaobao.transform.position = new Vector3(this.weizhi.position.x, this.weizhi.position.y + 5f, this.weizhi.position.z);
			}
		}
		else if (this.yaobao != null)
		{
			this.yaobao.transform.position = new Vector3(this.weizhi.position.x, this.weizhi.position.y + 5f, this.weizhi.position.z);
		}
		// Id 41 has already moved yaobao in the branch above. Here it also spawns a copy at a
		// fixed height of 50.
		if (s == 41)
		{
			UnityEngine.Object.Instantiate(this.yaobao, new Vector3(this.weizhi.position.x, 50f, this.weizhi.position.z), this.weizhi.rotation);
			if (Gamemanage.bosslevelpass == 3)
			{
				Gamemanage.bosslevelpass = 4;
			}
			// Whatever bosslevelpass held, it leaves this block as 8.
			Gamemanage.mainQuest = 11;
			Gamemanage.movewindows = true;
			Gamemanage.bosslevelpass = 8;
			Gamemanage.movewords = "你消灭了X星人。和他最后对话吧！";
			Gamemanage.savedata();
		}
		// Quest items drop only while JianshiQuest is at the matching stage. Other kills still
		// count below.
		if (s == 20 || s == 21 || s == 22 || s == 23 || s == 26 || s == 32)
		{
			if (Gamemanage.JianshiQuest == 1)
			{
				Gamemanage.jiangshifen++;
				this.FPSPlayerComponent.showwuping("获得一个僵尸粉");
			}
		}
		if (s == 5 || s == 10)
		{
			if (Gamemanage.JianshiQuest == 2)
			{
				Gamemanage.xiwb++;
				this.FPSPlayerComponent.showwuping("获得一个蜥蜴尾巴");
			}
		}
		if (s == 34 && Gamemanage.JianshiQuest == 3)
		{
			Gamemanage.gutou++;
			this.FPSPlayerComponent.showwuping("获得一个骨头");
		}
		if (s == 36 && Gamemanage.JianshiQuest == 4)
		{
			Gamemanage.yuyan++;
			this.FPSPlayerComponent.showwuping("获得一个鱼眼");
		}
		if (s == 35 && Gamemanage.JianshiQuest == 5)
		{
			Gamemanage.weiba++;
			this.FPSPlayerComponent.showwuping("获得一个老鼠尾巴");
		}
		if (s == 16 || s == 2)
		{
			if (Gamemanage.JianshiQuest == 6)
			{
				Gamemanage.tangxia++;
				this.FPSPlayerComponent.showwuping("获得一个弹匣");
			}
		}
		// Counters and score are updated on every kill, and the game is saved again even when a
		// branch above already saved.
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

	public void killboss(int s)
	{
	}

	public void damageEnmey(float s)
	{
		this._damage1 = s;
	}

	public void EnmeyBlood(float s)
	{
		this._damagex = s;
	}

	/// <summary>
	/// The float id is compared exactly, so a fractional value matches no name.
	/// </summary>
	public void Enmeytype(float s)
	{
		this.modai = string.Empty;
		if (s == 0f)
		{
			this.modai = "圣物";
		}
		if (s == 20f)
		{
			this.modai = "女巫";
		}
		if (s == 21f)
		{
			this.modai = "屠夫";
		}
		if (s == 22f)
		{
			this.modai = "绿色僵尸";
		}
		if (s == 23f)
		{
			this.modai = "白色宝贝";
		}
		if (s == 24f)
		{
			this.modai = "恶魔伙夫";
		}
		if (s == 25f)
		{
			this.modai = "石头人领主";
		}
		if (s == 26f)
		{
			this.modai = "红色僵尸";
		}
		if (s == 27f)
		{
			this.modai = "鹰眼雇佣兵";
		}
		if (s == 31f)
		{
			this.modai = "屠夫酋长";
		}
		if (s == 32f)
		{
			this.modai = "绿皮僵尸王";
		}
		if (s == 33f)
		{
			this.modai = "深渊领主";
		}
		if (s == 34f)
		{
			this.modai = "骷髅兵";
		}
		if (s == 35f)
		{
			this.modai = "老鼠";
		}
		if (s == 36f)
		{
			this.modai = "食人鱼";
		}
		if (s == 37f)
		{
			this.modai = "黑蛇";
		}
		if (s == 40f)
		{
			this.modai = "混沌之神";
		}
		if (s == 41f)
		{
			this.modai = "X星人";
		}
		if (s == 11f)
		{
			this.modai = "深渊领主";
		}
		if (s == 12f)
		{
			this.modai = "拉诺斯";
		}
		if (s == 13f)
		{
			this.modai = "阿佛洛";
		}
		if (s == 14f)
		{
			this.modai = "黑夜之怒";
		}
		if (s == 15f)
		{
			this.modai = "混沌之神";
		}
		if (s == 16f)
		{
			this.modai = "机器人V号";
		}
		if (s == 1f)
		{
			this.modai = "巨人步兵长";
		}
		if (s == 2f)
		{
			this.modai = "机器人";
		}
		if (s == 3f)
		{
			this.modai = "直升飞机";
		}
		if (s == 4f)
		{
			this.modai = "女匪";
		}
		if (s == 5f)
		{
			this.modai = "蜥蜴";
		}
		if (s == 6f)
		{
			this.modai = "精英巨人";
		}
		if (s == 7f)
		{
			this.modai = "精英机器人";
		}
		if (s == 8f)
		{
			this.modai = "精英直升飞机";
		}
		if (s == 9f)
		{
			this.modai = "精英女匪徒";
		}
		if (s == 10f)
		{
			this.modai = "精英蜥蜴";
		}
		if (this.gameObject.GetComponent<bossskill04>() != null)
		{
			this.modai = "<漩涡> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill>() != null)
		{
			this.modai = "<火药> " + this.modai;
		}
		if (this.gameObject.GetComponent<jiqirenboss>() != null)
		{
			this.modai = "<火药> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill01>() != null)
		{
			this.modai = "<传送> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill02>() != null)
		{
			this.modai = "<星爆> " + this.modai;
		}
		if (this.gameObject.GetComponent<bossskill03>() != null)
		{
			this.modai = "<召唤> " + this.modai;
		}
		// This reads the values stored by damageEnmey and EnmeyBlood, so those must be called
		// first.
		this.FPSPlayerComponent.showblood(this._damage1, this._damagex, this.modai);
		if (this.myslider != null)
		{
			// The fill is current over maximum. For example, 30 / 120 gives 0.25. A zero maximum
			// yields an infinite or NaN value.
			this.myslider.value = this._damage1 / this._damagex;
		}
	}


	void Update()
	{
		Vector3 forward = Camera.main.transform.forward;
		if (this.mylabel != null)
		{
			// Turning the label to the camera's forward keeps its text facing the player every
			// frame.
			this.mylabel.transform.rotation = Quaternion.LookRotation(forward);
		}
	}
}
