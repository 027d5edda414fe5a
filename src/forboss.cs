/*
 * Runs boss encounters and an endless wave mode from static Gamemanage flags. On each activation,
 * OnEnable shows the boss for Gamemanage.bosslevel and calls addEnemy 5+bosslevel times, and past
 * level 7 it turns on Gamemanage.ishell. Update polls the flags every frame: showwinds opens
 * wincti after a delay and pauses time, and isgotohell opens duihuakuang and pauses. While ishell
 * is set, Update calls addEnemy2 and then checkpass. In wave mode, level is both the wave number
 * and its size, num counts spawns in the current wave, and Gamemanage.killnumforhell is compared
 * with num to advance.
 */
using UnityEngine;
using System.Collections;

public class forboss : MonoBehaviour
{
	public GameObject boss1;
	public GameObject boss2;
	public GameObject boss3;
	public GameObject boss4;
	public GameObject boss5;
	public GameObject boss6;
	public GameObject boss7;
	public GameObject playerObj;
	public GameObject playerObj1;
	public GameObject duihuakuang;
	public GameObject bomb;
	public GameObject skill1;
	public GameObject skill2;
	public GameObject skill3;
	public GameObject skill4;
	/// <summary>
	/// Spawns made in the current wave; it only grows in addEnemy2 and is reset to 0 whenever the
	/// wave advances.
	/// </summary>
	private int num=0;
	/// <summary>
	/// Starts at 1 and rises by one per passed wave; wave n spawns n enemies and times out after
	/// 300*n frames.
	/// </summary>
	private int level=1;
	private int waveFrames=0;
	/// <summary>
	/// Holds only the most recent spawn, so each Instantiate overwrites the reference to the one
	/// before.
	/// </summary>
	private GameObject enemy;
	public GameObject TempBasketBall;
	public GameObject TempBasketBall2;
	public GameObject TempBasketBall3;
	public GameObject TempBasketBall4;
	public GameObject TempBasketBall5;
	public GameObject TempBasketBall6;
	public GameObject TempBasketBall7;
	public GameObject TempBasketBall8;
	public GameObject TempBasketBall9;
	public GameObject TempBasketBall10;
	/// <summary>
	/// Untyped ArrayList, so addEnemy2 casts each picked entry back to GameObject.
	/// </summary>
	System.Collections.ArrayList enemyPrefabs = new System.Collections.ArrayList();
	private int winFrames=0;
	public GameObject wincti;
	// Use this for initialization
	void Start ()
	{
		// Up to level 7 the boss title is shown; above that no title is shown.
		FPSPlayer player=playerObj.GetComponent<FPSPlayer>();
		print("ss"+Gamemanage.bosslevel);
		if(Gamemanage.bosslevel<=7){
			player.showbosstitle();
			}
		// addEnemy2 picks any of these ten.
		enemyPrefabs.Add(TempBasketBall);
		enemyPrefabs.Add(TempBasketBall2); 
		enemyPrefabs.Add(TempBasketBall3);
		enemyPrefabs.Add(TempBasketBall4);
		enemyPrefabs.Add(TempBasketBall5);
		enemyPrefabs.Add(TempBasketBall6);
		enemyPrefabs.Add(TempBasketBall7);
		enemyPrefabs.Add(TempBasketBall8);	
		enemyPrefabs.Add(TempBasketBall9);	
		enemyPrefabs.Add(TempBasketBall10);	
	}
	
