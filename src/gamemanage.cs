/*
 * Holds the game's shared state in static fields and turns it into saved preferences, quest text
 * and rewards. savedata writes the fields to PlayerPrefs as strings. loaddata and formenu read
 * them back only when a key exists, and getmymItems rebuilds the 60-slot item list from the
 * space-separated string that savedata builds. The text getters map quest counters such as
 * mainQuest, eggQuest and JianshiQuest to Chinese labels and dialogue, with '@' separating
 * dialogue segments. The check methods compare collected counts with their targets, advance the
 * quest counter, add a stat bonus, set movewindows and movewords, and save at once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every field and method except Start is static, so state is shared by all callers and persists
/// across scene loads rather than living in one instance.
/// </summary>
public class Gamemanage : MonoBehaviour
{
	public static GameObject bag2d;
	public static GameObject bag3d;
	public static GameObject bagbg;
	public static GameObject skillboxs;
	
	public static PlayerManager myplayer;

	/// <summary>
	/// Private, so code outside this class cannot create it with new.
	/// </summary>
	private Gamemanage()
	{
	}

    public static bool ishowboss=false;
    public static string seleccjing="firstLel06";
    public static bool isnewincjing=true;
    public static bool isshuaxinbox=true;
	public static bool isoDELE=false;

    public static bool isopenbag=false;
    public static bool isopenbagfirst=false;
    public static bool isopencar=false;
    public static bool isitem=false;
    public static int changetypes=0;
    public static int bianshenType=0;
    public static int keyvalue=1;

	/// <summary>
	/// Nine rows of two ints. GetIntArray rebuilds exactly nine rows, so changing the row count
	/// here means changing it there too. SetIntArray turns these defaults into "8 0" followed by
	/// eight "-1 0" pairs, each pair followed by a space.
	/// </summary>
	public static int[,] kacaoboxs=new int[,]{
	{8,0},{-1,0},{-1,0},{-1,0},{-1,0},{-1,0},{-1,0},{-1,0},{-1,0}
	};

	/// <summary>
	/// Slots may be null. savedata writes a null slot as "-1 0", and getmymItems pads the list to
	/// 60 entries before filling it from saved pairs.
	/// </summary>
	public static List<InvGameItem> mItems = new List<InvGameItem>();
    /// <summary>
    /// These bonuses are cleared together by resetWeapon, and savedata does not store them.
    /// </summary>
    public static int tempDamage=0;
    public static int tempbaoji=0;
    public static int tempxihui=0;
    public static int tempspeed=0;
    public static int tempjitui=0;

    public static string selectitem=string.Empty;
    public static int moshi=1;//1为射击，2为RPG，3为开车

    public static bool isfist=false;

    public static bool levelwindows=false;
    public static bool isgotohell=false;
    public static bool seeaili=false;
    public static bool questwindows=false;
    /// <summary>
    /// Each reward check sets this to true along with movewords. checkzhixian2status and
    /// checkblockstatus then grant nothing more until it is cleared.
    /// </summary>
    public static bool movewindows=false;
    public static bool accpetquestwindows=false;

    public static string rpgname=string.Empty;
    public static string movewords="我是谁，我在哪里";
	public static bool showwinds=false;
    public static int lifemax=200;
    public static int rpgflag=1;
	/// <summary>
	/// baojilv and jihui are clamped to 99 when loaded, but not when rewards add 10 to them.
	/// </summary>
	public static int baojilv=0;
	public static int jihui=0;
	public static int jitui=0;
	public static int attackadd=0;
	public static bool canfly=false;
    public static bool onfly=false;

	public static int tottalblock=3;
	public static int blockChoosenf=10;
    public static int bornweizhi=1;

    /// <summary>
    /// For the flight and treasure quests, 1 means open and 2 means done; checkfeixing and
    /// checkxunbao give their reward only while the value is 1.
    /// </summary>
    public static int quest1=1;
    public static int quest2=1;

    public static Vector3 csheng=new Vector3(-1000,0,0);
    public static int pweapon=1;
    public static int level=1;
    public static int bosslevel=1;
    public static int bosslevelpass=1;

    public static int score=0;
    public static int enemykill=0;
    public static int killnum=0;
    public static int killnumforhell=0;

    public static bool ishell=false;
    public static float diex=0.0f;
    public static float diey=0.0f;
    public static float diez=0.0f;

    public static bool killboss=false;
	public static bool killboss2=false;

	public static int CoolTimes=0;
    public static int bossnum=0;

    public static int mainQuest=0;//任务状态
    public static int eggQuest=0;//任务状态
    /// <summary>
    /// checkfeixing rewards this once it reaches 1000 while quest1 is 1; it is saved as a float
    /// string.
    /// </summary>
    public static float feixingQuest=0.0f;//飞行任务状态
    public static float initheight=0.0f;//飞行开始的时候高度
    /// <summary>
    /// Runs from 1 to 7 through six collection stages, whose counters are jiangshifen, xiwb, gutou,
    /// yuyan, weiba and tangxia in that order; 7 is the finished state.
    /// </summary>
    public static int JianshiQuest=0;
	public static int xunbaoQuest=0;
	public static int jiangshifen=0;
	public static int xiwb=0;
	/// <summary>
	/// Block count checked against the eggQuest targets in getzx2questItem and checkblockstatus.
	/// </summary>
	public static int egg=0;
	public static int gutou=0;

	/// <summary>
	/// getmainquestItem treats a value of 1 as having the item during mainQuest 3 to 5.
	/// </summary>
	public static int zhang=0;
	public static int yuyan=0;
	public static int weiba=0;
	public static int tangxia=0;

	public static string CurLoadScene=string.Empty;

    void Start()
    {

    }

    /// <summary>
    /// Zeros only the five temp bonuses; attackadd, baojilv and jihui are left as they are.
    /// </summary>
    public static void resetWeapon()
    {
        tempbaoji=0;
        tempDamage=0;
        tempjitui=0;
        tempspeed=0;
        tempxihui=0;
    }
    /// <summary>
    /// Appends each row to key as "a b " pairs, so the result ends in a space. Only columns 0 and 1
    /// are read, so the array needs at least two columns. An empty array returns an empty string
    /// and drops key.
    /// </summary>
    public static string SetIntArray (string key,int[,] intArray) {
		
		if (intArray.Length==0) {
			return string.Empty;
		}
		for (int i = 0; i < intArray.GetLength(0); ++i)
		{
			key+=intArray[i,0]+" "+intArray[i,1]+" ";
		}
		
		return key;
	}

	/// <summary>
	/// Inverse of SetIntArray for a nine-row array. Reads tokens 0 to 17 as row pairs and ignores
	/// the rest, including the empty token the trailing space leaves. Fewer than 18 tokens or a
	/// non-integer token makes the index or int.Parse throw.
	/// </summary>
	public static int[,] GetIntArray (string key) {

		string[] intStrings = key.Split(' ');
		int[,] intArray = new int[,]{
			{int.Parse(intStrings[0]),int.Parse(intStrings[1])},
			{int.Parse(intStrings[2]),int.Parse(intStrings[3])},
			{int.Parse(intStrings[4]),int.Parse(intStrings[5])},
			{int.Parse(intStrings[6]),int.Parse(intStrings[7])},
			{int.Parse(intStrings[8]),int.Parse(intStrings[9])},
			{int.Parse(intStrings[10]),int.Parse(intStrings[11])},
			{int.Parse(intStrings[12]),int.Parse(intStrings[13])},
			{int.Parse(intStrings[14]),int.Parse(intStrings[15])},
			{int.Parse(intStrings[16]),int.Parse(intStrings[17])}
		};
		return intArray;
	}

    /// <summary>
    /// Every value is stored with SetString, so loaddata must parse it back with the matching int,
    /// float or bool Parse. Keys such as "xunbaoQuest2" and "quest22" differ from their field
    /// names, and loaddata must use the same keys.
    /// </summary>
    public static void savedata(){
		PlayerPrefs.SetString("tottalblock",tottalblock.ToString());
		PlayerPrefs.SetString("attackadd",attackadd.ToString());
		PlayerPrefs.SetString("jihui",jihui.ToString());
		PlayerPrefs.SetString("baojilv",baojilv.ToString());
        // In mode 3, canfly keeps whatever value was stored before.
        if (moshi!=3)
        {PlayerPrefs.SetString("canfly",canfly.ToString());}
        PlayerPrefs.SetString("rpgflag",rpgflag.ToString());
		PlayerPrefs.SetString("score",score.ToString());
		PlayerPrefs.SetString("killnum",killnum.ToString());
		PlayerPrefs.SetString("lifemax",lifemax.ToString());
		PlayerPrefs.SetString("bosslevelpass",bosslevelpass.ToString());

		PlayerPrefs.SetString("egg",egg.ToString());
		PlayerPrefs.SetString("feixingQuest",feixingQuest.ToString());
		PlayerPrefs.SetString("xunbaoQuest2",xunbaoQuest.ToString());
		PlayerPrefs.SetString("jiangshifen2",jiangshifen.ToString());
		PlayerPrefs.SetString("xiwb2",xiwb.ToString());
		PlayerPrefs.SetString("gutou2",gutou.ToString());
		PlayerPrefs.SetString("zhang2",zhang.ToString());
		PlayerPrefs.SetString("yuyan2",yuyan.ToString());
		PlayerPrefs.SetString("weiba2",weiba.ToString());
		PlayerPrefs.SetString("tangxia2",tangxia.ToString());

		PlayerPrefs.SetString("quest1",quest1.ToString());
		PlayerPrefs.SetString("quest22",quest2.ToString());

		PlayerPrefs.SetString("eggQuest",eggQuest.ToString());
		PlayerPrefs.SetString("JianshiQuest",JianshiQuest.ToString());
		PlayerPrefs.SetString("mainQuest",mainQuest.ToString());
		PlayerPrefs.SetString("seleccjing",seleccjing);
		PlayerPrefs.SetString("ishowboss",ishowboss.ToString());

		PlayerPrefs.SetString("keyvalue",keyvalue.ToString());

		// Passing string.Empty as key makes the stored value just the pairs.
		PlayerPrefs.SetString("kacaoboxs",SetIntArray(string.Empty,kacaoboxs));

		
		// Each slot becomes "id quality " and a null slot "-1 0 ", so 60 slots give 120 tokens in
		// slot order, the layout getmymItems reads. Example: item 12 of quality 3 followed by an
		// empty slot gives "12 3 -1 0 ".
		string itemsgoodTag = string.Empty;
		for (int i = 0; i < mItems.Count; ++i)
		{
            if (mItems[i] != null)
            {
				itemsgoodTag += mItems[i].baseItemID + " " + ((int)mItems[i].quality) + " ";
			}else{
				itemsgoodTag += "-1 " + "0 ";
			}
		}

        // Only an empty list yields an empty string; in that case the previous mItems4 value
        // stays.
        if (itemsgoodTag != string.Empty)
        {
			PlayerPrefs.SetString("mItems4",itemsgoodTag);
		}

	}

	/// <summary>
	/// Pads mItems with nulls up to 60, then loads token pairs 0–1 through 118–119 into slots 0 to
	/// 59, so it needs at least 120 tokens. A pair starting with -1 leaves its slot unchanged, so
	/// an item already there stays.
	/// </summary>
	public static void getmymItems(string temp){
		string[] tokens=temp.Split (' ');
		print(tokens.Length);

		while (mItems.Count < 60) mItems.Add(null);
		for (int i = 0; i < 119 ; i+=2)
		{
			if(int.Parse(tokens[i])!=-1){
				
				// Example: tokens 4 and 5 being "12" and "3" give slot 2 an item built from ID 12
				// with quality cast from 3.
				InvBaseItem baseItem=InvDatabase.FindByID(int.Parse(tokens[i]));

				InvGameItem item= new InvGameItem(int.Parse(tokens[i]),baseItem);
				item.quality=(InvGameItem.Quality)int.Parse(tokens[i+1]);
				mItems[i/2]=item;
			}
		}

	}



	/// <summary>
	/// Loads only bosslevelpass and leaves every other field untouched; a missing key keeps the
	/// current value.
	/// </summary>
	public static void formenu(){
		if (PlayerPrefs.HasKey("bosslevelpass"))
		{bosslevelpass=int.Parse(PlayerPrefs.GetString("bosslevelpass"));}
	}
    /// <summary>
    /// Each field is replaced only when its key exists, so on a first run the field initialisers
    /// stand. A stored value that fails to parse throws and stops loading every field after it.
    /// </summary>
    public static void loaddata(){
		if (PlayerPrefs.HasKey("tottalblock"))
		{tottalblock=int.Parse(PlayerPrefs.GetString("tottalblock"));}

		if (PlayerPrefs.HasKey("attackadd"))
		{attackadd=int.Parse(PlayerPrefs.GetString("attackadd"));}

		if (PlayerPrefs.HasKey("jihui"))
		{
			jihui=int.Parse(PlayerPrefs.GetString("jihui"));
			// A stored value above 99 is capped, so 105 loads as 99; the same applies to baojilv
			// below.
			if (jihui>99)jihui=99;
		}
		if (PlayerPrefs.HasKey("baojilv"))
		{
			baojilv=int.Parse(PlayerPrefs.GetString("baojilv"));
			if (baojilv>99)baojilv=99;
		}
		// bool.Parse accepts the "True" and "False" text that bool.ToString wrote.
		if (PlayerPrefs.HasKey("canfly"))
		{canfly=bool.Parse(PlayerPrefs.GetString("canfly"));}
		if (PlayerPrefs.HasKey("rpgflag"))
		{rpgflag=int.Parse(PlayerPrefs.GetString("rpgflag"));}
		if (PlayerPrefs.HasKey("score"))
		{score=int.Parse(PlayerPrefs.GetString("score"));}
		if (PlayerPrefs.HasKey("killnum"))
		{killnum=int.Parse(PlayerPrefs.GetString("killnum"));}
		if (PlayerPrefs.HasKey("lifemax"))
		{lifemax=int.Parse(PlayerPrefs.GetString("lifemax"));}
		if (PlayerPrefs.HasKey("bosslevelpass"))
		{bosslevelpass=int.Parse(PlayerPrefs.GetString("bosslevelpass"));}

		if (PlayerPrefs.HasKey("egg"))
		{egg=int.Parse(PlayerPrefs.GetString("egg"));}
		if (PlayerPrefs.HasKey("feixingQuest"))
		{feixingQuest=float.Parse(PlayerPrefs.GetString("feixingQuest"));}
		if (PlayerPrefs.HasKey("xunbaoQuest2"))
		{xunbaoQuest=int.Parse(PlayerPrefs.GetString("xunbaoQuest2"));}
		if (PlayerPrefs.HasKey("jiangshifen2"))
		{jiangshifen=int.Parse(PlayerPrefs.GetString("jiangshifen2"));}
		if (PlayerPrefs.HasKey("xiwb2"))
		{xiwb=int.Parse(PlayerPrefs.GetString("xiwb2"));}
		if (PlayerPrefs.HasKey("gutou2"))
		{gutou=int.Parse(PlayerPrefs.GetString("gutou2"));}
		if (PlayerPrefs.HasKey("zhang2"))
		{zhang=int.Parse(PlayerPrefs.GetString("zhang2"));}
		if (PlayerPrefs.HasKey("yuyan2"))
		{yuyan=int.Parse(PlayerPrefs.GetString("yuyan2"));}
		if (PlayerPrefs.HasKey("weiba2"))
		{weiba=int.Parse(PlayerPrefs.GetString("weiba2"));}
		if (PlayerPrefs.HasKey("tangxia2"))
		{tangxia=int.Parse(PlayerPrefs.GetString("tangxia2"));}

		if (PlayerPrefs.HasKey("quest1"))
		{quest1=int.Parse(PlayerPrefs.GetString("quest1"));}
		if (PlayerPrefs.HasKey("quest22"))
		{quest2=int.Parse(PlayerPrefs.GetString("quest22"));}

		if (PlayerPrefs.HasKey("eggQuest"))
		{eggQuest=int.Parse(PlayerPrefs.GetString("eggQuest"));}
		if (PlayerPrefs.HasKey("JianshiQuest"))
		{JianshiQuest=int.Parse(PlayerPrefs.GetString("JianshiQuest"));}
		if (PlayerPrefs.HasKey("mainQuest"))
		{mainQuest=int.Parse(PlayerPrefs.GetString("mainQuest"));}

    }

	/// <summary>
	/// Returns item progress only for mainQuest 3, 4 or 5, and an empty string otherwise. A zhang
	/// of 0 shows "0/1", exactly 1 shows the completed text, and other values show their raw count.
	/// </summary>
	public static string getmainquestItem(){
		string temp=string.Empty;
		if (mainQuest==3||mainQuest==5||mainQuest==4) {
			temp="任务物品名称 圣物: "+zhang+"/1";
			if (zhang==1) {
				temp="任务物品名称 圣物: "+"1/1(完成)";
			}
		}

		return temp;
	}

    /// <summary>
    /// Only eggQuest 1 has its own dialogue; every other value returns the all-done line.
    /// </summary>
    public static string duihuaQuest2info(){
    	string temp="异邦人你已经完成了我给你的全部任务，用你方块搭建你的王国吧！"+'@';
    	
    	if (eggQuest==1)
    	{temp="异邦人，你如果完成200个方块的搭建。回来找我，"+'\n'+"你会获得能力的提升"+'@';}

    	return temp;
	}

	/// <summary>
	/// JianshiQuest 1 to 6 each give their stage's request; 0, 7 and any other value give the
	/// completion line.
	/// </summary>
	public static string duihuaQuest3info(){
		string temp="哈哈，干的漂亮，你已经完成了我的全部任务，在这个世界更多的探索下去吧。"+'@';
		
    	if (JianshiQuest==1)
    	{temp="帮我打到20个僵尸粉。我可以改造你的武器，将让你的攻击加成增加10"+'@';}
    	if (JianshiQuest==2)
    	{temp="帮我打到20个蜥蜴尾巴。我可以改造你的武器，将让你的爆击能力增加10"+'@';}
    	if (JianshiQuest==3)
    	{temp="帮我打到20个骨头。我可以改造你的武器，将让你的爆击能力增加10"+'@';}
    	if (JianshiQuest==4)
    	{temp="帮我打到20个鱼眼。我可以改造你的武器，将让你的 爆击能力增加10"+'@';}
    	if (JianshiQuest==5)
    	{temp="帮我打到20个老鼠尾巴。我可以改造你的武器，将让你的吸血能力增加10"+'@';}
    	if (JianshiQuest==6)
    	{temp="帮我打到20个弹匣。我可以改造你的武器，将让你的吸血能力增加10"+'@';}
    	if (JianshiQuest==7)
    	{temp="哈哈，干的漂亮，你已经完成了我的全部任务，在这个世界更多的探索下去吧。"+'@';}

    	return temp;
	}

    /// <summary>
    /// eggQuest 1 gives the task and 5 the completion; every other value, including 2 to 4, gives
    /// the hint to find the robot.
    /// </summary>
    public static string getQuest2info(){
    	string temp="找到建筑机器人有个任务需要你做。";
    	if (eggQuest==1)
    	{temp="完成200个方块的搭建。任务奖励  你获得吸血率增加10。"+'@';}
    	if (eggQuest==5)
    	{temp="哈哈，干的漂亮，你已经完成了我的全部任务，在这个世界更多的探索下去吧。"+'@';}
    	return temp;
    }

    /// <summary>
    /// Stages 1 to 6 give their target and reward, 7 gives the finished word, and other values give
    /// the hint.
    /// </summary>
    public static string getQuest3info(){
    	string temp="找到供给机器人，"+'\n'+"有些物资需要你去完成。";
    	

    	if (JianshiQuest==1)
    	{temp="帮我打到20个僵尸粉。"+'\n'+"任务奖励  攻击加成增加10";}
    	if (JianshiQuest==2)
    	{temp="帮我打到20个蜥蜴尾巴。"+'\n'+"任务奖励  爆击能力增加10";}
    	if (JianshiQuest==3)
    	{temp="帮我打到20个骨头。"+'\n'+"任务奖励  爆击能力增加10";}
    	if (JianshiQuest==4)
    	{temp="帮我打到20个鱼眼。"+'\n'+"任务奖励  爆击能力增加10";}
    	if (JianshiQuest==5)
    	{temp="帮我打到20个老鼠尾巴。"+'\n'+"任务奖励  吸血能力增加10";}
    	if (JianshiQuest==6)
    	{temp="帮我打到20个弹匣。"+'\n'+"任务奖励  吸血能力增加10";}
    	if (JianshiQuest==7)
    	{temp="完成";}
    	return temp;
    }
	/// <summary>
	/// Shows the best height from feixingQuest; a quest1 of 2 switches to the completed wording.
	/// </summary>
	public static string getQuest4info(){
    	string temp="如果你的达到的高度达到1000米。将会有一个奖励。"+'\n'+"目前最高记录"+(feixingQuest.ToString())+"米";
    	if (quest1==2)
    	{temp="任务已经完成"+'\n'+"目前最高记录"+(feixingQuest.ToString())+"米";}
    	return temp;
    }

    /// <summary>
    /// Shows the treasure count from xunbaoQuest until quest2 becomes 2.
    /// </summary>
    public static string getQuest5info(){
    	string temp="在金字塔里，有神秘的宝物"+'\n'+"如果找到了5个以上的宝物，你将获得神秘的能力。"+'\n'+"已有宝物个数"+xunbaoQuest.ToString()+"个";
    	if (quest2==2)
    	{temp="任务已经完成";}
    	return temp;
    }

    /// <summary>
    /// The values are distinct, so at most one if matches; mainQuest 4 and values above 11 return
    /// an empty title.
    /// </summary>
    public static string getmainName(){
    	string temp=string.Empty;
    	if (mainQuest==0)
    	{temp="【剧情】 目标！消灭X星人！";}
    	if (mainQuest==1)
    	{temp="【剧情】 打败屠夫酋长";}
    	if (mainQuest==2)
    	{temp="【剧情】 磐石村";}
    	if (mainQuest==3)
    	{temp="【剧情】 带回圣物";}
    	if (mainQuest==5)
    	{temp="【剧情】 带回圣物 二";}
    	if (mainQuest==6)
    	{temp="【剧情】 消灭机器人v号";}
    	if (mainQuest==7)
    	{temp="【剧情】 消灭深渊领主";}
    	if (mainQuest==8)
    	{temp="【剧情】 消灭拉诺斯";}
    	if (mainQuest==9)
    	{temp="【剧情】 消灭阿佛洛";}
    	if (mainQuest==10)
    	{temp="【剧情】 消灭混沌之神";}
    	if (mainQuest==11)
    	{temp="【剧情】 圆满完成";}
    	
    	return temp;
    }

    /// <summary>
    /// Fixed dialogue that does not depend on any quest state.
    /// </summary>
    public static string duihuazhuzhangQuestinfo(){
		string temp=string.Empty;

    	temp="很多年以前，我只是一个X星球普通的牧师，因为得罪星球的神明而被放逐到这片大陆。"+'@';
		temp+="到这里后，我惊奇的发现这陌生的世界一切和我的世界那么想象。"+'@';
		temp+="你们人类破坏大自然、互相残杀。用不了多久就会自我毁灭"+'@';
        temp+="我所作的事就是帮人类恢复平衡而已。"+'@';
        temp+="你打败我，是的，接下来，你会成为新的神吗。。。。";
		return temp;
	}
	/// <summary>
	/// Some segments are joined without '@', so each of them runs into the text after it as one
	/// segment.
	/// </summary>
	public static string duihuaailiQuestinfo(){
		string temp=string.Empty;
    	temp="我是艾莉，另一个克隆人。"+'@';
		temp+="你所在磐石村只是一个克隆村。这个星球上存在好多这样的村子。"+'@';
		temp+="你也是克隆人，抵抗组织用人类基因生产克隆人，"+'@';
		temp+="对外星人的战争爆发好多年了！我厌恶了，并且逃避战争。在这塔顶生活很久了。"+'@';
        temp+="花儿的外表虽然很柔弱，但永远屹立在风雨当中从不退避，因为她知道风雨过后，阳光一定会来临。";
        temp+="风雨吹的越大，将来的日子就会越美好"+'@';
        temp+="好吧，你找到了我，我送你一个礼物，恢复你所有的生命。";
        temp+="并且提高你的生命上限100点。";
		return temp;
	}



    /// <summary>
    /// mainQuest 0 to 3, 5 to 12, 14 and 15 have dialogue; 4, 13 and other values return empty.
    /// </summary>
    public static string duihuamainQuestinfo(){
    	string temp=string.Empty;
    	if (mainQuest==0) {
			temp="哟，又有个菜鸟战士被派来吗？还挺帅的"+'@';
            temp+="这位小鲜肉，这里是磐石村，只有机器人没有男人的无聊地方。我是指挥官爱丽丝。"+'@';
            temp+="给你个很难的任务：打败关卡一的BOSS屠夫酋长。";
		}
		if (mainQuest==1){
			temp="菜鸟，去打败关卡一的屠夫酋长。"+'\n'+"按ESC选择关卡。或者进入村子里的传送门，地图上的红点就是传送门"+'@';
		}
		if (mainQuest==2){
			temp="不错啊。年轻人。这次上面派了靠谱的人来"+'@'+
            "给你个新任务：消灭关卡二的绿皮僵尸王，并且带回他们的圣物。"+'@'+
            "关卡二就没这么简单了，情报分析：你可以沿着水路向上走。"+'@';
		}
		if (mainQuest==3){
			temp="不错啊。年轻人。这次上面派了靠谱的人来"+'@'+
            "给你个新任务：消灭关卡二的绿皮僵尸王，并且带回他们的圣物。"+'@'+
            "关卡二就没这么简单了。情报分析：你可以沿着水路向上走。"+'@';
		}
		if (mainQuest==5){
			temp="哇，是圣物，是控制怪物的宝物！"+'@'+
            "但是它坏了，需要取得几个碎片零件。"+'@'+
            "英雄哥，去下一个关卡消灭机器人V号，得到碎片1";
		}
		if (mainQuest==6){
			temp="偶像，再去消灭关卡三的机器人V号，得到碎片1。"+'@';
		}
		if (mainQuest==7){
			temp="亲，再去消灭关卡四的深渊领主，得到碎片2。"+'@';
		}
		if (mainQuest==8){
			temp="宝贝，去消灭关卡五的拉诺斯，得到碎片3。"+'@';
		}
		if (mainQuest==9){
			temp="英雄宝宝亲，快去消灭关卡六的阿佛洛，得到碎片4。"+'@';
		}
		if (mainQuest==10){
			temp="真厉害，消灭关卡七的混沌之神!!"+'@'+"我们就可以完成上面指定的该死任务，回家去。";
		}
		if (mainQuest==11){
			temp="自从上次爆发战争以来，第一次完成消灭了敌人。"+'@'+"我们应该可以回家了！对吧。"+'@';
		}
		if (mainQuest==12){
			temp="人们之所以能怀抱希望， 是因为他们看不见死亡。"+'@';
		}
		if (mainQuest==14){
			temp="不相信自己的人，连努力的价值都没有。勇士啊"+'@';
		}
		if (mainQuest==15){
			temp="已经完成了主神的任务。恭喜"+'@';
		}

    	return temp;
    }

    /// <summary>
    /// Covers 0 to 3 and 5 to 11; other values give an empty objective.
    /// </summary>
    public static string getmainQuestinfo(){
    	string temp=string.Empty;
		if (mainQuest==0){
			temp="与爱丽丝对话。";
		}
		if (mainQuest==1){
			temp="打败关卡一的BOSS屠夫酋长。进入传送门选择关卡，"+'\n'+"或者按ESC进入关卡选择。";
		}
		if (mainQuest==2){
			temp="回到磐石村，与爱丽丝对话。";
		}
		if (mainQuest==3){
			temp="消灭关卡二绿皮僵尸王，得到怪物的圣物。";
		}
		if (mainQuest==5){
			temp="将夺回圣物，给爱丽丝（与爱丽丝对话）。";
		}
		if (mainQuest==6){
			temp="消灭关卡三机器人v号，得到碎片1。";
		}
		if (mainQuest==7){
			temp="消灭关卡四深渊领主，得到碎片2。";
		}
		if (mainQuest==8){
			temp="消灭关卡五拉诺斯，得到碎片3。";
		}
		if (mainQuest==9){
			temp="消灭关卡六阿佛洛，得到碎片4。";
		}
		if (mainQuest==10){
			temp="去关卡七消灭混沌之神。";
		}
		if (mainQuest==11){
			temp="你已经完成了主神的任务。恭喜！";
		}
		
		
    	return temp;
    }

    /// <summary>
    /// For JianshiQuest 1 to 6, shows the matching counter against 20 and the finished text once it
    /// reaches 20. For example, jiangshifen 7 gives "7/20" and 25 gives "20/20(完成)". Other stages
    /// return empty.
    /// </summary>
    public static string getzx3questItem(){
    	string temp=string.Empty;
    	if (JianshiQuest==1)
    	{
			temp="任务物品名称 僵尸粉: "+jiangshifen+"/20";
			if (jiangshifen>=20) {
				temp="任务物品名称 僵尸粉: "+"20/20(完成)";
			}
		}
    	if (JianshiQuest==2)
    	{
			temp="任务物品名称 蜥蜴尾巴: "+xiwb+"/20";
			if (xiwb>=20) {
				temp="任务物品名称 蜥蜴尾巴: "+"20/20(完成)";
			}
		}
    	if (JianshiQuest==3)
    	{
			temp="任务物品名称 骨头: "+gutou+"/20";
			if (gutou>=20) {
				temp="任务物品名称 骨头: "+"20/20(完成)";
			}
		}
    	if (JianshiQuest==4)
    	{
			temp="任务物品名称 鱼眼: "+yuyan+"/20";
			if (yuyan>=20) {
				temp="任务物品名称 鱼眼: "+"20/20(完成)";
			}
		}
    	if (JianshiQuest==5)
    	{
			temp="任务物品名称 老鼠尾巴: "+weiba+"/20";
			if (weiba>=20) {
				temp="任务物品名称 老鼠尾巴: "+"20/20(完成)";
			}
		}
    	if (JianshiQuest==6)
    	{
			temp="任务物品名称 弹匣: "+tangxia+"/20";
			if (tangxia>=20) {
				temp="任务物品名称 弹匣: "+"20/20(完成)";
			}
		}
    	
    	return temp;
    }

    /// <summary>
    /// Targets are 200, 100, 200 and 1000 for eggQuest 1 to 4, and each text starts with a newline.
    /// Example: eggQuest 2 with egg 150 meets 100 and shows the finished text.
    /// </summary>
    public static string getzx2questItem(){
    	string temp=string.Empty;
    	
    	if (eggQuest==1)
    	{temp="\n任务目标 方块: "+egg+"/200";
			if (egg>=200) {
				temp="\n任务目标称 方块: "+"200/200(完成)";
			}
		}
    	if (eggQuest==2)
    	{temp="\n任务目标 方块: "+egg+"/100";
			if (egg>=100) {
				temp="\n任务目标称 方块: "+"100/100(完成)";
			}
		}
    	if (eggQuest==3)
    	{temp="\n任务目标 方块: "+egg+"/200";
			if (egg>=200) {
				temp="\n任务目标称 方块: "+"200/200(完成)";
			}
		}
    	if (eggQuest==4)
    	{temp="\n任务目标 方块: "+egg+"/1000";
			if (egg>=1000) {
				temp="\n任务目标称 方块: "+"1000/1000(完成)";
			}
		}
    	return temp;
    }

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so tip is 0 to 11 and each of the
    /// twelve texts is equally likely; adding a tip means raising 12.
    /// </summary>
    public static string RandomTip(){
    	string temp=string.Empty;
    	int tip=Random.Range(0,12);
    	if (tip == 0) {temp="WASD控制自由移动，按下Shift键跑步";}
		
		if (tip == 1) {temp="法术都是消耗性道具，只能使用一次";}

		if (tip == 2) {temp="数字键1-9切换装备栏";}
		if (tip == 3) {temp="鼠标左键射击（销毁），右键开镜（释放道具，NPC对话）";}
		if (tip == 4) {temp="如果卡住了，可以点ESC 点击选择关卡菜单，重新开始本关游戏。";}
		if (tip == 5) {temp="道具都有详细说明，背包里面鼠标移动到图标上就会显示使用方法";}
		if (tip == 6) {temp="按ESC键打开背包，还可以点击其他菜单查看其他信息";}
		if (tip == 7) {temp="进入传送门，可以进入关卡选择页面";}
		if (tip == 8) {temp="在变身状态时，不能切换装备，再次点击鼠标右键恢复人形态";}
		if (tip == 9) {temp="ctrl键蹲下，在一些低矮地形很有用的！";}
		if (tip == 10) {temp="带有前缀的敌人有特殊能力，比如“旋涡”可以把你拉到怪物身边";}
		if (tip == 11) {temp="带有前缀的敌人有特殊能力，比如“传送”怪物可以瞬间到你旁边攻击你";}
    	return temp;		
    }

    /// <summary>
    /// pweapon values 1 to 9 have names; any other value returns an empty string.
    /// </summary>
    public static string getweanname(){
    	string temp=string.Empty;
		if (pweapon == 1) {temp="长刀";}
		
		if (pweapon == 2) {temp="冲锋枪";}
		
		if (pweapon == 3) {temp="加特林";}
		
		if (pweapon == 4) {temp="短机关枪";}
		
		if (pweapon == 5) {temp="AK47";}
		
		if (pweapon == 6) {temp="杰帕德狙击枪";}
		
		if (pweapon == 7) {temp="AMP狙击";}
		
		if (pweapon == 8) {temp="M14步枪";}
		
		if (pweapon == 9) {temp="狂暴生化人";}

		return temp;
    }


    /// <summary>
    /// Levels 1 to 6 are numbered waves and 7 is the endless wave; other values return empty.
    /// </summary>
    public static string getlevelstring(){
    	string temp=string.Empty;
		if (level == 1) {temp="第一波";}
		if (level == 2) {temp="第二波";}
		if (level == 3) {temp="第三波";}
		if (level == 4) {temp="第四波";}
		if (level == 5) {temp="第五波";}
		if (level == 6) {temp="第六波";}
		if (level == 7) {temp="无尽的敌人";}
		return temp;
    }
    /// <summary>
    /// Advances the JianshiQuest stage whose counter has reached 20. It resets that counter, adds
    /// 10 to attackadd, baojilv or jihui, sets the popup text and saves. The movewindows guard is
    /// checked only on entry, so stages can chain: with JianshiQuest 1, jiangshifen 20 and xiwb 20,
    /// one call reaches stage 3 and the second message replaces the first.
    /// </summary>
    public static void checkzhixian2status(){
    	if (movewindows)
    	{return;}

    	if (JianshiQuest==1&&jiangshifen>=20)
    	{
    		JianshiQuest=2;
			jiangshifen=0;
			attackadd += 10;

    		movewindows=true;
			movewords="你的攻击加成增加10。僵尸行动任务更新。";
			// Saving at once puts the new stage and bonus in PlayerPrefs immediately.
			Gamemanage.savedata();
    	}

    	// Stages are checked in ascending order, so a stage set just above is tested again in the
    	// same call.
    	if (JianshiQuest==2&&xiwb>=20)
    	{
    		JianshiQuest=3;
			xiwb=0;
			baojilv += 10;

    		movewindows=true;
			movewords="你的暴击率增加10。僵尸行动任务更新。";
			Gamemanage.savedata();
    	}
    	if (JianshiQuest==3&&gutou>=20)
    	{
    		JianshiQuest=4;
			gutou=0;
			baojilv += 10;

    		movewindows=true;
			movewords="你的暴击率增加10。僵尸行动任务更新。";
			Gamemanage.savedata();
    	}
    	if (JianshiQuest==4&&yuyan>=20)
    	{
    		JianshiQuest=5;
			yuyan=0;
			baojilv += 10;

    		movewindows=true;
			movewords="你的暴击率增加10。僵尸行动任务更新。";
			Gamemanage.savedata();
    	}
    	if (JianshiQuest==5&&weiba>=20)
    	{
    		JianshiQuest=6;
			weiba=0;
			jihui += 10;

    		movewindows=true;
			movewords="你的吸血率增加10。僵尸行动任务更新。";
			Gamemanage.savedata();
    	}
    	if (JianshiQuest==6&&tangxia>=20)
    	{
    		JianshiQuest=7;
			tangxia=0;
			jihui += 10;

    		movewindows=true;
			movewords="你的吸血率增加10。僵尸行动任务完成。";
			Gamemanage.savedata();
    	}

    }
    /// <summary>
    /// There is no movewindows guard here, so this can replace a pending message. Moving quest2
    /// from 1 to 2 makes the reward one-time.
    /// </summary>
    public static void checkxunbao(){
    	if (xunbaoQuest>=5&&quest2==1)
    	{
    		quest2=2;

			attackadd += 10;

    		movewindows=true;
			movewords="你获得攻击加成增加10。寻宝任务完成。";
			Gamemanage.savedata();
    	}
    }

    /// <summary>
    /// Same one-time pattern keyed on quest1, adding 10 to jihui once feixingQuest reaches 1000.
    /// </summary>
    public static void checkfeixing(){
    	if (feixingQuest>=1000&&quest1==1)
    	{

				quest1=2;

				jihui += 10;

				movewindows=true;
				movewords="你获得吸血率增加10。飞行任务完成。";
				Gamemanage.savedata();
		}

    }

    /// <summary>
    /// Does nothing while movewindows is set; otherwise rewards eggQuest 1 once egg reaches 200.
    /// </summary>
    public static void checkblockstatus(){
    	if (movewindows)
    	{return;}

    	if (eggQuest==1&&egg>=200)
    	{
				// 5 marks the quest done; getQuest2info shows its completion text.
				eggQuest=5;

				jihui += 10;

    			movewindows=true;
    			movewords="你获得吸血率增加10。建筑大师任完成。";
    			Gamemanage.savedata();
    	}
    }
}
