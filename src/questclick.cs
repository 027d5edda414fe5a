/*
 * Button handlers for in-game panels. Most hide the panel object g and set Time.timeScale back to
 * 1. Scene changes write the destination into Gamemanage.CurLoadScene, often with
 * Gamemanage.bosslevel, and then load the scene named loading. levelin gates stages on
 * Gamemanage.bosslevelpass and reports blocked or missing choices through levelselescclass on the
 * same object.
 */
using UnityEngine;

public class questclick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void clickforquest(){
		print("quitforquest");
	}
	public void questaccept(GameObject g){
		// nextpage runs first; the panel closes only once accepttxt.temp is true afterwards, and
		// pagenum returns to 0 so the next opening starts at the first page.
		g.GetComponent<accepttxt>().nextpage();
		if(g.GetComponent<accepttxt>().temp==true){
			g.SetActive(false);
			print("questaccept");
			Time.timeScale = 1;
			g.GetComponent<accepttxt>().temp=false;
			g.GetComponent<accepttxt>().pagenum=0;
			if(Gamemanage.rpgname=="异族族长")
			{
				
			}
			if(Gamemanage.rpgname=="艾莉")
			{
				Gamemanage.seeaili=true;
			}
		}
	}
	public void gotohell(GameObject g){
		g.SetActive(false);
		print("gotohell");
		Time.timeScale = 1;
		Gamemanage.CurLoadScene="Bossfight";
		Gamemanage.bosslevel=8;
	    Application.LoadLevel("loading");
	}
	public void winsin(GameObject g){
		g.SetActive(false);
		print("winsin");
		Time.timeScale = 1;
		// Only moshi values 1 and 2 change scene; any other value just closes the panel.
		if(Gamemanage.moshi==2){
			Application.LoadLevel("Menu");
		}
		if(Gamemanage.moshi==1){
			Gamemanage.CurLoadScene="1shootgame01";
	        Application.LoadLevel("loading");
		}
	}
	public void questcancel(GameObject g){
		g.SetActive(false);
		print("questcancel");
		Time.timeScale = 1;
	}
	public void levelin(GameObject g){
		// Item n for n from 1 to 7 needs bosslevelpass of at least n+1 and sets bosslevel to n+1,
		// so bosslevelpass 3 opens Items 0 to 2. Item 0 is always open, and an empty selection
		// only shows a tip.
		if(Gamemanage.selectitem==string.Empty){
			g.GetComponent<levelselescclass>().settip();
		}else{
		if(Gamemanage.selectitem=="Item 0"){
			Gamemanage.CurLoadScene="firstLel06";
			Gamemanage.bosslevel=1;
	        // Application.LoadLevel doesn't load immediately, so the lines after it still run.
	        Application.LoadLevel("loading");
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			g.GetComponent<levelselescclass>().GameTip.text=string.Empty;
		}
		if(Gamemanage.selectitem=="Item 1"){
			// For a locked stage the panel stays open and settip2 shows a tip.
			if(Gamemanage.bosslevelpass>=2){
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			Gamemanage.CurLoadScene="cityLel06";
			Gamemanage.bosslevel=2;
	        Application.LoadLevel("loading");
			}else{
				g.GetComponent<levelselescclass>().settip2();
			}
		}
		if(Gamemanage.selectitem=="Item 2"){
			if(Gamemanage.bosslevelpass>=3){
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			Gamemanage.CurLoadScene="chengbaoqiaoLel06";
			Gamemanage.bosslevel=3;
	        Application.LoadLevel("loading");
			}else{
				g.GetComponent<levelselescclass>().settip2();
			}
		}
		if(Gamemanage.selectitem=="Item 3"){
			if((Gamemanage.bosslevelpass>=4)){
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			Gamemanage.CurLoadScene="jinzitaLel06";
			Gamemanage.bosslevel=4;
	        Application.LoadLevel("loading");
			}else{
				g.GetComponent<levelselescclass>().settip2();
			}
		}
		if(Gamemanage.selectitem=="Item 4"){
			if((Gamemanage.bosslevelpass>=5)){
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			Gamemanage.CurLoadScene="CaveLel06";
			Gamemanage.bosslevel=5;
	        Application.LoadLevel("loading");
			}else{
				g.GetComponent<levelselescclass>().settip2();
			}
		}
		if(Gamemanage.selectitem=="Item 5"){
			if((Gamemanage.bosslevelpass>=6)){
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			Gamemanage.CurLoadScene="boatLel06";
			Gamemanage.bosslevel=6;
	        Application.LoadLevel("loading");
			}else{
				g.GetComponent<levelselescclass>().settip2();
			}
		}
		if(Gamemanage.selectitem=="Item 6"){
			if((Gamemanage.bosslevelpass>=7)){
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			Gamemanage.CurLoadScene="myhouseLel06";
			Gamemanage.bosslevel=7;
	        Application.LoadLevel("loading");
			}else{
				g.GetComponent<levelselescclass>().settip2();
			}
		}
		if(Gamemanage.selectitem=="Item 7"){
			if((Gamemanage.bosslevelpass>=8)){
			g.SetActive(false);
			print("levelin");
			Time.timeScale = 1;
			Gamemanage.CurLoadScene="cunziLel06";
			Gamemanage.bosslevel=8;
	        Application.LoadLevel("loading");
			}else{
				g.GetComponent<levelselescclass>().settip2();
			}
		}
		}
	}
	public void levelout(GameObject g){
		g.SetActive(false);
		print("levelout");
		// moshi is set to 1 only when closing from the Menu scene.
		if(Application.loadedLevelName=="Menu"){
			Gamemanage.moshi=1;
		}
		Time.timeScale = 1;
	}
	public void esccancel(GameObject g){
		g.SetActive(false);
		print("esccancel");
		Time.timeScale = 1;
	}
	public void esccunzi(GameObject g){
		g.SetActive(false);
		print("esccunzi");
		Time.timeScale = 1;
		// When already in cunziLel06 the player respawns in place instead of reloading the scene.
		if(Application.loadedLevelName=="cunziLel06"){
			Gamemanage.myplayer.goSpawn();
		}else{
			Gamemanage.CurLoadScene="cunziLel06";
	        Application.LoadLevel("loading");
		}
	}
	/// <summary>
	/// This and esclevelselect leave Time.timeScale unchanged and only raise a Gamemanage flag
	/// after hiding the panel.
	/// </summary>
	public void escquestwindows(GameObject g){
		g.SetActive(false);
		print("escquestwindows");
		Gamemanage.questwindows=true;
	}
	public void esclevelselect(GameObject g){
		g.SetActive(false);
		print("esclevelselect");
		Gamemanage.levelwindows=true;
	}
	public void escbackmenu(GameObject g){
		// Loads Menu directly without hiding g or resetting Time.timeScale.
		Application.LoadLevel("Menu");
	}
	public void escback(GameObject g){
		g.SetActive(false);
		print("escback");
		Time.timeScale = 1;
		Gamemanage.myplayer.goSpawn();
	}
}
