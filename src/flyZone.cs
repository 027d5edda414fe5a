/*
 * Trigger volume that sets the water flags on the player's FPSRigidBodyWalker and shows per-level
 * hint text through Gamemanage.movewords or FPSPlayer.showMessage. OnTriggerStay calls EnterWater
 * every physics step while Gamemanage.canfly is set, OnTriggerEnter calls it once for an airborne
 * player, and OnTriggerExit clears the flags again. EnterWater branches on the loaded level name
 * and on this object's name, and one-shot booleans keep timers and hints from repeating. Start
 * must run first, since every handler reads playerObj.
 */
using UnityEngine;

public class flyZone : MonoBehaviour {

    /// <summary>
    /// playerObj and weaponObj are taken in Start from the CameraKick component on the main camera,
    /// so Camera.main must carry one.
    /// </summary>
    GameObject playerObj;//得到player  对象节点
    GameObject weaponObj;//武器对象
    /// <summary>
    /// Set when swimStartTime is stamped, so it is stamped only once per stay in the water;
    /// OnTriggerExit clears it.
    /// </summary>
    bool swimTimeState;//游泳标志
    /// <summary>
    /// Set after holdingBreath, diveStartTime and the Lel05 message are applied, so they happen
    /// once; only the non-Lel05 path clears it, not OnTriggerExit.
    /// </summary>
    bool holdBreathState;
    /// <summary>
    /// Guards the one-time hint in 1shootgame01 and 1shootgame02; nothing resets it, so each
    /// instance shows its hint once.
    /// </summary>
    bool isshow;
    float particlesYPos;//粒子Y 轴变量
    float particleForwardPos;//粒子方向向前的变量
    Vector3 splashPos;//涟漪位置变量
    Vector3 trailPos;//尾巴位置变量
    float splashTrailTime;
    public bool underwaterFogEnabled;
    public float underwaterLinearFogStart;
    public Color underwaterSunightColor = new Color(0.15f, 0.32f, 0.4f, 1.0f);//游泳接触阳光的片色
    Color origSunightColor = new Color(0.15f, 0.32f, 0.4f, 1.0f);

    public FogMode underwaterFogMode = FogMode.Linear;
    public Color underwaterFogColor = new Color(0.15f, 0.32f, 0.4f, 1.0f);
    public Color underwaterLightColor = new Color(0.15f, 0.32f, 0.4f, 1.0f);
    public float underwaterFogDensity = 0.15f;
    public float underwaterLinearFogEnd = 15.0f;

    FogMode origFogMode = FogMode.Linear;
    Color origFogColor = new Color(0.15f, 0.32f, 0.4f, 1.0f);
    Color origLightColor = new Color(0.15f, 0.32f, 0.4f, 1.0f);
    float origFogDensity = 0.15f;
    float origLinearFogStart = 15.0f;
    float origLinearFogEnd = 30.0f;
    bool fogEnabled;
    Transform myTransform;
    Transform mainCamTransform;
    void Start()
    {
        myTransform = transform;
        mainCamTransform = Camera.main.transform;
        playerObj = mainCamTransform.GetComponent<CameraKick>().playerObj;
        weaponObj = mainCamTransform.GetComponent<CameraKick>().weaponObj;
    }

    void OnTriggerStay(Collider col)
    {
        if (!Gamemanage.canfly)
        {
            return;
        }
        EnterWater(col);//进入水
    }

