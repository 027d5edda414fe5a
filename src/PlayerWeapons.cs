/*
 * Drives the player's held equipment from a numbered slot bar in the shared Gamemanage state: it
 * swaps firearms in weaponOrder, shows held block or item models, places item prefabs, and
 * switches the player into and out of transformation forms. Update reads input each frame and
 * sends slot choices to checkBox. checkBox looks up the slot's item and either starts the
 * SelectWeapon coroutine or turns on one of the v models, so later right-clicks in Update place an
 * item or start a form. DropIndicatedWeapon and UpdateTotalWeapons keep ownership counts in step
 * with the WeaponBehavior components. While a form is active, Update returns early, so switching,
 * dropping and the audio pause logic stay frozen.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Expects weaponOrder to have a WeaponBehavior and Animation on every entry, with index 0 used as
/// the empty-handed or holstered state.
/// </summary>
public class PlayerWeapons : MonoBehaviour {
	/// <summary>
	/// Set once the transformation message has been posted, so that message appears only once for
	/// each instance of this component.
	/// </summary>
	private bool istishi = false;
	/// <summary>
	/// The v fields are held models that only one slot shows at a time; r4 to r10 are the prefabs
	/// placed for v4 to v10, and iscanusecar arms the next right-click to start a transformation.
	/// </summary>
	public GameObject vmagic;  public GameObject v1; public GameObject v2; public GameObject v3; public GameObject v4; public GameObject v5; public GameObject v6; public GameObject v7; public GameObject v8; public GameObject v9; public GameObject v10; public GameObject r4; public GameObject r5; public GameObject r6; public GameObject r7; public GameObject r8; public GameObject r9; public GameObject r10; public GameObject v15; public GameObject v16; public GameObject v17; private bool iscanusecar = false;
	/// <summary>
	/// This and the next three objects are the form bodies for changetypes 1, 2, 4 and 3, in that
	/// order of fields.
	/// </summary>
	public GameObject carsobject;
	public GameObject laoshusobject;
	public GameObject qijirenobject;
	public GameObject kulouobject;
	public int firstWeapon = 0;				// Keeps track of what weapon is to be drawn first.
	public int backupWeapon = 1;			// The weapon we switch to if we pick up our backup weapon drop; also the weapon we switch to when selecting the first weapon.
	[HideInInspector]
	public int totalWeapons;				// Number of weapons we have; melee doesn't count (meleeObj).
	[HideInInspector]
	public int currentWeapon;				// The weapon we're currently using.
	public int maxWeapons = 10;				// The max number of weapons the player can carry at one time.
	public GameObject[] weaponOrder;		// Array that holds all of the weapons in the game, used for switching.  This has a maximum size of maxWeapons.
	public GameObject playerObj;			// The FPS Controller Prefab.
	[HideInInspector]
	public GameObject cameraObj;			// Not used anymore, but kept here in case designers want to start using it.
	[HideInInspector]
	public GameObject weaponObj;			// Not used anymore, but kept here in case designers want to start using it.
	public GameObject ammoGuiObj;			// This is the components on screen that show the ammo count.
	[HideInInspector]
	public GameObject ammoGuiObjInstance;	// This defines the instance of the components on screen that show the ammo count.
	private Transform myTransform; 			// The Transform of this object.
	private Transform mainCamTransform;		// The Transform of our main camera.
	
	[HideInInspector]
	public Color waterMuzzleFlashColor;		// If the weapon is under water, this color will appear for the muzzle flash.
	[HideInInspector]
	public float switchTime = 0;			// Used to detect the last time a weapon was switched.
	[HideInInspector]
	public float sprintSwitchTime = 0;		// Used to detect the last time the player switched from or back to the sprinting or neutral animation.
	[HideInInspector]
	public bool switching;					// Used to detect whether or not the player is switching weapons.
	[HideInInspector]
	public bool sprintSwitching;			// Used to detect whether or not the player is switching weapons when sprinting.
	/// <summary>
	/// Set by DropIndicatedWeapon and cleared at the start of SelectWeapon.
	/// </summary>
	private bool dropWeapon = false;		// Used to detect whether or not the player is dropping a weapon.
	/// <summary>
	/// Guards the death drop so that it happens only once.
	/// </summary>
	private bool deadDropped = false;		// Used to detect whether or not the player dropped a weapon because it died.
	public AudioClip changesnd;
	/// <summary>
	/// Tracks whether the second AudioSource was paused by Update because time was stopped, so it
	/// is resumed only in that case.
	/// </summary>
	private bool audioPaused;
	void Start () {
		// Fetched before anything else, so weaponOrder must have more than backupWeapon entries or
		// Start throws.
		WeaponBehavior CurrentWeaponBehaviorComponent = weaponOrder[backupWeapon].GetComponent<WeaponBehavior>();
		
		myTransform = transform;
		mainCamTransform = Camera.main.transform;
		// The ammo display is created at the world origin, and only its rotation follows this
		// object.
		ammoGuiObjInstance = Instantiate(ammoGuiObj, Vector3.zero, myTransform.rotation)as GameObject;
		
		// Gives each WeaponBehavior its own index in weaponOrder, so a weapon knows which entry it
		// is.
		for (int i = 0; i < weaponOrder.Length; i++){
			weaponOrder[i].GetComponent<WeaponBehavior>().weaponNumber = i;
		}
		
		// timeSinceLevelLoad is below 2 here, so SelectWeapon never yields and finishes during
		// this call, leaving weapon 0 active with no sound or camera animation.
		StartCoroutine(SelectWeapon(0));
		
		// The backup weapon can't be dropped and doesn't count toward totalWeapons, which is why
		// UpdateTotalWeapons runs after these flags are set.
		CurrentWeaponBehaviorComponent.droppable = false;
		CurrentWeaponBehaviorComponent.addsToTotalWeaps = false;
		
		UpdateTotalWeapons();
	}
	
	// Update is called once per frame
	void Update () {
		// A slot change posted from elsewhere through isnewincjing is applied once here; keyvalue
		// is 1-based and checkBox takes a 0-based index.
		if(Gamemanage.isnewincjing) {
			Gamemanage.isnewincjing = false;
			checkBox(Gamemanage.keyvalue - 1);
		}
		FPSRigidBodyWalker FPSWalkerComponent = playerObj.GetComponent<FPSRigidBodyWalker>();
		FPSPlayer FPSPlayerComponent = playerObj.GetComponent<FPSPlayer>();
		// sources[1] is used below, so this object needs at least two AudioSources.
		AudioSource[] sources = transform.GetComponents<AudioSource>();
		// Item placement: after checkBox picks an "items" slot, a right-click places the prefab
		// that matches the visible v model.
		if(Gamemanage.isitem) {
if (Input.GetMouseButtonDown (1))
			{
			RaycastHit hitLeft;
			// The ray starts 16 pixels left of and below screen centre; its hit only gates
			// placement and does not set where the item appears.
			Ray cameraRayLeft = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2 - 16, Screen.height / 2 - 16));
			if (Physics.Raycast(cameraRayLeft, out hitLeft))
				{
					print(hitLeft.collider.gameObject.tag);
					print(Vector3.Distance(hitLeft.transform.position,FPSWalkerComponent.rigidbody.transform.position));
					// Placement happens only when the hit object's pivot is more than 15 units
					// from the player; a miss or a nearer hit places nothing.
					if(Vector3.Distance(hitLeft.transform.position,FPSWalkerComponent.rigidbody.transform.position)>15) {
					float raise = 0.0f;
					 Object prefab = null;
				// These checks are not exclusive, so if several models were visible the last match
				// wins; only r4 gets the 15-unit raise.
				if(v4.active) {prefab = r4;raise = 15.0f;}
				if(v5.active) {prefab = r5;raise = 0.0f;}
				if(v6.active) {prefab = r6;raise = 0.0f;}
				if(v7.active) {prefab = r7;raise = 0.0f;}
				if(v8.active) {prefab = r8;raise = 0.0f;}
				if(v9.active) {prefab = r9;raise = 0.0f;}
				if(v10.active) {prefab = r10;raise = 0.0f;}
				if(prefab!=null) {
						GameObject placed = null;
						// Camera pitch decides where the item spawns. Angles above 250 (looking
						// up, since eulerAngles wraps 0–360) spawn it 15 units ahead and raised by
						// raise. Angles from 50 to 250 (looking down) spawn it 16 below the player.
						// Anything else spawns it 15 ahead at eye height.
						if(Camera.main.transform.eulerAngles.x>250) {
							Vector3 spot = FPSWalkerComponent.rigidbody.transform.TransformPoint(Vector3.forward * 15.0f);
						placed = (GameObject)Instantiate(prefab,new Vector3(spot.x,spot.y+raise,spot.z),Quaternion.identity);
						}
else if(Camera.main.transform.eulerAngles.x>50) {
	Vector3 spot = FPSWalkerComponent.rigidbody.transform.position;
							placed = (GameObject)Instantiate(prefab,new Vector3(spot.x,spot.y-16,spot.z),Quaternion.identity);
							}
						else {
						placed = (GameObject)Instantiate(prefab,FPSWalkerComponent.rigidbody.transform.TransformPoint(Vector3.forward * 15.0f),Quaternion.identity);
					}
						
						// The offsets stack: v5 ends 10 units lower, v6 moves down 10 and up 5 for
						// a net 5 lower, and v10 ends 5 lower. The new object has identity
						// rotation, so these local moves are world moves.
						if(placed!=null) {
						if(v5.active||v6.active) {
						placed.transform.Translate(0,-10,0);
					}
					if(v6.active) {
						placed.transform.Translate(0,5,0);
					}
					if(v10.active) {
						placed.transform.Translate(0,-5,0);
					}
						}
				}
						}
					}
				}
				}
		// Transformation toggle: the first right-click after a form is armed starts it, and the
		// next one ends it; the four blocks differ only in which object and bianshenType they use.
		if(iscanusecar&&Input.GetMouseButtonDown (1)) {
			if(Gamemanage.changetypes==1) {
				if(!Gamemanage.isopencar) {
					// Starting a form uses up the slot: its item ID becomes -1, which checkBox
					// treats as empty, and the second column is zeroed.
					Gamemanage.isoDELE = true;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,0] = -1;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,1] = 0;
					hideAllv();
					Gamemanage.isopencar = true;
					carsobject.active = true;
					// The form is placed 2 units above the player's rigidbody; the -5 step along
					// its local z then uses the form's previous rotation, because the new rotation
					// is applied only on the next line.
					carsobject.transform.position = new Vector3(Gamemanage.myplayer.rigidbody.transform.position.x,Gamemanage.myplayer.rigidbody.transform.position.y + 2,Gamemanage.myplayer.rigidbody.transform.position.z);
					carsobject.transform.Translate(new Vector3(0,0,-5));
					// The rotation is built from only the y and w parts of the camera's rotation,
					// so it has no x or z part and turns only about the vertical axis.
					carsobject.transform.rotation = new Quaternion(0,Camera.mainCamera.transform.rotation.y,0,Camera.mainCamera.transform.rotation.w);
					Gamemanage.bianshenType = 1;
					print(Camera.mainCamera.transform.rotation);
					print(carsobject.transform.rotation);
				}
				else {
					// Ending a form clears changetypes and iscanusecar, so a second form needs a
					// new slot selection.
					Gamemanage.bianshenType = 0;
					Gamemanage.changetypes = 0;
					Gamemanage.isopencar = false;
					carsobject.active = false;
					iscanusecar = false;
				}
				
			}
			if(Gamemanage.changetypes==2) {
				if(!Gamemanage.isopencar) {
					Gamemanage.isoDELE = true;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,0] = -1;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,1] = 0;
					hideAllv();
					Gamemanage.isopencar = true;
					laoshusobject.active = true;
					laoshusobject.transform.position = new Vector3(Gamemanage.myplayer.rigidbody.transform.position.x,Gamemanage.myplayer.rigidbody.transform.position.y + 2,Gamemanage.myplayer.rigidbody.transform.position.z);
					laoshusobject.transform.Translate(new Vector3(0,0,-5));
					laoshusobject.transform.rotation = new Quaternion(0,Camera.mainCamera.transform.rotation.y,0,Camera.mainCamera.transform.rotation.w);
					Gamemanage.bianshenType = 2;
					print(Camera.mainCamera.transform.rotation);
					print(laoshusobject.transform.rotation);
				}
				else {
					Gamemanage.bianshenType = 0;
					Gamemanage.changetypes = 0;
					Gamemanage.isopencar = false;
					laoshusobject.active = false;
					iscanusecar = false;
				}
				
			}
			if(Gamemanage.changetypes==3) {
				if(!Gamemanage.isopencar) {
					Gamemanage.isoDELE = true;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,0] = -1;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,1] = 0;
					hideAllv();
					Gamemanage.isopencar = true;
					kulouobject.active = true;
					Gamemanage.bianshenType = 3;
					kulouobject.transform.position = new Vector3(Gamemanage.myplayer.rigidbody.transform.position.x,Gamemanage.myplayer.rigidbody.transform.position.y + 2,Gamemanage.myplayer.rigidbody.transform.position.z);
					kulouobject.transform.Translate(new Vector3(0,0,-5));
					kulouobject.transform.rotation = new Quaternion(0,Camera.mainCamera.transform.rotation.y,0,Camera.mainCamera.transform.rotation.w);
					print(Camera.mainCamera.transform.rotation);
					print(kulouobject.transform.rotation);
				}
				else {
					Gamemanage.bianshenType = 0;
					Gamemanage.changetypes = 0;
					Gamemanage.isopencar = false;
					kulouobject.active = false;
					iscanusecar = false;
				}
				
			}
			if(Gamemanage.changetypes==4) {
				if(!Gamemanage.isopencar) {
					Gamemanage.isoDELE = true;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,0] = -1;
					Gamemanage.kacaoboxs[Gamemanage.keyvalue - 1,1] = 0;
					hideAllv();
					Gamemanage.isopencar = true;
					qijirenobject.active = true;
					Gamemanage.bianshenType = 4;
					qijirenobject.transform.position = new Vector3(Gamemanage.myplayer.rigidbody.transform.position.x,Gamemanage.myplayer.rigidbody.transform.position.y + 2,Gamemanage.myplayer.rigidbody.transform.position.z);
					qijirenobject.transform.Translate(new Vector3(0,0,-5));
					qijirenobject.transform.rotation = new Quaternion(0,Camera.mainCamera.transform.rotation.y,0,Camera.mainCamera.transform.rotation.w);
					print(Camera.mainCamera.transform.rotation);
					print(qijirenobject.transform.rotation);
				}
				else {
					Gamemanage.bianshenType = 0;
					Gamemanage.changetypes = 0;
					Gamemanage.isopencar = false;
					qijirenobject.active = false;
					iscanusecar = false;
				}
				
			}
		}
		// While a form is active, the player object is moved to the form each frame, so the form's
		// movement carries the player.
		if(Gamemanage.isopencar) {
			if(Gamemanage.changetypes==1) {
				Gamemanage.myplayer.transform.position = carsobject.transform.position;
			}
			if(Gamemanage.changetypes==2) {
				Gamemanage.myplayer.transform.position = laoshusobject.transform.position;
			}
			if(Gamemanage.changetypes==3) {
				Gamemanage.myplayer.transform.position = kulouobject.transform.position;
			}
			if(Gamemanage.changetypes==4) {
				Gamemanage.myplayer.transform.position = qijirenobject.transform.position;
			}
		}
		if(Gamemanage.isopencar) {
			if(!istishi) {
			Gamemanage.movewindows = true;
			Gamemanage.movewords = "变身状态不能切换装备，鼠标右键恢复原样";
			istishi = true;
		}
			// Everything below, including switching timers and audio pause handling, is skipped
			// while a form is active.
			return;
		}
		// Switching and dropping input is ignored for the first 2 seconds after the level loads.
		if(Time.timeSinceLevelLoad > 2) {
			// Should the player be allowed to drop or switch weapons?  Allow it if the player is standing still, jumping, or moving any direction but backwards or backwards+stafe.  Also only allow if not sprinting + whatever was checked above.  Also don't allow while hinting.
			if(FPSWalkerComponent.grounded || FPSWalkerComponent.sprintActive == false) {
				#region Switching and Dropping
				// The drop key, death drop, slot refresh and number keys are read only when no
				// switch timer is running and the current weapon isn't firing.
				if(!switching && !weaponOrder[currentWeapon].GetComponent<WeaponBehavior>().shooting && !sprintSwitching) {
					// If the player pressed to drop a weapon.
					if(Input.GetKeyDown(FPSPlayerComponent.dropWeapon) && currentWeapon != 0 && FPSWalkerComponent.sprintActive == false && weaponOrder[currentWeapon].GetComponent<WeaponBehavior>().droppable && !weaponOrder[currentWeapon].GetComponent<WeaponBehavior>().dropWillDupe){
						DropIndicatedWeapon(currentWeapon);
					}
					
					// A player with fewer than 1 hit point drops the current weapon once, even
					// when it is marked non-droppable.
					if(FPSPlayerComponent.hitPoints < 1 && !deadDropped) {
						weaponOrder[currentWeapon].GetComponent<WeaponBehavior>().droppable = true;
						deadDropped = true;
						DropIndicatedWeapon(currentWeapon);
					}
					// isshuaxinbox asks for the current slot to be redrawn; keyvalue 1 to 9 maps
					// to checkBox(0) to checkBox(8), and any other value is ignored.
					if(Gamemanage.isshuaxinbox) {
					Gamemanage.isshuaxinbox = false;
					print("good"+Gamemanage.keyvalue);
					if(Gamemanage.keyvalue == 1) {
						checkBox(0);
					}
					else if(Gamemanage.keyvalue == 2) {
						checkBox(1);
					}
					else if(Gamemanage.keyvalue == 3) {
						checkBox(2);
					}
					else if(Gamemanage.keyvalue == 4) {
						checkBox(3);
					}
					else if(Gamemanage.keyvalue == 5) {
						checkBox(4);
					}
					else if(Gamemanage.keyvalue == 6) {
						checkBox(5);
					}
					else if(Gamemanage.keyvalue == 7) {
						checkBox(6);
					}
					else if(Gamemanage.keyvalue == 8) {
						checkBox(7);
					}
					else if(Gamemanage.keyvalue == 9) {
						checkBox(8);
					}
				}
					// Use this to holster the player's weapon.  If the player is already holstering, then it should draw it.
					if(Input.GetKeyDown(FPSPlayerComponent.holsterWeapon))
					{
						// Holstering selects weapon 0 directly and leaves keyvalue unchanged.
						if(currentWeapon != 0)
						{
							StartCoroutine(SelectWeapon(0));
						}
						
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon1))	// Select weapon 1
					{
						// A number key re-applies its slot only if it isn't the slot already
						// chosen; key 1 maps to index 0.
						if(Gamemanage.keyvalue-1!= 0)
						{
							checkBox(0);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon2))	// Select weapon 2
					{
						if(Gamemanage.keyvalue-1 != 1)
						{
							checkBox(1);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon3))	// Select weapon 3
					{
						if(Gamemanage.keyvalue-1 != 2)
						{
							checkBox(2);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon4))	// Select weapon 4
					{
						if(Gamemanage.keyvalue-1 != 3)
						{
							checkBox(3);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon5))	// Select weapon 5
					{
						if(Gamemanage.keyvalue-1 != 4)
						{
							checkBox(4);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon6))	// Select weapon 6
					{
						if(Gamemanage.keyvalue-1 != 5)
						{
							checkBox(5);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon7))	// Select weapon 7
					{
						if(Gamemanage.keyvalue-1 != 6)
						{
							checkBox(6);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon8))	// Select weapon 8
					{
						if(Gamemanage.keyvalue-1 != 7)
						{
							checkBox(7);
						}
					}
					else if(Input.GetKeyDown(FPSPlayerComponent.selectWeapon9))	// Select weapon 9
					{
						if(Gamemanage.keyvalue-1 != 8)
						{
							checkBox(8);
						}
					}
				}
				#endregion
			}
		}
	    
		// SelectWeapon sets switchTime, so switching stays true for about 0.87 seconds after a
		// switch starts; for example, a switch at 10.0 keeps the flag set until 10.87.
		if(switchTime + 0.87f > Time.time) // Just in case they really did drop their current weapon, we set the 'switching' flag to true + a little extra.
		{
			switching = true;
		}
		else
		{
			switching = false;
		}
		
		// sprintSwitching stays true for 0.44 seconds after sprintSwitchTime.
		if(sprintSwitchTime + 0.44f > Time.time)
		{
			sprintSwitching = true;
		}
		else
		{
			sprintSwitching = false;
		}
		
		// When timeScale is 0, the second AudioSource is paused if it is playing; it is resumed
		// only once time runs again and only if this code paused it.
		if(Time.timeScale > 0) {
			if(audioPaused) {
				sources[1].Play();
				audioPaused = false;
			}
		}
		else if(!audioPaused && sources[1].isPlaying) {
				sources[1].Pause();
				audioPaused = true;
			}
	}
	void hideAllv() {
		// Resets blockChoosenf to 10, the value that stays when no block model is chosen, and
		// turns off every held model; the r prefabs are not touched.
		Gamemanage.blockChoosenf = 10;
		vmagic.active = false;
		v1.active = false;v2.active = false;v3.active = false;v4.active = false;v5.active = false;v6.active = false;v7.active = false;v8.active = false;v9.active = false;v10.active = false;
		v15.active = false;
		v16.active = false;
		v17.active = false;
	}
    /// <summary>
    /// index is the 0-based slot, and Gamemanage.kacaoboxs[index,0] holds its item ID, with -1 for
    /// an empty slot.
    /// </summary>
    void checkBox(int index){
    	// Every path starts with all held models hidden, so at most the one model chosen below
    	// ends up visible.
    	hideAllv();
    	// An empty slot holsters the weapon, records the slot as current and clears any armed
    	// form.
    	if(Gamemanage.kacaoboxs[index,0] == -1) {
					StartCoroutine(SelectWeapon(0));
    		Gamemanage.keyvalue = index + 1;
    		vmagic.active = false;
    		iscanusecar = false;
    		return;
    	}
        // keyvalue is set before the null check, so an unknown ID still becomes the current slot
        // but shows nothing and leaves the weapon unchanged.
        InvBaseItem todraw = InvDatabase.FindByID(Gamemanage.kacaoboxs[index,0]);
		print(todraw);
		Gamemanage.keyvalue = index + 1;
		if(todraw==null) return;
		// The category checks below are separate ifs, not an else chain, so a "magic" entry
		// matches both this check and the one near the end.
		if(todraw.slot2.ToString()=="magic") {
			vmagic.active = true;
		}
		// Gun item IDs map to weaponOrder indices: 5→1, 6→2, 7→3, 8→5, 9→4, 10→6, 11→7, 12→8. A
		// holster is started before each later ID check, so ID 7 starts two SelectWeapon(0)
		// coroutines before SelectWeapon(3).
		if(todraw.slot2.ToString()=="guns"){
						iscanusecar = false;
						if(Gamemanage.kacaoboxs[index,0] == 5) {
					StartCoroutine(SelectWeapon(1));
					return;}
					StartCoroutine(SelectWeapon(0));
						if(Gamemanage.kacaoboxs[index,0] == 6) {
					StartCoroutine(SelectWeapon(2));
					return;}
					StartCoroutine(SelectWeapon(0));
						if(Gamemanage.kacaoboxs[index,0] == 7) {
					StartCoroutine(SelectWeapon(3));
					return;}
					StartCoroutine(SelectWeapon(0));
						if(Gamemanage.kacaoboxs[index,0] == 8) {
					StartCoroutine(SelectWeapon(5));
					return;}
					StartCoroutine(SelectWeapon(0));
						if(Gamemanage.kacaoboxs[index,0] == 9) {
					StartCoroutine(SelectWeapon(4));
					return;}
					StartCoroutine(SelectWeapon(0));
						if(Gamemanage.kacaoboxs[index,0] == 10) {
					StartCoroutine(SelectWeapon(6));
					return;}
					StartCoroutine(SelectWeapon(0));
						if(Gamemanage.kacaoboxs[index,0] == 11) {
					StartCoroutine(SelectWeapon(7));
					return;}
					StartCoroutine(SelectWeapon(0));
						if(Gamemanage.kacaoboxs[index,0] == 12) {
					StartCoroutine(SelectWeapon(8));
					return;}
					StartCoroutine(SelectWeapon(0));
		}
		// A "cars" entry only arms the transformation. The actual change happens on the next
		// right-click in Update. The !isopencar guard keeps a form in use from being
		// overwritten; a form only armed is replaced by the newly selected slot's.
		if(todraw.slot2.ToString()=="cars"&&!Gamemanage.isopencar) {
					// Arms form 1; the right-click handler in Update then reads changetypes to
					// choose carsobject.
					StartCoroutine(SelectWeapon(0));
						Gamemanage.changetypes = 1;
						iscanusecar = true;
						vmagic.active = true;
						print("cars box");
		}
		// Only gene ID 13 is mapped, to weaponOrder index 9; other gene IDs change nothing beyond
		// hiding models.
		if(todraw.slot2.ToString()=="gene"){
						iscanusecar = false;
						if(Gamemanage.kacaoboxs[index,0] == 13) {
					StartCoroutine(SelectWeapon(9));
					return;}
		}
		// Block IDs 0, 1, 2, 17, 18 and 19 show v1, v2, v3, v15, v16 and v17 and set blockChoosenf
		// to 0 to 5; any other ID leaves it at 10.
		if(todraw.slot2.ToString()=="bulid"){
						iscanusecar = false;
						if(todraw.id16 == 0) {
					StartCoroutine(SelectWeapon(0));
						v1.active = true;
						Gamemanage.blockChoosenf = 0;
						}
						if(todraw.id16 == 1) {
					StartCoroutine(SelectWeapon(0));
						v2.active = true;
						Gamemanage.blockChoosenf = 1;
						}
						if(todraw.id16 == 2) {
					StartCoroutine(SelectWeapon(0));
						v3.active = true;
						Gamemanage.blockChoosenf = 2;
						}
						if(todraw.id16 == 17) {
					StartCoroutine(SelectWeapon(0));
						v15.active = true;
						Gamemanage.blockChoosenf = 3;
						}
						if(todraw.id16 == 18) {
					StartCoroutine(SelectWeapon(0));
						v16.active = true;
						Gamemanage.blockChoosenf = 4;
						}
						if(todraw.id16 == 19) {
					StartCoroutine(SelectWeapon(0));
						v17.active = true;
						Gamemanage.blockChoosenf = 5;
						}
		}
		if(todraw.slot2.ToString()=="magic"){
						// Magic IDs 4, 14, 15 and 16 arm changetypes 2, 3, 4 and 5, and only while
						// no form is active; ID 4, for example, arms laoshusobject.
						if(todraw.id16 == 4&&!Gamemanage.isopencar) {
					StartCoroutine(SelectWeapon(0));
						Gamemanage.changetypes = 2;
						iscanusecar = true;
						vmagic.active = true;
						print("laoshu");
						}
						if(todraw.id16 == 14&&!Gamemanage.isopencar) {
					StartCoroutine(SelectWeapon(0));
						Gamemanage.changetypes = 3;
						iscanusecar = true; 
						print("骷髅");
						vmagic.active = true;
						}
						if(todraw.id16 == 15&&!Gamemanage.isopencar) {
					StartCoroutine(SelectWeapon(0));
						Gamemanage.changetypes = 4;
						iscanusecar = true; 
						print("机器人");
						vmagic.active = true;
						}
						if(todraw.id16 == 16&&!Gamemanage.isopencar) {
					StartCoroutine(SelectWeapon(0));
						Gamemanage.changetypes = 5;
						iscanusecar = true; 
						print("飞龙");
						vmagic.active = true;
						}
		}
		// Item IDs 20 to 26 show v4 to v10, and isitem turns on the right-click placement in
		// Update.
		if(todraw.slot2.ToString()=="items"){
						print("道具"+todraw.id16);
					StartCoroutine(SelectWeapon(0));
					iscanusecar = false;
						Gamemanage.isitem = true;
						 if(todraw.id16 == 20) {
						v4.active = true;
						}
						if(todraw.id16 == 21) {
						v5.active = true;
						}
						if(todraw.id16 == 22) {
						v6.active = true;
						}
						if(todraw.id16 == 23) {
						v7.active = true;
						}
						if(todraw.id16 == 24) {
						v8.active = true;
						}
						if(todraw.id16 == 25) {
						v9.active = true;
						}
						if(todraw.id16 == 26) {
						v10.active = true;
						}
		}
	}
	// Placing this into late update so that the player doesn't slide around.
	void LateUpdate () {
		
		// Moving this object to the camera after the frame's movement keeps the weapons at the
		// camera's current position.
		myTransform.position = mainCamTransform.position;
		
	}
	
	#region DropIndicatedWeapon
	/// <summary>
	/// Marks the weapon as no longer owned, throws its drop object, and picks a new weapon. The
	/// switch checks use currentWeapon, not the weapon argument.
	/// </summary>
	public void DropIndicatedWeapon(int weapon)
	{
		FPSRigidBodyWalker FPSWalkerComponent = playerObj.GetComponent<FPSRigidBodyWalker>();
		FPSPlayer FPSPlayerComponent = playerObj.GetComponent<FPSPlayer>();
		weaponOrder[weapon].GetComponent<WeaponBehavior>().haveWeapon = false;
		float forceValue;
		
		// Throw speed depends on movement: while alive it is 8 moving forward, 2 moving back and 4
		// standing still; after death it is 4 forward and 2 otherwise.
		if(!deadDropped){
			if(FPSWalkerComponent.inputY > 0)
			{
				forceValue = 8;
			}
			else if(FPSWalkerComponent.inputY < 0)
			{
				forceValue = 2;
			}
			else
			{
				forceValue = 4;
			}
		}else if(FPSWalkerComponent.inputY > 0){
			forceValue = 4;
		}else{
			forceValue = 2;
		}
		
		// dropWeapon is set only when weapon 0 isn't current and the current weapon isn't the
		// backup, unless this is a death drop.
		if(currentWeapon != backupWeapon || deadDropped){
			if(currentWeapon != 0){
				dropWeapon = true;
			}
		}
		
		// The count is refreshed before the totalWeapons check below, so it already leaves out the
		// dropped weapon.
		UpdateTotalWeapons();
		
		if(weaponOrder[weapon].GetComponent<WeaponBehavior>().weaponDropObj)
		{
			// The pickup spawns 0.25 units ahead of and 0.25 below the camera and faces the way
			// the camera faces.
			GameObject dropObj = (GameObject)Instantiate(weaponOrder[weapon].GetComponent<WeaponBehavior>().weaponDropObj, mainCamTransform.position + playerObj.transform.forward * 0.25f + Vector3.up * -0.25f, mainCamTransform.rotation);
			dropObj.rigidbody.AddForce(playerObj.transform.forward * forceValue, ForceMode.VelocityChange);
			float directionValue;
			// Each spin axis, up and then right, independently gets a random spin of +7 or -7 as
			// an instant velocity change.
			if(Random.value > 0.5)
			{
				directionValue = 7;
			}
			else
			{
				directionValue = -7;
			}
			dropObj.rigidbody.AddRelativeTorque(Vector3.up * directionValue, ForceMode.VelocityChange);
			if(Random.value > 0.5f)
			{
				directionValue = 7;
			}
			else
			{
				directionValue = -7;
			}
			dropObj.rigidbody.AddRelativeTorque(Vector3.right * directionValue, ForceMode.VelocityChange);
		}
		
		if(!deadDropped)
		{
			// A living player who has no counted weapons left switches to the backup if it is
			// owned and hit points are above 1, and otherwise holsters.
			if(totalWeapons == 0 && currentWeapon != 0 && currentWeapon != backupWeapon)
			{
				if(weaponOrder[backupWeapon].GetComponent<WeaponBehavior>().haveWeapon && FPSPlayerComponent.hitPoints > 1.0f)
				{
					StartCoroutine(SelectWeapon(backupWeapon));
				}
				else
				{
					StartCoroutine(SelectWeapon(0));
				}
			}
		}
		else
		{
			// A death drop always holsters.
			StartCoroutine(SelectWeapon(0));
		}
	}
	#endregion
	
	#region UpdateTotalWeapons
	public void UpdateTotalWeapons()
	{
		totalWeapons = 0;
		
		// Starts at 1 so that index 0, the empty hand, is never counted; for example, owning
		// weapons 1 and 2 with 1 as the non-counting backup gives 1.
		for(int i = 1; i < weaponOrder.Length; i++){
			if(weaponOrder[i].GetComponent<WeaponBehavior>().haveWeapon && weaponOrder[i].GetComponent<WeaponBehavior>().addsToTotalWeaps){	
				totalWeapons += 1;
			}
		}
	}
	#endregion
	
	#region SelectWeapon
	/// <summary>
	/// Runs in two phases: it lowers the current weapon, waits 0.2 seconds, then shows the target
	/// and hides the rest. Within the first 2 seconds after level load there is no wait, so it
	/// finishes during StartCoroutine.
	/// </summary>
	public IEnumerator SelectWeapon(int index)
	{
		FPSRigidBodyWalker FPSWalkerComponent = playerObj.GetComponent<FPSRigidBodyWalker>();
		dropWeapon = false;
		
		// A weapon that isn't owned can't be selected, except index 0; nothing can be selected
		// while climbing with lowerGunForClimb set.
		if((!weaponOrder[index].GetComponent<WeaponBehavior>().haveWeapon && index != 0) || (FPSWalkerComponent.climbing && FPSWalkerComponent.lowerGunForClimb))
		{
			yield break;
		}
		else
		{
			if(index != 0)
			{
				// Selecting any real weapon clears haveWeapon on the empty-hand entry.
				weaponOrder[0].GetComponent<WeaponBehavior>().haveWeapon = false;
			}
		}
		
		Ironsights IronsightsComponent = playerObj.GetComponent<Ironsights>();
		CameraKick CameraKickComponent = Camera.main.GetComponent<CameraKick>();
		FPSPlayer FPSPlayerComponent = playerObj.GetComponent<FPSPlayer>();
		WeaponBehavior CurrentWeaponBehaviorComponent = weaponOrder[currentWeapon].GetComponent<WeaponBehavior>();
		FPSPlayerComponent.zoomed = false;
		FPSPlayerComponent.hidebatelei();
		
		// Switching during a partial reload snaps the current weapon back to Neutral at 1.5 speed
		// and discards bullets already loaded.
		if(CurrentWeaponBehaviorComponent.bulletsToReload != CurrentWeaponBehaviorComponent.bulletsPerClip && CurrentWeaponBehaviorComponent.weaponMesh.animation["Neutral"] && IronsightsComponent.reloading) {
			CurrentWeaponBehaviorComponent.weaponMesh.animation["Neutral"].speed = 1.5f;
			CurrentWeaponBehaviorComponent.weaponMesh.animation.Play("Neutral", PlayMode.StopAll);
			CurrentWeaponBehaviorComponent.bulletsReloaded = 0;
		}
		
		IronsightsComponent.reloading = false;	// If the player is reloading, this variable is set to True.  Setting it False ensures that the player finishes reloading when they switch weapons.
		// StopCoroutine by name stops only a Reload coroutine that was started by name on that
		// same component.
		CurrentWeaponBehaviorComponent.StopCoroutine("Reload");
		
		// Subtracting deltaTime sets switchTime to the previous frame's time, which Update
		// compares against its 0.87-second window.
		switchTime = Time.time - Time.deltaTime;
		
		if(Time.timeSinceLevelLoad > 2) {
AudioSource.PlayClipAtPoint(changesnd,mainCamTransform.position);
			Camera.main.animation.Rewind ("CameraSwitch");
			Camera.main.animation.CrossFade ("CameraSwitch", 0.35f, PlayMode.StopAll);
		}
		
		// Puts the outgoing weapon into its sprint pose, or leaves it at the end of that clip when
		// the player can run; the clip depends on PistolSprintAnim.
		if(!CurrentWeaponBehaviorComponent.PistolSprintAnim)
		{
			if(!FPSWalkerComponent.canRun)
			{
				weaponOrder[currentWeapon].animation["RifleSprinting"].normalizedTime = 0; // Makes sure the rifle is showing in the "sprinting" position.
				weaponOrder[currentWeapon].animation["RifleSprinting"].speed = 1.5f; // 0.75 works good here too.
				weaponOrder[currentWeapon].animation.CrossFade("RifleSprinting", 0.00025f, PlayMode.StopAll); // 0.00025 works the best of all so far.
			}
			else
			{
				weaponOrder[currentWeapon].animation["RifleSprinting"].normalizedTime = 1.0f; // Makes sure the rifle is showing in the "neutral" position.
			}
		}
		else
		{
			if(!FPSWalkerComponent.canRun)
			{
				weaponOrder[currentWeapon].animation["PistolSprinting"].normalizedTime = 0;
				weaponOrder[currentWeapon].animation["PistolSprinting"].speed = 1.5f;
				weaponOrder[currentWeapon].animation.CrossFade("PistolSprinting", 0.00025f, PlayMode.StopAll);
			}
			else
			{
				weaponOrder[currentWeapon].animation["PistolSprinting"].normalizedTime = 1.0f;
			}
		}
		
		// A nonzero meleeSwingDelay lowers the weapon further, with switchMove at -1.2 instead of
		// -0.4, before the 0.2-second wait.
		if(Time.timeSinceLevelLoad > 2) {
			if(CurrentWeaponBehaviorComponent.meleeSwingDelay == 0)
			{
				IronsightsComponent.switchMove = -0.4f;
			}
			else
			{
				IronsightsComponent.switchMove = -1.2f;
			}
			
			yield return new WaitForSeconds(0.2f);
		}
		
		// Exactly one entry, the one at index, ends up active; every other entry is deactivated.
		for(int i = 0; i < weaponOrder.Length; i++)
		{
			if(i == index){
				weaponOrder[i].SetActive(true);
				currentWeapon = index;
				Gamemanage.pweapon = currentWeapon;
				// Adds (0, y - 0.3, 0) to the local position, so y becomes 2y - 0.3; for example,
				// 0.1 becomes -0.1 and 0.3 stays 0.3.
				weaponOrder[i].transform.localPosition = weaponOrder[i].transform.localPosition + new Vector3(0,weaponOrder[i].transform.localPosition.y - 0.3f,0);
				
				if(Time.timeSinceLevelLoad > 2) {
					IronsightsComponent.switchMove = 0;
				}
				
				// When the player can't run, the new weapon's sprint clip plays backward from its
				// end; otherwise it plays forward from its end, so it holds the final frame.
				if(!weaponOrder[i].GetComponent<WeaponBehavior>().PistolSprintAnim)
				{
					if(!FPSWalkerComponent.canRun)
					{
						weaponOrder[i].animation["RifleSprinting"].normalizedTime = 1.0f;  // Makes sure the pistol is showing in the "sprinting" position.
						weaponOrder[i].animation["RifleSprinting"].speed = -1.5f;
						weaponOrder[i].animation.CrossFade("RifleSprinting", 0.00025f, PlayMode.StopAll);
					}
					else
					{
						weaponOrder[i].animation["RifleSprinting"].normalizedTime = 1.0f;
						weaponOrder[i].animation["RifleSprinting"].speed = 1.5f;
						weaponOrder[i].animation.CrossFade("RifleSprinting", 0.00025f, PlayMode.StopAll);
					}
				}
				else
				{
					if(!FPSWalkerComponent.canRun)
					{
						weaponOrder[i].animation["PistolSprinting"].normalizedTime = 1.0f;
						weaponOrder[i].animation["PistolSprinting"].speed = -1.5f;
						weaponOrder[i].animation.CrossFade("PistolSprinting", 0.00025f, PlayMode.StopAll);
					}
					else
					{
						weaponOrder[i].animation["PistolSprinting"].normalizedTime = 1.0f;
						weaponOrder[i].animation["PistolSprinting"].speed = 1.5f;
						weaponOrder[i].animation.CrossFade("PistolSprinting", 0.00025f, PlayMode.StopAll);
					}
				}
				
				// Ironsights and CameraKick are pointed at the newly active weapon so that aiming
				// and recoil act on it.
				IronsightsComponent.gun = weaponOrder[i].transform;
				IronsightsComponent.gunObj = weaponOrder[i];
				CameraKickComponent.gun = weaponOrder[i];
			}else{
				// Hidden weapons are parked at this object's position with their sprint clips at
				// the end and sprintState set, ready for the next time they are drawn.
				weaponOrder[i].transform.position = myTransform.position;
				
				if(!weaponOrder[i].GetComponent<WeaponBehavior>().PistolSprintAnim)
				{
					weaponOrder[i].animation["RifleSprinting"].normalizedTime = 1.0f;
				}
				else
				{
					weaponOrder[i].animation["PistolSprinting"].normalizedTime = 1.0f;
				}
				
				weaponOrder[i].GetComponent<WeaponBehavior>().sprintState = true;
				
				weaponOrder[i].SetActive(false);
			}
	    }
	}
	#endregion
}
