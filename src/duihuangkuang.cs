/*
 * Moves the player between scenes through a fixed chain of portals, and shows NPC dialogue in an
 * IMGUI window. Start finds the player through the main camera's CameraKick, and Update needs that
 * reference. Each frame it checks how close the player is, picks the next scene from the current
 * scene name, stores it in Gamemanage.CurLoadScene and loads the "loading" scene. The dialogue
 * path works through shared state: openw sets words and duihuatype and toggles menu, and OnGUI
 * draws the window while menu is true.
 */
using UnityEngine;

public class duihuangkuang : MonoBehaviour {

	GameObject playerObj;
	FPSPlayer FPSPlayerComponent;
	
	
	public Rect windowMenu = new Rect(Screen.width/2-250, Screen.height/2-150, 500.0F, 300.0F);
	private bool menu;
	private bool menuLoad;
	private bool menuSave;
	private bool leveclear ;
	string words =string.Empty;
	/// <summary>
	/// Passed to GUI.Window as the window ID, so dialogue types 1, 2 and 3 each get their own
	/// window identity.
	/// </summary>
	int duihuatype = 1;
		
	
	// Use this for initialization
	void Start () {
		// The player is reached through the main camera's CameraKick component. If either lookup
		// fails, Update throws, because it reads playerObj every frame.
		playerObj = Camera.main.transform.GetComponent<CameraKick>().playerObj;
		FPSPlayerComponent = playerObj.GetComponent<FPSPlayer>();
		 
	}
	private void resetgamemanage()
	{

	}
	// Update is called once per frame
	void Update () {
		// The trigger is a distance of under 5 units. While Gamemanage.levelwindows is true, every
		// portal stops reacting.
		if(Vector3.Distance(gameObject.transform.position,playerObj.transform.position)<5 && !Gamemanage.levelwindows)
		{
			// Pushes the player 20 units along x from the portal before the scene change.
			FPSPlayerComponent.transform.position = new Vector3(gameObject.transform.position.x+20.0f,gameObject.transform.position.y,gameObject.transform.position.z);
			// Each block compares against the scene name that was loaded, so at most one
			// destination applies per frame. The new scene loads only after this frame.
			if(Application.loadedLevelName =="firstLel06")
			{
				resetgamemanage();
				Gamemanage.CurLoadScene ="firstLel206";
				Application.LoadLevel("loading");
			}
			if(Application.loadedLevelName =="firstLel206")
			{
				resetgamemanage();
				Gamemanage.CurLoadScene ="cityLel06";
				Application.LoadLevel("loading");
			}
			if(Application.loadedLevelName =="cityLel06")
			{
				// The destination depends on which door object this is. If neither name matches,
				// CurLoadScene keeps its previous value, but the loading scene is still opened.
				if(gameObject.name=="door1")
				{
					resetgamemanage();
					Gamemanage.CurLoadScene ="chengbaoqiaoLel06";
				}
				if(gameObject.name=="door2")
				{
					resetgamemanage();
					Gamemanage.CurLoadScene ="CaveLel06";
				}
				Application.LoadLevel("loading");
				
			}
			if(Application.loadedLevelName =="chengbaoqiaoLel06")
			{
				resetgamemanage();
				Gamemanage.CurLoadScene ="jinzitaLel06";
				Application.LoadLevel("loading");
			}
			if(Application.loadedLevelName =="CaveLel06")
			{
				resetgamemanage();
				Gamemanage.CurLoadScene ="boatLel06";
				Application.LoadLevel("loading");
			}
			
			if(Application.loadedLevelName =="jinzitaLel06")
			{
				resetgamemanage();
				Gamemanage.CurLoadScene ="cityLel06";
				Application.LoadLevel("loading");
			}
			if(Application.loadedLevelName =="boatLel06")
			{
				resetgamemanage();
				Gamemanage.CurLoadScene ="myhouseLel06";
				Application.LoadLevel("loading");
			}
			if(Application.loadedLevelName =="myhouseLel06")
			{
				resetgamemanage();
				// ishowboss stays set for later scenes and changes the text that openw gives
				// nomalNPC2 and nomalNPC3.
				Gamemanage.ishowboss = true;
				Gamemanage.CurLoadScene ="cunziLel06";
				
				Application.LoadLevel("loading");
				
				
				
			}
			if(Application.loadedLevelName =="cunziLel06")
			{
				
				// Instead of loading a scene, this sets levelwindows, which also blocks this
				// trigger from firing again on the next frame.
				Gamemanage.levelwindows = true;
				
				
			}
		}
	
	}
	
	

