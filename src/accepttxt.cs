/*
 * Shows an NPC's quest dialogue one page at a time in a UI label. When the object is enabled, the
 * dialogue text for the NPC named in Gamemanage.rpgname is split into pages, the page at pagenum
 * is shown, some quest counters are advanced, and the game data is saved. Afterwards, each
 * nextpage call moves one page forward and tells the caller when the pages have run out.
 */
using UnityEngine;

public class accepttxt : MonoBehaviour {
	
	public UILabel GameTip;
	public int pagenum;
	
	public string[] sArraykey;
	public bool temp;

	
	// Use this for initialization
	void Start () {;

		      

		      

		      
	}
	public bool nextpage()
	{
		// temp is reset every call, so a true result from an earlier call never carries over.
		temp = false;
		pagenum++;
		// A page is shown only while the new pagenum is still a valid index. For example, with 3
		// pages and pagenum at 2, it becomes 3, 3 is not less than Length, and the method returns
		// true with the label left unchanged.
		if(sArraykey.Length>pagenum)
		{
		GameTip.text = sArraykey[pagenum];
		}
		else
		{
			temp = true;
		}
		return temp;
		
		
		
	}
	void OnEnable()
	{
			// The placeholder stays only when rpgname matches none of the branches below.
			GameTip.text = "无任务提示。@";


		      if(Gamemanage.rpgname=="建筑机器人")
	      {
			if(Gamemanage.eggQuest==0)
			{
				Gamemanage.eggQuest=1;	
			}
			// Pages are separated by "@". RemoveEmptyEntries drops the blanks that doubled or
			// trailing separators would leave.
			sArraykey= Gamemanage.duihuaQuest2info().Split(new[] { "@" }, System.StringSplitOptions.RemoveEmptyEntries);
			// The page shown is whatever pagenum currently holds, because OnEnable does not reset
			// it.
			GameTip.text =  sArraykey[pagenum];
			
		      }
		      if(Gamemanage.rpgname=="供给机器人")
	      {
			if(Gamemanage.JianshiQuest==0)
			{
				Gamemanage.JianshiQuest=1;	
			}
			sArraykey= Gamemanage.duihuaQuest3info().Split(new[] { "@" }, System.StringSplitOptions.RemoveEmptyEntries);
			GameTip.text =  sArraykey[pagenum];
			
		      }
		      if(Gamemanage.rpgname=="爱丽丝")
	      {
		      
		      	sArraykey= Gamemanage.duihuamainQuestinfo().Split(new[] { "@" }, System.StringSplitOptions.RemoveEmptyEntries);
			GameTip.text = sArraykey[pagenum];
			// These checks run in sequence and move mainQuest 0 to 1, 2 to 3 and 5 to 6. No value
			// is advanced twice in one call, because none of the results is tested afterwards.
			if(Gamemanage.mainQuest ==0)
			{
				Gamemanage.mainQuest= 1;	
			}
			if(Gamemanage.mainQuest ==2)
			{
				Gamemanage.mainQuest= 3;	
			}
			if(Gamemanage.mainQuest ==5)
			{
				Gamemanage.mainQuest= 6;	
			}
			
		      }
		      if(Gamemanage.rpgname=="艾莉")
	      {
		      
		      	sArraykey= Gamemanage.duihuaailiQuestinfo().Split(new[] { "@" }, System.StringSplitOptions.RemoveEmptyEntries);
			GameTip.text =  sArraykey[pagenum];
		      }
		      if(Gamemanage.rpgname=="X星人")
	      {
		      
		      	sArraykey= Gamemanage.duihuazhuzhangQuestinfo().Split(new[] { "@" }, System.StringSplitOptions.RemoveEmptyEntries);
			GameTip.text = sArraykey[pagenum];
		      }
		      
		      


		// Saving runs on every enable, even when no quest value changed.
		Gamemanage.savedata();
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	

		    

	
}
