/*
 * Drives enemy spawning, a shared clock and kill milestones through static state on Gamemanage.
 * Each frame Update advances Gamemanage.CoolTimes by 10 per 15 unpaused frames and wraps it at
 * 86400. In the scenes 1shootgame01 and 1shootgame02 the clock value toggles sunxixi and the
 * skybox, and outside the 21600 to 66400 range addEnemy2 is called at intervals. In other scenes
 * each queued Gamemanage.bossnum is spent on one createFoe call, which picks prefabs and counts by
 * Gamemanage.level with random rolls around playerObj. checkpass runs after either path and turns
 * even Gamemanage.enemykill values into one FPSPlayer call each.
 */
using System;
using System.Collections;
using UnityEngine;

public class myMain : MonoBehaviour
{
	public Material sky01;
	public Material sky02;
	public Material sky03;
	public Material sky04;
	public Material sky05;
	
	/// <summary>
	/// Regular enemy prefabs that createFoe picks among by level; addEnemy2 reaches them through
	/// enemyPrefabs.
	/// </summary>
	public GameObject TempBasketBall;
	public GameObject TempBasketBall2;
	public GameObject TempBasketBall3;
	public GameObject TempBasketBall4;
	public GameObject TempBasketBall5;
	public GameObject TempBasketBall6;
	
	/// <summary>
	/// Prefabs createFoe spawns on separate 1-in-10 rolls, 25 units above the player and up to 120
	/// units away on x and z; these spawns never raise enemyNum.
	/// </summary>
	public GameObject jingyingTempBasket1;
	public GameObject jingyingTempBasket2;
	public GameObject jingyingTempBasket3;
	public GameObject jingyingTempBasket4;
	
	/// <summary>
	/// These are never instantiated; only their positions serve as spawn anchors for addEnemy2.
	/// </summary>
	public GameObject boss1;
	public GameObject boss2;
	public GameObject boss3;
	public GameObject boss4;
	
	/// <summary>
	/// Holds only the most recently spawned instance; each Instantiate overwrites it.
	/// </summary>
	private GameObject enemy;
	/// <summary>
	/// timer counts unpaused frames toward the next clock step; enemyNum counts regular enemies
	/// spawned by createFoe over this component's life and caps the batches at levels 1 to 6.
	/// </summary>
	private int timer=0,enemyNum;
	/// <summary>
	/// maxTimer is the number of unpaused frames per clock step, so CoolTimes gains 10 every 15
	/// frames; chuguaitimer counts frames spent outside the clock range in addEnemy between
	/// addEnemy2 calls.
	/// </summary>
	private int daytimer=1,maxTimer=15,chuguaitimer;
	/// <summary>
	/// createFoe takes spawn positions from this object's transform, and checkpass expects an
	/// FPSPlayer component on it.
	/// </summary>
	public GameObject playerObj;
	/// <summary>
	/// In the shooting scenes this is active only while CoolTimes is between 21600 and 66400
	/// inclusive, toggled together with the skybox.
	/// </summary>
	public GameObject sunxixi;
	/// <summary>
	/// enemyPrefabs holds the ten spawnable enemy prefabs and bossAnchors the four boss objects used
	/// as spawn anchors; both are filled in Start, so they are empty before it runs.
	/// </summary>
	private ArrayList enemyPrefabs = new ArrayList();
	private ArrayList bossAnchors = new ArrayList();
	/// <summary>
	/// Counts addEnemy2 spawns over this component's life; spawning stops once it reaches
	/// Gamemanage.bosslevelpass.
	/// </summary>
	private int num;
	
	/// <summary>
	/// Start runs before the first Update, so both lists are filled before addEnemy2 can index
	/// them; list order doesn't matter because picks are uniform.
	/// </summary>
	void Start ()
	{
		// addEnemy2 picks any entry of either list.
		enemyPrefabs.Add(TempBasketBall);
		enemyPrefabs.Add(TempBasketBall2);
		enemyPrefabs.Add(TempBasketBall3);
		enemyPrefabs.Add(TempBasketBall4);
		enemyPrefabs.Add(TempBasketBall5);
		enemyPrefabs.Add(TempBasketBall6);
		enemyPrefabs.Add(jingyingTempBasket1);
		enemyPrefabs.Add(jingyingTempBasket2);
		enemyPrefabs.Add(jingyingTempBasket3);
		enemyPrefabs.Add(jingyingTempBasket4);
		
		bossAnchors.Add(boss1);
		bossAnchors.Add(boss2);
		bossAnchors.Add(boss3);
		bossAnchors.Add(boss4);
	}