	/// <summary>
	/// Runs on every activation, and in Unity before the first Start. It uses the TempBasketBall
	/// fields directly, not the list enemyPrefabs, which may still be empty.
	/// </summary>
	void OnEnable()
	{
		// At most one of these branches matches, since bosslevel is one value; above 7 no boss is
		// activated.
		if (Gamemanage.bosslevel == 1) {
			boss1.SetActive(true);
		}
		if (Gamemanage.bosslevel == 2) {
			boss2.SetActive(true);
		}
		if (Gamemanage.bosslevel == 3) {
			boss3.SetActive(true);
		}
		if (Gamemanage.bosslevel == 4) {
			boss4.SetActive(true);
		}
		if (Gamemanage.bosslevel == 5) {
			boss5.SetActive(true);
		}
		if (Gamemanage.bosslevel == 6) {
			boss6.SetActive(true);
		}
		if (Gamemanage.bosslevel == 7) {
			boss7.SetActive(true);
		}
		// Counts calls, not enemies; e.g. bosslevel 3 makes 8 calls, and each call may spawn zero
		// or several enemies. Above level 7 addEnemy has no matching branch, so the loop spawns
		// nothing and the wave mode supplies the enemies.
		for (int i=0; i<5+Gamemanage.bosslevel; i++) {
			addEnemy();
		}
		if(Gamemanage.bosslevel>7){
			Gamemanage.ishell = true;
		}
	}
	void addEnemy2()
	{
		// Allows at most one spawn per frame and level spawns per wave, each placed within ±120 on
		// x and z of playerObj1 and 10 units above it.
		if (num < level) {
			enemy=Instantiate ((GameObject)enemyPrefabs[Random.Range (0, enemyPrefabs.Count)], new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
			// The integer Random.Range excludes its maximum, so k is 1 to 29. Below level 6, k
			// values 1 to 4 become 15, so only k 5 to 29 occur: 5 to 15 adds bossskill01 and 5 to
			// 9 also adds bossskill04, and the other skills never appear. From level 6 on, k = 3
			// adds bossskill01, 04, 03 and 02.
			int k=Random.Range(1,30);
			if(level<6 && k<5){
				k=15;
			}
			// The GetComponent check keeps a prefab that already has this skill from getting a
			// second copy; each added skill is given the first Animation found in the enemy's
			// hierarchy and its own skill prefab.
			if(k<16 && !enemy.GetComponent<bossskill01>()){
				enemy.AddComponent<bossskill01>();
				enemy.GetComponent<bossskill01>().gameanimin=enemy.GetComponentInChildren<Animation>();	
				enemy.GetComponent<bossskill01>().chuansongmen=skill1;
			}
			if(k<10 && !enemy.GetComponent<bossskill04>()){
				enemy.AddComponent<bossskill04>();
				enemy.GetComponent<bossskill04>().gameanimin=enemy.GetComponentInChildren<Animation>();	
				enemy.GetComponent<bossskill04>().bomb=skill4;
			}
			
			if(k==2 && !enemy.GetComponent<bossskill>()){
				enemy.AddComponent<bossskill>();
				enemy.GetComponent<bossskill>().gameanimin=enemy.GetComponentInChildren<Animation>();	
				enemy.GetComponent<bossskill>().bomb=bomb;
			}
			if(k<4 && !enemy.GetComponent<bossskill03>()){
				enemy.AddComponent<bossskill03>();
				enemy.GetComponent<bossskill03>().gameanimin=enemy.GetComponentInChildren<Animation>();	
				enemy.GetComponent<bossskill03>().bomb=skill3;
			}
			if(k==3 && !enemy.GetComponent<bossskill02>()){
				enemy.AddComponent<bossskill02>();
				enemy.GetComponent<bossskill02>().gameanimin=enemy.GetComponentInChildren<Animation>();	
				enemy.GetComponent<bossskill02>().bomb=skill2;
			}
			// Counts the spawn whatever skills it got, so one spawn adds exactly one toward the
			// wave total.
			num++;
		}
	}
	void checkpass()
	{
		// waveFrames counts Update calls, e.g. at level 2 the timeout comes after 600 frames.
		waveFrames++;
		if(waveFrames>=300*level){
			waveFrames=0;
			// Kills are compared against the new wave's num, which restarts at 0, so leftover
			// kills would otherwise pass the next wave as soon as its enemies had spawned.
			Gamemanage.killnumforhell=0;
			num=0;
			level++;
			FPSPlayer player=playerObj.GetComponent<FPSPlayer>();
			player.showhellbo(level.ToString());
		}
		// The num>=level guard keeps the wave from passing before all level enemies spawned. The
		// timeout above already zeroes num, so both paths cannot fire in the same frame.
		if((Gamemanage.killnumforhell>=num) && num>=level){
			Gamemanage.killnumforhell=0;
			num=0;
			level++;
			FPSPlayer player=playerObj.GetComponent<FPSPlayer>();
			player.showhellbo(level.ToString());
		}
	}
	/// <summary>
	/// Each Random.Range test is an independent roll that may spawn its own enemy: (0,5)&gt;2 and
	/// (0,5)&lt;2 each hit 2 of 5 values (40%), (0,10)&lt;2 hits 20%, and (0,20)&lt;2 and (0,10)==5
	/// hit 10%.
	/// </summary>
	void addEnemy()
	{	
		if (Gamemanage.bosslevel == 7) {
						// At level 7 the first if/else always spawns exactly one enemy, and the
						// four rolls after it can add up to four more.
						if (Random.Range (0, 5) > 2)
								enemy = Instantiate(TempBasketBall, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
								else
								enemy = Instantiate(TempBasketBall2, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
						if (Random.Range (0, 5) > 2)
								enemy = Instantiate(TempBasketBall3, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
						if (Random.Range (0, 5) < 2)
								enemy = Instantiate(TempBasketBall4, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
						if (Random.Range (0, 10) < 2)
								enemy = Instantiate(TempBasketBall5, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
						if (Random.Range (0, 10) < 2)
								enemy = Instantiate(TempBasketBall6, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				
				} else {
			// Level 1 always spawns exactly one enemy per call.
			if (Gamemanage.bosslevel == 1) {
				if (Random.Range (0, 5) > 2)
					enemy = Instantiate (TempBasketBall2, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				else
					enemy = Instantiate (TempBasketBall3, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
			}
			if (Gamemanage.bosslevel == 2) {
							if (Random.Range (0, 5) > 2)
									enemy = Instantiate (TempBasketBall, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
							else
									enemy = Instantiate (TempBasketBall2, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
							// Level 2 spawns one enemy per call, plus a 10% chance of one more
							// placed 25 units above the player instead of 10.
							if (Random.Range (0, 10) == 5) {
									enemy = Instantiate (TempBasketBall3, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 25.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
							}
						}
			if (Gamemanage.bosslevel == 3) {
							if (Random.Range (0, 5) > 2)
									enemy = Instantiate (TempBasketBall, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
							// At level 3 each call spawns zero, one or two enemies, and the second
							// is placed 15 units up.
							if (Random.Range (0, 5) < 2)
									enemy = Instantiate (TempBasketBall2, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 15.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
						}
			if (Gamemanage.bosslevel == 4) {
				// Levels 4 to 6 use only independent rolls with no else, so a call can spawn
				// nothing; that is why the OnEnable count is not the enemy count.
				if (Random.Range (0, 5) > 2)
					enemy = Instantiate (TempBasketBall, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				if (Random.Range (0, 5) < 2)
					enemy = Instantiate (TempBasketBall2, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				if (Random.Range (0, 10) < 2)
					enemy = Instantiate (TempBasketBall3, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
			}
			if (Gamemanage.bosslevel == 5) {
				if (Random.Range (0, 5) > 2)
					enemy = Instantiate (TempBasketBall3, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				if (Random.Range (0, 5) < 2)
					enemy = Instantiate (TempBasketBall4, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				if (Random.Range (0, 10) < 2)
					enemy = Instantiate (TempBasketBall5, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
			}
			if (Gamemanage.bosslevel == 6) {
				if (Random.Range (0, 5) > 2)
					enemy = Instantiate (TempBasketBall2, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				if (Random.Range (0, 5) < 2)
					enemy = Instantiate (TempBasketBall3, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				if (Random.Range (0, 20) < 2)
					enemy = Instantiate (TempBasketBall4, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
				if (Random.Range (0, 20) < 2)
					enemy = Instantiate (TempBasketBall6, new Vector3 (playerObj1.transform.position.x + Random.Range (-120.0f, 120.0f), playerObj1.transform.position.y + 10.0f, playerObj1.transform.position.z + Random.Range (-120.0f, 120.0f)), Quaternion.identity) as GameObject;
			}
			
		}
	}
	/// <summary>
	/// Unity keeps calling Update while Time.timeScale is 0, so the frame counters and wave
	/// spawning here go on during the pauses set below, and waves time out after a number of
	/// frames, not seconds.
	/// </summary>
	void Update()
	{
		if (Gamemanage.showwinds) {
			winFrames++;
			// The window opens on the 51st frame after showwinds becomes true, and clearing the
			// flag keeps it from opening again.
			if(winFrames>50){
				winFrames=0;
				Gamemanage.showwinds=false;
				wincti.SetActive(true);
				Time.timeScale=0;
			}
		}
		if (Gamemanage.isgotohell) {
			// The flag is cleared first, so the dialog opens once each time another script sets
			// it.
			Gamemanage.isgotohell=false;
			duihuakuang.SetActive(true);
			Time.timeScale =0;
		}
		// addEnemy2 runs before checkpass, so a spawn made this frame is already in num when the
		// wave check runs.
		if (Gamemanage.ishell) {
			addEnemy2 ();
			checkpass ();
		}
	}
}