    void OnTriggerEnter(Collider col)
    {
        // A prop above this trigger's top minus 0.3 meets the outer condition, but the inner
        // Player check leaves it with no effect. This path, unlike OnTriggerStay, does not check
        // canfly.
        FPSRigidBodyWalker fpsCtrl = playerObj.GetComponent<FPSRigidBodyWalker>();//将对象刚体状态给fpsCtrl 
        string hitTag = col.gameObject.tag;
        Transform hitTransform = col.gameObject.transform;
        if ((hitTag == "Player" && (fpsCtrl.jumping || !fpsCtrl.grounded))
            || ((hitTag == "Usable" || hitTag == "Metal" || hitTag == "Wood" || hitTag == "Glass" || col.gameObject.name == "Chest")
            && (hitTransform.position.y > myTransform.collider.bounds.max.y - 0.3f)))
        {
            if (hitTag == "Player")
            {
                EnterWater(col);
            }
        }
    }
    void EnterWater(Collider col)//进入水
    {
        // Behaviour is chosen by the loaded level name and this object's name. The tutorial blocks
        // do not return, so control goes on to the Lel05 test below and, outside Lel05, to the fly
        // and swim handling.
        FPSRigidBodyWalker fpsCtrl = playerObj.GetComponent<FPSRigidBodyWalker>();//将对象刚体状态给fpsCtrl 
        if (Application.loadedLevelName == "firstLel06")
        {
            if (col.gameObject.tag == "Player")
            {
                // movewindows is set for any object name in this level, while movewords changes
                // only for jiaochen1 and jiaochen3; jiaochen2 uses showMessage instead.
                Gamemanage.movewindows = true;
                if (gameObject.name == "jiaochen1")
                {
                    Gamemanage.movewords = "教程关：鼠标右键点击教程机器人对话";
                }
                else if (gameObject.name == "jiaochen2")
                {
                    playerObj.GetComponent<FPSPlayer>().showMessage(Color.white, "鼠标左键射击，消灭敌人！");
                }
                else if (gameObject.name == "jiaochen3")
                {
                    Gamemanage.movewords = "很棒，战士你表现的很好，进入传送门进入教程二。";
                }
             
            }
           

        }

        if (Application.loadedLevelName == "firstLel206")
        {
            if (col.gameObject.tag == "Player")
            {


                // Here movewindows is set only for jiaochen1; jiaochen2 and jiaochen3 show their
                // text through FPSPlayer.showMessage.
                if (gameObject.name == "jiaochen1")
                {
                    Gamemanage.movewindows = true;
                    Gamemanage.movewords = "教程关二，地面上有武器可以捡，靠近鼠标右键拾取。宝箱也一样";
                }
                if (gameObject.name == "jiaochen2")
                {
                    playerObj.GetComponent<FPSPlayer>().showMessage(Color.white, "右键点宝箱，按ESC键进入背包。");
                }
                if (gameObject.name == "jiaochen3")
                {
                    playerObj.GetComponent<FPSPlayer>().showMessage(Color.white, "鼠标右键使用法术变身老鼠，再次右键恢复原状。");
                }
            }
        }



        // In Lel05 only breath holding and the hint are handled; inWater, swimming and belowWater
        // are not touched by this branch.
        if (Application.loadedLevelName == "Lel05")
        {
            if (col.gameObject.tag == "Player")
            {

                if (Application.loadedLevelName == "Lel05")
                {
                    // diveStartTime is stamped on the first entry only; holdBreathState stays set,
                    // so re-entering neither restamps it nor repeats the message.
                    if (!holdBreathState)
                    {
                        fpsCtrl.holdingBreath = true;//屏住呼吸
                        fpsCtrl.diveStartTime = Time.time;//潜水开始时间
                        Gamemanage.movewindows = true;
                        Gamemanage.movewords = "这个森林充满了毒气，我感觉自己快要中毒了。";
                        holdBreathState = true;
                    }
                    // Marker height: with the water top at 10 the limit is 7.96. A camera at 7
                    // gives y 7 and a point 3.25 units ahead, while a camera at 9 gives y 7.96
                    // directly below it.
                    if (myTransform.collider.bounds.max.y - 2.04f > mainCamTransform.position.y)//碰到的游泳池max 大与  相机y位置
                    {
                        particlesYPos = mainCamTransform.position.y;
                        particleForwardPos = 3.25f;
                    }
                    else//游泳池小于 相机的y位置
                    {
                        particlesYPos = myTransform.collider.bounds.max.y - 2.04f;
                        particleForwardPos = 0.0f;
                    }
                    Vector3 pos = new Vector3(mainCamTransform.position.x, particlesYPos, mainCamTransform.position.z) + mainCamTransform.forward * particleForwardPos;
                }
                else//如果是其他场景    
                {
                    if (holdBreathState)
                    {
                        fpsCtrl.holdingBreath = false;
                        holdBreathState = false;
                    }

                    // With no movement input, the point sits at the player's x and z, just 0.0005
                    // above the water top.
                    if (fpsCtrl.inputY == 0 && fpsCtrl.inputX == 0)
                    {
                        Vector3 pos = new Vector3(playerObj.transform.position.x,
                                                  myTransform.collider.bounds.max.y + 0.0005f,
                                                  playerObj.transform.position.z);
                    }
                }
            }
        }
        else
        {
            // The hints for 1shootgame01 and 1shootgame02 come before the fly checks below, so
            // they appear even when flying is off.
            if (Application.loadedLevelName == "1shootgame01")
            {
                if (!isshow)
                {
                    if (Gamemanage.isfist)
                    {
                        isshow = true;
                        Gamemanage.movewindows = true;
                        Gamemanage.movewords = "在村子里找到爱丽丝，右键点击她可以对话。地图上的红点为传送门。";
                    }
                    else
                    {
                        isshow = true;
                        Gamemanage.movewindows = true;
                        Gamemanage.movewords = "E键选择方块类型，靠近方块，右键放置方块/左键销毁。游戏中按ESC键后才会保存建筑！";
                    }
                }
              

            }
            if (Application.loadedLevelName == "1shootgame02")
            {
                if (!isshow)
                {
                    isshow = true;
                    Gamemanage.movewindows = true;
                    Gamemanage.movewords = "E键选择方块类型，靠近方块，右键放置方块/左键销毁。快速点击空格两次起飞，再次操作恢复行走模式。游戏中按ESC键后才会保存建筑！";
                }
                
            }
            // Both Gamemanage.canfly and Gamemanage.onfly must be true; otherwise swimming and
            // belowWater are cleared and the method returns before inWater is set.
            if (!Gamemanage.canfly)
            {
                fpsCtrl.swimming = false;
                fpsCtrl.belowWater = false;
                return;
            }
            if (!Gamemanage.onfly)
            {
                fpsCtrl.swimming = false;
                fpsCtrl.belowWater = false;
                return;
            }
            if (col.gameObject.tag == "Player")
            {
                fpsCtrl.inWater = true;
                // Compares the player's collider top with this trigger's top. With the water top
                // at 10, a player top of 10.7 gives not swimming, 10.55 gives swimming but not
                // belowWater, and 10.45 gives both. When not swimming, belowWater keeps its last
                // value.
                if (col.gameObject.collider.bounds.max.y - 0.6f <= myTransform.collider.bounds.max.y)
                {
                    fpsCtrl.swimming = true;

                    if (!swimTimeState)//游泳状态是false的话
                    {
                        fpsCtrl.swimStartTime = Time.time;//游泳的时间
                        swimTimeState = true;
                    }

                    if (col.gameObject.collider.bounds.max.y - 0.5f <= myTransform.collider.bounds.max.y)
                    {
                        fpsCtrl.belowWater = true;
                    }
                    else
                    {
                        fpsCtrl.belowWater = false;
                    }
                }
                else
                {
                    fpsCtrl.swimming = false;
                }

                if (Application.loadedLevelName == "Lel05")
                {
                    if (!holdBreathState)
                    {
                        fpsCtrl.holdingBreath = true;//屏住呼吸
                        fpsCtrl.diveStartTime = Time.time;//潜水开始时间
                        Gamemanage.movewindows = true;
                        Gamemanage.movewords = "这个森林充满了毒气，我感觉自己快要中毒了。";
                        holdBreathState = true;
                    }
                    if (myTransform.collider.bounds.max.y - 2.04f > mainCamTransform.position.y)//碰到的游泳池max 大与  相机y位置
                    {
                        particlesYPos = mainCamTransform.position.y;
                        particleForwardPos = 3.25f;
                    }
                    else//游泳池小于 相机的y位置
                    {
                        particlesYPos = myTransform.collider.bounds.max.y - 2.04f;
                        particleForwardPos = 0.0f;
                    }
                    Vector3 pos = new Vector3(mainCamTransform.position.x, particlesYPos, mainCamTransform.position.z) + mainCamTransform.forward * particleForwardPos;
                }
                else
                {
                    // Outside Lel05, a breath hold set by this component is released.
                    if (holdBreathState)
                    {
                        fpsCtrl.holdingBreath = false;
                        holdBreathState = false;
                    }

                    if (fpsCtrl.inputY == 0 && fpsCtrl.inputX == 0)
                    {
                        Vector3 pos = new Vector3(playerObj.transform.position.x,
                                                  myTransform.collider.bounds.max.y + 0.0005f,
                                                  playerObj.transform.position.z);
                    }
                }
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        // Leaving clears inWater, swimming, belowWater and holdingBreath, permits a water jump,
        // and clears swimTimeState so the next entry restamps swimStartTime; holdBreathState is
        // left set.
        FPSRigidBodyWalker fpsCtrl = playerObj.GetComponent<FPSRigidBodyWalker>();

        if (col.gameObject.tag == "Player")
        {
            swimTimeState = false;//游泳状态设置成false

            fpsCtrl.inWater = false;
            fpsCtrl.swimming = false;
            fpsCtrl.belowWater = false;
            fpsCtrl.canWaterJump = true;//允许跳跃
            fpsCtrl.holdingBreath = false;
        }
    }

}