	/// <summary>
	/// Spawns at most one random prefab per call, and only while num is below
	/// Gamemanage.bosslevelpass; with bosslevelpass 3 the fourth and later calls do nothing. The x,
	/// y and z are each read from an anchor picked at random, x and z offset by up to 20 units and
	/// y raised by 10.
	/// </summary>
	void addEnemy2(){
		if(num<Gamemanage.bosslevelpass){
			enemy = Instantiate((GameObject)enemyPrefabs[UnityEngine.Random.Range(0,enemyPrefabs.Count)], new Vector3((bossAnchors[UnityEngine.Random.Range(0,bossAnchors.Count)] as GameObject).transform.position.x+UnityEngine.Random.Range(-20f,20f), 
            (bossAnchors[UnityEngine.Random.Range(0,bossAnchors.Count)] as GameObject).transform.position.y + 10, (bossAnchors[UnityEngine.Random.Range(0,bossAnchors.Count)] as GameObject).transform.position.z+UnityEngine.Random.Range(-20f,20f)), Quaternion.identity) as GameObject;
			num++;
		}
	}
	
	/// <summary>
	/// The loaded scene name picks between the shooting-scene loop and the clock with queued
	/// spawns; checkpass runs after either, even while paused.
	/// </summary>
	void Update () {
		if(Application.loadedLevelName=="1shootgame01"||Application.loadedLevelName=="1shootgame02"){
			addEnemy();
		}else{
			dayandnight();
		}
		checkpass();
	}

	/// <summary>
	/// Fog is switched on only in the scene named Lel05; elsewhere RenderSettings.fog is left as it
	/// is.
	/// </summary>
	void OnEnable(){
		if(Application.loadedLevelName=="Lel05"){
			RenderSettings.fog=true;
		}
	}
	
	/// <summary>
	/// Advances the shared clock and spends one queued Gamemanage.bossnum per unpaused frame on a
	/// createFoe call, so a bossnum of 3 yields three calls over three frames.
	/// </summary>
	void dayandnight(){
		// A zero timeScale skips the whole frame, so the clock stops and queued spawns wait until
		// time resumes.
		if(Time.timeScale==0){
			return;
		}
		timer++;
		// timer climbs 1 to 15; on the 15th unpaused frame CoolTimes gains 10 and timer resets, so
		// 900 frames add 600.
		if(timer>=maxTimer){
			Gamemanage.CoolTimes+=10;
			timer=0;
		}
		// The wrap goes to 1 rather than 0, and because it follows the increment, 86390 plus 10
		// becomes 1 in the same frame.
		if(Gamemanage.CoolTimes>=86400){
			Gamemanage.CoolTimes=1;
		}
		if(Gamemanage.bossnum>0){
			Gamemanage.bossnum--;
			createFoe();
		}
	}
	
	/// <summary>
	/// Steps the clock like dayandnight, then checks its range: inside 21600 to 66400 sunxixi is
	/// shown with sky05, outside it is hidden with sky01 and addEnemy2 is called at intervals, so
	/// spawning only happens outside the range.
	/// </summary>
	void addEnemy(){
		if(Time.timeScale==0){
			return;
		}
		timer++;
		if(timer>=maxTimer){
			Gamemanage.CoolTimes+=10;
			timer=0;
		}
		if(Gamemanage.CoolTimes>=21600&&Gamemanage.CoolTimes<=66400){
			// The activeSelf checks make the skybox swap once per crossing instead of every frame.
			if(!sunxixi.activeSelf){
				sunxixi.SetActive(true);
				RenderSettings.skybox = sky05;
			}
		}else{
			if(sunxixi.activeSelf){
				sunxixi.SetActive(false);
				RenderSettings.skybox = sky01;
			}
			// chuguaitimer rises by 1 per outside frame up to 341; the next outside frame resets
			// it and calls addEnemy2, giving one call per 342 such frames. Inside the range the
			// count holds rather than resets.
			if(chuguaitimer>340){
				chuguaitimer=0;
			   addEnemy2();
			}else{
				chuguaitimer++;
			}
		}
		// This wrap check follows the range test, so on a frame where CoolTimes reaches 86400 the
		// outside branch runs once with that value before it becomes 1.
		if(Gamemanage.CoolTimes>=86400){
			Gamemanage.CoolTimes=1;
		}
	}
	
