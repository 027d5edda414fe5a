/*
 * Fills a status label whenever the object is enabled. The label lists the player's combat stats,
 * with each one as the Gamemanage base value plus its temporary bonus, along with the flight
 * ability, kill count, game mode and saved block count. In the two village scenes it also saves
 * the built blocks and the egg value to PlayerPrefs. At the end it hides g2.
 */
using UnityEngine;

public class esctxt : MonoBehaviour {
	
	public UILabel GameTip;
	public GameObject g1;
	public GameObject g2;
	public GameObject g3;
	
	
	// Use this for initialization
	void Start () {;

		      

		      

		      
	}
	void OnEnable()
	{
		GameTip.text = "生命上限："+ Gamemanage.lifemax+"\n";
		GameTip.text+= "攻击力："+ (Gamemanage.attackadd+Gamemanage.tempDamage)+"\n";
		GameTip.text+= "吸血："+ (Gamemanage.jihui+Gamemanage.tempxihui)+"\n";
		GameTip.text+= "爆击："+ (Gamemanage.baojilv+Gamemanage.tempbaoji)+"\n";
		GameTip.text+= "击退："+ (Gamemanage.jitui+Gamemanage.tempjitui)+"\n";
		
		// str1 is reused. If moshi is not 1, 2 or 3, the mode line shows this flight status text
		// instead of a mode name.
		string str1 ="未获得";
		if(Gamemanage.canfly ==true)
		{
			str1 ="已获得";
		}
		if(Gamemanage.moshi==3)
		{
			str1 ="已获得";
		}
		GameTip.text+= "飞行能力（村子里）："+ str1+"\n";

		GameTip.text+= "杀敌数："+ Gamemanage.killnum.ToString()+"\n";

	   	if(Gamemanage.moshi ==1){str1 ="剧情模式";}
		if(Gamemanage.moshi == 2){str1 ="闯关模式";}
		if(Gamemanage.moshi == 3){str1 ="创建者模式";}
		GameTip.text+= "当前模式："+ str1+"\n";



	
		

		if (PlayerPrefs.HasKey("xzblockworld14"))
		{
			str1 =PlayerPrefs.GetString("xzblockworld14");
			// The block count is the number of non-empty comma-separated entries, so "a,b,,c"
			// counts as 3.
			string[] blocks = str1.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
			
			
			GameTip.text+= "方块数量(村子里)："+ blocks.Length+"\n";
		}

		// Saving happens only in these two scenes, each time the panel is enabled.
		if(Application.loadedLevelName =="1shootgame01" || Application.loadedLevelName =="1shootgame02")
		{
			  Generation.instance.savenew();
			
			      PlayerPrefs.SetString("egg",Gamemanage.egg.ToString() );
			GameTip.text +="村子里的建筑保存成功";
		}
		
		g2.active = false;

		      
	}

	
	// Update is called once per frame
	void Update () {
		
	}
	
	

		    

	
}
