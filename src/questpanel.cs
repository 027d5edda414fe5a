/*
 * Refills the quest panel's labels each time it is enabled. The main quest name comes from
 * Gamemanage under fixed text. The four side quests have fixed titles and details from Gamemanage
 * getters, and the first two also get item text appended.
 */
using UnityEngine;

public class questpanel : MonoBehaviour {
	public UILabel mname;public UILabel mdetail;public UILabel zname1;public UILabel zdetail1;public UILabel zname2;public UILabel zdetail2;public UILabel zname3;public UILabel zdetail3;public UILabel zname4;public UILabel zdetail4;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {
		mname.text="[[FF6333]主[-]]"+Gamemanage.getmainName();
		mdetail.text="战士，此次任务必须成功，否则我们将会被消灭。";
		zname1.text="[[66FA33]支[-]]建筑大师";
		zdetail1.text=Gamemanage.getQuest2info();
		zdetail1.text+=Gamemanage.getzx2questItem();
		zname2.text="[[66FA33]支[-]]僵尸行动";
		zdetail2.text=Gamemanage.getQuest3info();
		zdetail2.text+=Gamemanage.getzx3questItem();
		zname3.text="[[66FA33]支[-]]勇攀高峰";
		zdetail3.text=Gamemanage.getQuest4info();
		zname4.text="[[66FA33]支[-]]寻宝行动";
		zdetail4.text=Gamemanage.getQuest5info();
	}
}