	/// <summary>
	/// Spawns a level-dependent batch around playerObj. Above level 6 there is no cap and regular
	/// enemies appear at the player's own x and z; at levels 1 to 6 the batch is skipped once
	/// enemyNum reaches level*20, e.g. 60 at level 3, and each enemy lands up to 120 units away on
	/// x and z. At level 0 or below the cap is 0 or less, so nothing spawns.
	/// </summary>
	void createFoe(){
		FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
		if(Gamemanage.level>6){
			// Range(0,5) yields 0 to 4, so >2 hits on 3 or 4: TempBasketBall with chance 2/5,
			// otherwise TempBasketBall2, so one of the two always spawns.
			if (UnityEngine.Random.Range(0,5)>2)
				{
		            // This branch places regular enemies at the player's x and z with a fixed height
		            // of 8.67.
		            enemy = Instantiate(TempBasketBall,
		                new Vector3(player.transform.position.x,
		                8.67f,
		                player.transform.position.z), Quaternion.identity) as GameObject;
					enemyNum++;
					}else{
						enemy = Instantiate(TempBasketBall2,
		                new Vector3(player.transform.position.x,
		                8.67f,
		                player.transform.position.z), Quaternion.identity) as GameObject;
					enemyNum++;
					}
					// The following rolls are independent: TempBasketBall3 and TempBasketBall4
					// each have a 2/5 chance, TempBasketBall5 and TempBasketBall6 1/5 each.
					if(UnityEngine.Random.Range(0,5)>2){
						enemy = Instantiate(TempBasketBall3,
		                new Vector3(player.transform.position.x,
		                8.67f,
		                player.transform.position.z), Quaternion.identity) as GameObject;
					enemyNum++;
					}
					if(UnityEngine.Random.Range(0,5)<2){
						enemy = Instantiate(TempBasketBall4,
		                new Vector3(player.transform.position.x,
		                8.67f,
		                player.transform.position.z), Quaternion.identity) as GameObject;
					enemyNum++;
					}
					if(UnityEngine.Random.Range(0,10)<2){
						enemy = Instantiate(TempBasketBall5,
		                new Vector3(player.transform.position.x,
		                8.67f,
		                player.transform.position.z), Quaternion.identity) as GameObject;
					enemyNum++;
					}
					if(UnityEngine.Random.Range(0,10)<2){
						enemy = Instantiate(TempBasketBall6,
		                new Vector3(player.transform.position.x,
		                8.67f,
		                player.transform.position.z), Quaternion.identity) as GameObject;
					enemyNum++;
					}
					// Three separate 1-in-10 rolls for the three elites, so one call can spawn
					// none, some or all of them.
					if(UnityEngine.Random.Range(0,10)==4){
						enemy = Instantiate(jingyingTempBasket1,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
					if(UnityEngine.Random.Range(0,10)==5){
						enemy = Instantiate(jingyingTempBasket2,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
					if(UnityEngine.Random.Range(0,10)==6){
						enemy = Instantiate(jingyingTempBasket3,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
		}else{
			// The cap is checked once before the batch, so a batch can push enemyNum past
			// level*20; at level 4 with 79 spawned, up to three more can appear.
			if(enemyNum<Gamemanage.level*20){
			// Level 1 always spawns exactly one TempBasketBall per call, 10 units above the
			// player.
			if(Gamemanage.level==1){
				enemy = Instantiate(TempBasketBall,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(Gamemanage.level==2){
			    // Level 2 always spawns one of the two, TempBasketBall on 3 or 4 (2/5) and
			    // TempBasketBall2 otherwise, plus jingyingTempBasket1 on a 1-in-10 roll.
			    if(UnityEngine.Random.Range(0,5)>2){
				enemy = Instantiate(TempBasketBall,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}else{
					enemy = Instantiate(TempBasketBall2,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,10)==5){
						enemy = Instantiate(jingyingTempBasket1,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
				}
					if(Gamemanage.level==3){
				// From level 3 the rolls are independent, so a call may spawn no regular enemy at
				// all; here TempBasketBall2 is placed 15 units up instead of 10.
				if(UnityEngine.Random.Range(0,5)>2){
				enemy = Instantiate(TempBasketBall,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,5)<2){
					enemy = Instantiate(TempBasketBall2,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+15,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,10)==5){
						enemy = Instantiate(jingyingTempBasket2,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
				}
					if(Gamemanage.level==4){
					if(UnityEngine.Random.Range(0,5)>2){
				enemy = Instantiate(TempBasketBall,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,5)<2){
					enemy = Instantiate(TempBasketBall2,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,10)<2){
					enemy = Instantiate(TempBasketBall3,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,10)==5){
						enemy = Instantiate(jingyingTempBasket3,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
				}
				if(Gamemanage.level==5){
				if(UnityEngine.Random.Range(0,5)>2){
				enemy = Instantiate(TempBasketBall3,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,5)<2){
					enemy = Instantiate(TempBasketBall4,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,10)<2){
					enemy = Instantiate(TempBasketBall5,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,10)==5){
						enemy = Instantiate(jingyingTempBasket4,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
				}
				if(Gamemanage.level==6){
					if(UnityEngine.Random.Range(0,5)>2){
				enemy = Instantiate(TempBasketBall2,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,5)<2){
					enemy = Instantiate(TempBasketBall3,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				// Range(0,20)<2 gives a 1-in-10 chance, half the 1/5 of the Range(0,10)<2 rolls
				// used at other levels.
				if(UnityEngine.Random.Range(0,20)<2){
					enemy = Instantiate(TempBasketBall4,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				if(UnityEngine.Random.Range(0,20)<2){
					enemy = Instantiate(TempBasketBall6,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+10,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					enemyNum++;
				}
				// Level 6 rolls for two elites on separate draws, 5 for jingyingTempBasket4 and 6
				// for jingyingTempBasket3.
				if(UnityEngine.Random.Range(0,10)==5){
						enemy = Instantiate(jingyingTempBasket4,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
					if(UnityEngine.Random.Range(0,10)==6){
						enemy = Instantiate(jingyingTempBasket3,
		                new Vector3(playerObj.transform.position.x+UnityEngine.Random.Range(-120f,120f),
		                playerObj.transform.position.y+25,
		                playerObj.transform.position.z+UnityEngine.Random.Range(-120f,120f)), Quaternion.identity) as GameObject;
					}
				}
		}
		}
	}
	
	/// <summary>
	/// Below level 7, maps each even Gamemanage.enemykill value from 2 to 14 to one FPSPlayer call,
	/// then bumps it to the next odd value so the call doesn't repeat next frame.
	/// </summary>
	void checkpass(){
		if(Gamemanage.level<7){
			// Each branch leaves an odd value that none of the later checks match, so at most one
			// call fires per frame.
			if(Gamemanage.enemykill==2){
				FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
				player.passlev();
				Gamemanage.enemykill=3;
			}
			if(Gamemanage.enemykill==4){
				FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
				player.killthree();
				Gamemanage.enemykill=5;
			}
			if(Gamemanage.enemykill==6){
				FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
				player.killfour();
				Gamemanage.enemykill=7;
			}
			if(Gamemanage.enemykill==8){
				FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
				player.killfive();
				Gamemanage.enemykill=9;
			}
			if(Gamemanage.enemykill==10){
				FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
				player.killsiven();
				Gamemanage.enemykill=11;
			}
			if(Gamemanage.enemykill==12){
				FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
				player.killeight();
				Gamemanage.enemykill=13;
			}
			if(Gamemanage.enemykill==14){
				FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
				player.killhaha();
				// Resetting to 0 rather than an odd value restarts the milestone sequence.
				Gamemanage.enemykill=0;
			}
		}
	}
}