	/// <summary>
	/// Chooses the dialogue text and window type from the NPC name, then toggles the window. A
	/// second call with any name closes it. An unknown name reuses the words from the previous
	/// call.
	/// </summary>
	private void openw(string npcname)
	{
		if(npcname =="learnNPC1")
	      {
			duihuatype =1;
			words ="键盘WASD键控制自由移动\n鼠标左键射击，R键上弹,空格键跳跃\n小地图的红点是目标，进入那里的传送门进入下一个教程。";

		      }
		      if(npcname =="learnNPC2")
	      {
			duihuatype =1;
			words ="按ESC键进入背包\n背包里面用鼠标拖动图标放置到装备栏，一共可以放置9个。\n装备栏切换使用对应数字键1-9。\n变身后，再次鼠标右键变回来。";
		      }
	      if(npcname =="learnNPC3")
	      {
			duihuatype =1;
			words ="磐石战斗结束后，我们发现异星人的部队发生变化\n它们能力变得更强了，根据情报它们分裂成了几个势力。\n战士，我们进化了你的能力，可以收集各种道具。利用这些道具一定能赢得战争。\n进入传送门，你将来到废墟城市，在那里你要找到X星人的秘密基地入口。";
		      }
		      if(npcname =="nomalNPC1")
	      {
			duihuatype =1;
			words ="X星人的所制作的怪物。\n由于能力差异分化成了机械系，不死系，生物系三个势力。\n现在最强大的是不死系,它们等级深严，相互不合。";
		      }
		      
		      if(npcname =="nomalNPC2")
	      {
			duihuatype =1;
			words ="X星人好久没有露面了，我们也找补到他任何情报。\n它的怪物军团快要打败我们了。我们的希望只有你了。\n根据情报，前面的地下入口可以到达敌人城堡。";
			 // Overrides the default text once ishowboss has been set by leaving myhouseLel06.
			 if(Gamemanage.ishowboss)
		      {
			      	words ="根据情报，过桥可以到达X星人的宫殿，那里可能找到X星老窝入口。";
		      }
		      }
		      if(npcname =="cunziNPC1")
	      {
			duihuatype =1;
			words ="磐石村已经被摧毁了，上次派来的克隆战士失败了。\n房子旁边那里有个传送门";
		      }
	      if(npcname =="nomalNPC3")
	      {
			duihuatype =1;
			words ="前面隧道下有个传送门。\n但是被一种力量隐藏起来了。传说X星人把它藏在金字塔里。";
		      	if(Gamemanage.ishowboss)
		      {
			      	words ="前面隧道下有个传送门。\n里面有个宫殿。通往X星人的老窝。";
		      }
		      }
		      
		      
	      if(npcname =="nomalNPC4")
	      {
			duihuatype =1;
			words ="鼠标瞄准带有Zorvik标记的方块，右键放置方块，左键销毁。\n然后在自己放的方块上也可以重复放\n此类道具不能到处使用哦";
		      }
		      if(npcname =="aili")
	      {
			duihuatype =1;
			words ="我是艾莉，爱丽丝已经牺牲了。\n我来这只是为了告诉你，要打败X星牧师，你必须先把它放在金字塔的圣物摧毁掉，\n克隆人，你一定要赢得这场与外星人的战争！";
		      }
		      if(npcname =="nomalNPC6")
	      {
			duihuatype =1;
			words ="传送门在二楼上，从这个门进去。我也是机器人。。";
		      }
	      if(npcname =="nomalNPC7")
	      {
			duihuatype =1;
			words ="圣物就在金字塔中，但是迷宫很复杂，听说啮齿类动物可以看到人不到的东西。";
		      }
		      if(npcname =="nomalNPC8")
	      {
			duihuatype =1;
			words ="这个森林充满了毒气，你会慢慢去血。狙击枪也不能使用！！！！旁边的砖头可以搭建起来，从上面走。在上面高地的塔楼里，传闻有看到指挥官爱丽丝出现，难道她被抓住了?你有空可以调查下。";
		      }
		      if(npcname =="nomalNPC9")
	      {
			duihuatype =1;
			words ="换线！到我身后的轨道,然后继续向上走到尽头就会发现传送门了！";
		      }
		      
		      if(npcname =="gongzhu")
	      {
			// Talking to this NPC also sets Gamemanage.killboss2 as a side effect.
			Gamemanage.killboss2 = true;
			duihuatype =2;
			words ="明日公主：谢谢你勇士！\n这个大陆名叫帕米拉，我被异邦人绑架到这，一直期待一个勇士能救我出去。";
		      }
      if(npcname =="NPCq1")
      {
	 	 duihuatype =3;
		     // When quest1 is neither 1 nor 2, words is not assigned and the previous text is
		     // shown.
		     if(Gamemanage.quest1==1)
		     {
			       words ="任务机器人1号：帮我杀掉屠夫酋长，我给你额外的生命";
		     }
	     if(Gamemanage.quest1==2)
	     {
		       // Moving quest1 to 3 means the showxue reward is given only on the first talk after
		       // the quest is done.
		       Gamemanage.quest1 = 3;
			words ="任务机器人1号：你杀掉屠夫酋长了，我给你额外的100生命。";
		       FPSPlayerComponent.showxue();
	     }
      }
 if(npcname =="NPCq2")
      {
	 	 duihuatype =3;
		     if(Gamemanage.quest2==1)
		     {
			       words ="任务机器人2号：帮我杀掉绿皮僵尸王，我将给你变身能力。";
		     }
	     // Unlike NPCq1, quest2 is not advanced here, so each later talk while it is 2 calls
	     // showbianshen again.
	     if(Gamemanage.quest2==2)
	     {
		       words ="任务机器人2号：谢谢你杀掉绿皮僵尸王！，我给你变身能力。按数字键9变身。";
		       FPSPlayerComponent.showbianshen();
	     }
      }
	if(npcname =="NPCd1")
      {
	 	 duihuatype =3;
		       words ="位置管理员：你绑定到这了！你可以按L键回到我这里。";
	     
      }
	if(npcname =="NPCd2")
      {
	 	 duihuatype =3;
		       words ="位置管理员：你绑定到这了！你可以按L键回到我这里。";
	     
      }
		if(npcname =="NPCd3")
      {
	 	 duihuatype =3;
		       words ="位置管理员：你绑定到这了！你可以按L键回到我这里。\n大胆往前飞翔吧！泡泡在下面";
	     
      }
		if(npcname =="NPCd4")
      {
	 	 duihuatype =3;
		       words ="位置管理员：你绑定到这了！你可以按L键回到我这里。";
	     
      }

      	      
		
		
		 
		  
			  	    menuLoad = false;
				    menuSave = false;
				// Toggling rather than setting to true lets the same call both open and close the
				// dialogue.
				menu = !menu;
			
				    
		
	

		
		
	}
	
	void OnGUI()
	{
	    
		if(menu)
        windowMenu = GUI.Window(duihuatype, new Rect(Screen.width / 2 - 250, Screen.height / 2 - 150, 500, 300), DoWindowMenu, "对话框");
		
		
	}
	/// <summary>
	/// Draws the window's contents: a fixed hint label and the current words in a text area that
	/// fills most of the window.
	/// </summary>
	void DoWindowMenu(int windowID) {

			GUI.Label(new Rect(10, 20, 140, 20), "鼠标右键关闭对话框");
		GUI.TextArea(new Rect (5,45,490,225), words);
		
		
		if(menuLoad)
		{
		}	
		if(menuSave)
		{
		}
	}
	

}
