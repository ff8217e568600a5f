/*
 * Drives one combat car every frame. When its tag differs from Global.TAG, a NavMeshAgent steers
 * it along the scene's waypoint array; otherwise it only reacts to state that AndroidPlayer sets.
 * Start picks the player's car and thunder effects from Global.CARNUMBER and sets up half-second
 * timers for the waypoint index, distance, relative position and detail models. Update reads those
 * cached values to aim the turrets, choose weapons, slide sideways, drop bombs or nails and draw
 * the thunder beam. Static fields such as blood, ShotTarget and ifConn are shared by every Car5
 * instance, and damage is dealt by lowering the static blood fields of the car classes.
 */
using UnityEngine;
using System.Collections;

public class Car5 : MonoBehaviour
{
    public GameObject car0;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    private NavMeshAgent nma;//通过该组件控制车辆移动
    public Transform[] road;
    /// <summary>
    /// Index into road; the waypoint routines advance it and Update reads road[i] every frame, so
    /// it must always stay inside the road array.
    /// </summary>
    private int i = 0;//控制当前部门target 的数值
    private Vector3 curPosition;//路线上指定的下一个target的坐标
    private int index_srand = 0;
    /// <summary>
    /// Stays 0, so a shortcut is taken when Random.Range(-2, 2) rolls 0, one chance in four.
    /// </summary>
    private int index_match;
    public Transform particle_boom;  //爆炸特效2
    public int index_boom;
    public Transform boomPoint;  //爆炸特效1

    public GameObject player;
    private Vector3 vec;
    /// <summary>
    /// Dot product of the unit direction to the player with this car's forward, in [-1, 1].
    /// </summary>
    private float ans_forward;//判断对方车辆和本车辆的位置关系，forward为正则是在前面，反之则在后面
    private float ans_right;//判断对方车辆和本车辆的位置关系，right为正则是在右边，反之则在左边
    private bool ifMoveLeft;
    private bool ifMoveRight;
    private float distance = 0;//两者之间的距离
    //车辆距离由远到近分三挡（30,50,70）
    public GameObject underJQ;
    public GameObject underZL;//30
    public GameObject underR;//70
    public GameObject highModel;
    public GameObject lowModel;//50
    public Transform JQRotation;//机枪旋转对象
    public Transform ZLRotation;//重炮旋转对象 
    public Transform _JQRotation;//机枪旋转目标
    public Transform _ZLRotation;//重炮旋转目标
    public float angle;
    public int bulletParticleIndex = 0;
    public GameObject gunFireJQ;
    public GameObject gunFireZL;
    /// <summary>
    /// Last blood value seen; Update compares it with blood to detect new damage once per drop.
    /// </summary>
    private int bloodBeShotted = 2800;
    private float tim = 2f;
    public Transform[] particle_bullet = new Transform[5];//机枪的子弹（用于爆炸特效）
    public Transform[] bullet = new Transform[5];

    private bool ifShot = false;//判断是否可以开枪射击
    public Transform[] rocket = new Transform[4];//火箭弹
    private int indexRocket = 0;

    /// <summary>
    /// Static, so one car's thunder attack turns the beam on or off for every Car5.
    /// </summary>
    public static bool ifConn = false;//判断是否锁定目标
    public GameObject myThunder;//电特效
    public Transform thunderForward;
    public Transform thunderBack;
    public Transform thunderBackPoint;//车模型上的射电点
    public Transform targetThunderForwardPoint;
    public Transform[] thunderForwardPoint = new Transform[6];//射电目标点（thunderForward）
    public GameObject[] thunder = new GameObject[6];//射电球
    public GameObject thunderWeapon;//射电特效系统
    public Transform backDoor;
    private bool ifBackOpen = false;
    private int indexWeapon = 0;//武器系统判断
    public Transform backBoom;//尾部抛物——炸弹
    private int indexBullet = 0;
    public Transform backNail;//尾部抛物——铁钉

    //各武器的发射点
    public Transform shotPointJQ;
    public Transform shotPointZL;
    public Transform shotPointR;
    public Transform shotPointYT;//尾部抛物点

    /// <summary>
    /// Static and shared by every Car5, so a target chosen by one car is seen by all of them.
    /// </summary>
    public static GameObject ShotTarget = null;
    public int shotState = 0;
    private float shotStateInterval = 4;
    private int throwBoomsState = 0;
    private float throwBoomsInterval = 4;
    private int throwNailState = 0;
    private float throwNailInterval = 4;

    private float shotTim = 5;// 控制切换攻击目标的时间
    private float escapeTim = 4;//控制逃跑切逃跑方式的时间

    /// <summary>
    /// Static health shared by all Car5 instances; RoadBoom and ThunderAttack subtract from it, and
    /// below zero Update bleeds off speed.
    /// </summary>
    public static int blood = 2800;

    public static int Blood = 2800;

    /// <summary>
    /// Whole seconds of forced stop; each speedDownTim coroutine takes one off after a second.
    /// </summary>
    public static float timSpeedDown = 0;//减速时间

    public static int curBallNum = 0;//判断正处于第几点

    public static bool ifBehind;

    public Animation cameraShake;//震动效果实现

    public GameObject wheelBack;
    public GameObject wheelFrontRight;
    public GameObject wheelFrontLeft;
    public GameObject emptyFrontRight;
    public GameObject emptyFrontLeft;
    private float angleForWheel = 0.0f;
    // Use this for initialization
    void Start()
    {
        // Statics are reset here because they keep their values across scene loads.
        curBallNum = 0;
        blood = 2800;
        Blood = 2800;

        // Only a car whose tag is not the player tag gets a nav agent, a target player and the
        // repeating timers; the player's copy skips all of this.
        if (transform.tag != Global.TAG)
        {

            index_match = 0;
            nma = GetComponent<NavMeshAgent>();
            nma.acceleration = 5;
            // The same index picks the player's car, its thunder ball and the point the beam
            // reaches, so the three arrays must be filled in matching order.
            switch (Global.CARNUMBER)//获取当前对象
            {
                case 0:
                    player = car0;
                    myThunder = thunder[0];
                    targetThunderForwardPoint = thunderForwardPoint[0];
                    break;
                case 1:
                    player = car1;
                    myThunder = thunder[1];
                    targetThunderForwardPoint = thunderForwardPoint[1];
                    break;
                case 2:
                    player = car2;
                    myThunder = thunder[2];
                    targetThunderForwardPoint = thunderForwardPoint[2];
                    break;
                case 3:
                    player = car3;
                    myThunder = thunder[3];
                    targetThunderForwardPoint = thunderForwardPoint[3];
                    break;
                case 4:
                    player = car4;
                    myThunder = thunder[4];
                    targetThunderForwardPoint = thunderForwardPoint[4];
                    break;
                case 5:
                    player = car5;
                    myThunder = thunder[5];
                    targetThunderForwardPoint = thunderForwardPoint[5];
                    break;
            }
            // Each scene has its own waypoint layout, so a different routine advances i; the snow
            // route starts at waypoint 39.
            if (Application.loadedLevelName == "4_dead race scene")
            {
                InvokeRepeating("Ichange", 1f, 0.5f);
            }
            else if (Application.loadedLevelName == "5_SnowMountain")
            {
                i = 39;
                InvokeRepeating("IchangeSnow", 1f, 0.5f);
            }
            else if (Application.loadedLevelName == "6_City")
            {
                InvokeRepeating("IchangeCity", 1f, 0.5f);
            }
            InvokeRepeating("PlayerDistance", 1f, 0.5f);
            InvokeRepeating("PlayerPosition", 1f, 0.5f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(tag == Global.TAG)
        {
            // The IsInvoking check keeps at most one pending explosion, so standing in a death
            // area costs at most one RoadBoom roll at a time.
            if (AndroidPlayer.ifDeathArea && !IsInvoking("RoadBoom"))
            {
                Invoke("RoadBoom", 0.01f);
            }
		    // Fires once per drop in health. For example, blood falling from 2800 to 2720 starts
		    // BeShot, and bloodBeShotted becomes 2720 so it fires again only on the next drop.
		    if (bloodBeShotted > blood)//控制该变量的值，使其在玩家击打过该车之后变为false，表明需要添加场景特效
            {
                StartCoroutine (BeShot ());
			    bloodBeShotted = blood;
            }
        }
        
        // Once health is negative, speed drops by one unit per frame until it reaches zero.
        if (blood <0 )
        {
            if (tag != null && tag == Global.TAG)
            {
                if (AndroidPlayer.carSpeed > 0)
                {
                    AndroidPlayer.carSpeed--;
                }
            }
            else
            {
                if (nma.speed > 0)
                {
                    nma.speed--;
                }
            }
        }
        if (Global.TAG == tag)
        {
            if (AndroidPlayer.daodanTarget)
            {
                ShotTarget = AndroidPlayer.daodanTarget;
            }
        }
        if (ShotTarget)
        {
           
            // Uses the aim helper's rotation from the previous frame, so a target that swings more
            // than 45 degrees off the car's heading is dropped, not tracked.
            angle = Quaternion.Angle(_JQRotation.transform.rotation, transform.rotation);
            //具体角度判断------现在为大致位置判断
            if (angle < 45)
            {
                ifShot = true;
                _JQRotation.transform.LookAt(ShotTarget.transform);
                _ZLRotation.transform.LookAt(ShotTarget.transform);
                // Lerp at Time.deltaTime * 10 turns the turret part of the way toward the helper
                // each frame, so it swings smoothly and does not snap.
                JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
                ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
            }
            else
            {
                ifShot = false;
                ShotTarget = null;
                if (tag == Global.TAG)
                {
                    AndroidPlayer.daodanTarget = null;
                }
            }
        }
        else
        {
            ifShot = false;
            // With no target, the helpers are set to the car's heading and the turrets ease back
            // to face forward.
            _JQRotation.transform.rotation = transform.rotation;
            _ZLRotation.transform.rotation = transform.rotation;
            JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
            ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
        }
        //满足条件时，则爆炸会连锁
        if (AndroidPlayer.roadTrigger && AndroidPlayer.roadCar5 && blood >= 0 && !IsInvoking("RoadBoom"))
        {
            Invoke("RoadBoom", 2f);
        }
     
        // All AI combat and evasion runs only while the race is on and the player is under 100
        // units away.
        if (Global.TAG != tag && S4BG.ifRace && distance < 100)
        {            
            ShotState();
            if(ShotTarget != null)
            {
                // The integer Random.Range excludes the maximum, giving -10 to 9. Rolls of -10 to
                // 5 (16 of 20) try the machine gun and 6 to 8 the cannon. A low roll while the
                // machine gun is still pending falls through to the cannon test.
                indexWeapon = Random.Range(-10, 10);
                if (indexWeapon < 6 && !IsInvoking("JQShot") && ifShot)//发射机枪子弹的条件
                {
                    Invoke("JQShot", 0.2f);
                }
                else if (indexWeapon < 9 && !IsInvoking("ZLShot") && ifShot)//发射重炮的条件
                {
                    Invoke("ZLShot", 0.1f);
                }
                else if (!IsInvoking("RShot") && ShotTarget == player && distance < 80)//发射火箭弹的条件
                { }
            }
            
            //按要求，横向行驶
            if (ifMoveLeft)
            {
                // PlayerPosition starts this slide when the player is within 5 units; the slide
                // stops beyond 8, so the car moves about 3 units before it can be triggered again.
                transform.Translate(Vector3.left * Time.deltaTime * 3);
                if (Vector3.Distance(player.transform.position, transform.position) > 8)
                {
                    ifMoveLeft = false;
                }
            }
            if (ifMoveRight)
            {
                transform.Translate(Vector3.right * Time.deltaTime * 3);
                if (Vector3.Distance(player.transform.position, transform.position) > 8)
                {
                    ifMoveRight = false;
                }
            }
            //触发抛物事件
            if (ans_forward < 0 && distance < 30)
            {
                if (!IsInvoking("ThrowBooms"))
                {
                    Invoke("ThrowBooms", 0);
                }
            }
            else
            {
                ifConn = false;
            }
            if (ans_forward < 0 && distance > 10 && distance < 100)
            {
                if (!IsInvoking("ThrowNail"))
                {
                    Invoke("ThrowNail", 0);
                }
            }
            //触发减速
            if (timSpeedDown > 0 && nma.speed > 0)
            {
                if (!IsInvoking("SpeedDownTim"))
                {
                    Invoke("SpeedDownTim", 0);
                }
                nma.speed = 0;
            }
            //射电武器
            if (ifConn)
            {
                SetFalseThunder();
                thunderWeapon.SetActive(true);
                thunderForward.position = thunderBackPoint.position;
                // Lerp with t = 1 lands exactly on the target, so the beam's far end jumps
                // straight to the player's thunder point.
                thunderBack.position = Vector3.Lerp(thunderBack.position, targetThunderForwardPoint.position, 1);

            }
            else
            {
                thunderWeapon.SetActive(false);
                // Collapsing the back end onto the front leaves a zero-length beam while it is
                // hidden.
                thunderBack.position = thunderForward.position;
            }
        }
        //NMA路径测试   
        curPosition = road[i].position;
        if(S4BG.ifRace && Global.TAG != tag)
        {
			// Acceleration ramps from the starting 5 up to 35 at 10 per second, taking about three
			// seconds.
			if (nma.acceleration < 35) 
			{
				nma.acceleration += Time.deltaTime * 10;
			}
				nma.SetDestination (curPosition);

		// Wheel spin in degrees per frame is twice the agent speed, so it scales with frame rate.
		wheelBack.transform.Rotate(Vector3.up * nma.speed * 2);
		wheelFrontLeft.transform.Rotate(Vector3.up * nma.speed * 2);
		wheelFrontRight.transform.Rotate(Vector3.up*nma.speed*2);

		// The dot of the unit direction to the waypoint with the car's right is in [-1, 1]. Times
		// 35 it gives the steer angle: a waypoint 45 degrees to the right gives about 0.707, so
		// about 24.7 degrees.
		angleForWheel = Vector3.Dot ((curPosition - transform.position).normalized, transform.right);
		emptyFrontLeft.transform.localEulerAngles = new Vector3 (emptyFrontLeft.transform.localEulerAngles.x, Mathf.LerpAngle (emptyFrontLeft.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontLeft.transform.localEulerAngles.z);
		emptyFrontRight.transform.localEulerAngles = new Vector3 (emptyFrontRight.transform.localEulerAngles.x, Mathf.LerpAngle (emptyFrontRight.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontRight.transform.localEulerAngles.z);
        }
    }
    //测试点切换(不同场景不同路线)
    void Ichange()
    {
        // The index advances only within 20 units of the current waypoint; checked every half
        // second.
        if (Global.TAG != tag && Vector3.Distance(transform.position, road[i].position) < 20)
        {
            // Main loop waypoints are 0 to 40. At 0, 8 and 11 a one-in-four roll jumps to 50, 60
            // or 70, and the i++ below makes that 51, 61 or 71.
            if (i + 1 < 41)//路径总长是40个点
            {
                curBallNum++;
                if (i == 0)
                {
                    index_srand = Random.Range(-2, 2);
                    if (index_srand == index_match)
                        i = 50;

                }

                if (i == 8)
                {
                    index_srand = Random.Range(-2, 2);
                    if (index_srand == index_match)
                        i = 60;
                }
                if (i == 11)
                {
                    index_srand = Random.Range(-2, 2);
                    if (index_srand == index_match)
                        i = 70;
                }

                i++;
            }
            else if (i + 1 == 41)
            {
                curBallNum++;
                i = 0;
            }
            //继续执行分岔路
            else
            {
                // Shortcut branches step until they run past their end and rejoin the loop. For
                // example, from 8 the jump gives 61, steps through 66, then 67 maps back to 27.
                curBallNum++;
                i++;
                if (i == 56)
                    i = 6;
                else if (i == 67)
                    i = 27;
                else if (i == 73)
                    i = 21;
            }
        }
    }
    //第二个场景的路线切换
    void IchangeSnow()
    {
        if (Global.TAG != tag && Vector3.Distance(transform.position, road[i].position) < 20)
        {
            // Loops over waypoints 0 to 40, with 40 wrapping to 0.
            if (i < 40)
            {
                curBallNum++;
                i++;
            }
            else
            {
                curBallNum++;
                i = 0;
            }
        }
    }
    //第三个场景的路线切换
    void IchangeCity()
    {
        // City uses a wider 30-unit radius and waypoints 0 to 20.
        if (Global.TAG != tag && Vector3.Distance(transform.position, road[i].position) < 30)
        {
            if (i < 20)
            {
                curBallNum++;
                i++;
            }
            else
            {
                curBallNum++;
                i = 0;
            }
        }
    }

    void RoadBoom()
    {
        // The range 1 to 5 excludes 6, so a hit happens one time in five.
        index_boom = Random.Range(1, 6);
        if (index_boom == 5)
        {
            if (Global.CARNUMBER == 5)
            {
                // When the player drives this car type, the blast only lands while player speed is
                // at least 2.
                if (AndroidPlayer.carSpeed >= 2)
                {
                    cameraShake.CrossFade("Shake1");
                    blood -= 200;
                    // Places the blast randomly within ±3 units on x and z around boomPoint.
                    Instantiate(particle_boom, new Vector3(boomPoint.transform.position.x + Random.Range(-3f, 3f), boomPoint.transform.position.y, boomPoint.transform.position.z + Random.Range(-3f, 3f)), boomPoint.transform.rotation);
                }
            }
            else
            {
                cameraShake.CrossFade("Shake1");
                blood -= 200;
                Instantiate(particle_boom, new Vector3(boomPoint.transform.position.x + Random.Range(-3f, 3f), boomPoint.transform.position.y, boomPoint.transform.position.z + Random.Range(-3f, 3f)), boomPoint.transform.rotation);
            }
        }
    }

    void PlayerPosition()
    {
        // Both dot products use the unit direction, so each is the cosine of the angle to the
        // player along that axis.
        vec = (player.transform.position - transform.position).normalized;
        ans_forward = Vector3.Dot(vec, transform.forward);
        ans_right = Vector3.Dot(vec, transform.right);
        //横向行驶
        if (ans_right > 0 && Vector3.Distance(player.transform.position, transform.position) < 5)
        {
            ifMoveLeft = true;
        }
        if (ans_right < 0 && Vector3.Distance(player.transform.position, transform.position) < 5)
        {
            ifMoveRight = true;
        }
        // distance comes from PlayerDistance's last half-second tick, so it can lag this direction
        // by one tick.
        if (ans_forward > 0 && distance > 30 && distance < 150)
        {
            ifBehind = true;
        }
        else
        {
            ifBehind = false;
        }
    }

    void PlayerDistance()
    {
        distance = Vector3.Distance(player.transform.position, transform.position);//每0.5s更改一次距离
        //定时跟车辆距离
        if (ans_forward > 0 && blood >= 0)
        {
            nma.speed = 34;
        }
        else if (blood >= 0)
        {
            nma.speed = 28;
        }
        //逐级渐进直到消失（为了让远处看起来模型依然存在，故采用该种方法）
        if (distance > 30)
        {
            underJQ.SetActive(false);
            underZL.SetActive(false);
        }
        else
        {
            underJQ.SetActive(true);
            underZL.SetActive(true);
        }

        if (distance > 50)
        {
            lowModel.SetActive(true);
            highModel.SetActive(false);
        }
        else
        {
            highModel.SetActive(true);
            lowModel.SetActive(false);
        }

        if (distance > 70)
        {
            underR.SetActive(false);

        }
        else
        {
            underR.SetActive(true);

        }


    }

    void ShotState()
    {

        // Called each frame from Update, so subtracting deltaTime gives a 4-second re-roll.
        shotStateInterval -= Time.deltaTime;
        if (shotStateInterval < 0)
        {
            // Rolls run from Global.SHOTRANGEMIN to 29. Below 20 there is no target, 20 to 25 pick
            // car0 to car5, and 26 to 29 pick the player; raising the minimum lowers the no-target
            // share.
            shotState = Random.Range(Global.SHOTRANGEMIN, 30);//按照设定的优先级切目标，也是实现不断切换目标的关键代码
            if (shotState < 20)
            {
                ShotTarget = null;
            }
            else if (shotState == 20)
            {
                ShotTarget = car0;
            }
            else if (shotState == 21)
            {
                ShotTarget = car1;
            }
            else if (shotState == 22)
            {
                ShotTarget = car2;
            }
            else if (shotState == 23)
            {
                ShotTarget = car3;
            }
            else if (shotState == 24)
            {
                ShotTarget = car4;
            }
            else if (shotState == 25)
            {
                ShotTarget = car5;
            }
            else if (shotState < 30)
            {
                ShotTarget = player;
            }
            shotStateInterval = 4;
        }
    }
    //子弹弹道方式
    void JQShot()
    {
        gunFireJQ.SetActive(true);
        // Reuses a pool of five bullets, cycling indexBullet 0 to 4, and moves the next one to the
        // muzzle with no new instance.
        bullet[indexBullet].transform.position = shotPointJQ.position;
        bullet[indexBullet].rotation = shotPointJQ.rotation;

        bullet[indexBullet].gameObject.SetActive(true);
        if (indexBullet < 4)
        {
            indexBullet++;
        }
        else
        {
            indexBullet = 0;
        }
        RayForParticle(shotPointJQ);
    }

    void ZLShot()
    {
        gunFireZL.SetActive(true);
        // Draws from the same five-bullet pool and index as JQShot.
        bullet[indexBullet].transform.position = shotPointZL.position;
        bullet[indexBullet].rotation = shotPointZL.rotation;
        bullet[indexBullet].gameObject.SetActive(true);
        if (indexBullet < 4)
        {
            indexBullet++;
        }
        else
        {
            indexBullet = 0;
        }
        RayForParticle(shotPointZL);
    }




    void RShot()
    {
        // The index moves before use, so rockets come out in the order 1, 2, 3, 0.
        if (indexRocket < 3)
        {
            indexRocket++;
        }
        else
        {
            indexRocket = 0;
        }
        rocket[indexRocket].transform.position = shotPointR.transform.position;
        rocket[indexRocket].transform.rotation = shotPointR.transform.rotation;
        rocket[indexRocket].gameObject.SetActive(true);
    }

    void ThrowBooms()
    {
        // Update re-invokes this about once a frame while the player stays close behind, so the
        // 4-second countdown runs only during that time.
        throwBoomsInterval -= Time.deltaTime;
        if (throwBoomsInterval < 0)
        {
            // Rolls 6 to 9 drop bombs and open the door; 1 to 5, with health left, start a thunder
            // attack; other rolls do nothing.
            throwBoomsState = Random.Range(Global.THROWRANGEMIN, 10);
            if (throwBoomsState > 5)
            {
                StartCoroutine(_ThrowBooms());
                StartCoroutine(DoorThrowBooms());
            }
            else if (throwBoomsState > 0 && blood > 0)
            {
                ifConn = true;
                myThunder.SetActive(true);
                StartCoroutine(ThunderAttack());

            }
            throwBoomsInterval = 4;
        }

    }
    IEnumerator _ThrowBooms()//延时抛物
    {
        int index = 0;
        // Six bombs 0.3 seconds apart, about 1.5 seconds from first to last.
        while (index < 6)//抛六个
        {
            Instantiate(backBoom, shotPointYT.position, shotPointYT.rotation);
            yield return new WaitForSeconds(0.3f);
            index++;
        }
    }
    IEnumerator ThunderAttack()
    {
        // Counts running attacks so SetFalseThunder hides the beam only after the last one ends.
        Global.THUNDERNUM++;
        int index = 0;
        while (index < 5)//五次
        {
            // Each of the five rounds waits 0.7 seconds and deals 80 only while ifConn holds; a
            // round with ifConn cleared is skipped with no wait. That is at most 400 damage.
            if (ifConn)
            {
                yield return new WaitForSeconds(0.7f);
                //对玩家车进行判断
                if (player.tag == "Car0")
                {
                    // Damage goes to the static health of whichever car class matches the player's
                    // tag.
                    Car0.blood -= 80;
                }
                else if (player.tag == "Car1")
                {
                    Car1.blood -= 80;
                }
                else if (player.tag == "Car2")
                {
                    Car2.blood -= 80;
                }
                else if (player.tag == "Car3")
                {
                    Car3.blood -= 80;
                }
                else if (player.tag == "Car4")
                {
                    Car4.blood -= 80;
                }
                else if (player.tag == "Car5")
                {
                    blood -= 80;
                }
            }
            index++;
        }
        Global.THUNDERNUM--;
        SetFalseThunder();
    }

    private void SetFalseThunder()
    {
        // Overlapping attacks keep the ball showing until the counter is back to zero.
        if (Global.THUNDERNUM == 0)
        {
            myThunder.SetActive(false);
            ifConn = false;
        }
    }
    void ThrowNail()
    {
        throwNailInterval -= Time.deltaTime;
        if (throwNailInterval < 0)
        {
            throwNailState = Random.Range(Global.THROWRANGEMIN, 10);
            // Only rolls of 8 or 9 drop nails.
            if (throwNailState > 7)
            {
                StartCoroutine(_ThrowNail());
                StartCoroutine(DoorThrowNail());
            }
            throwNailInterval = 4;
        }
    }
    IEnumerator _ThrowNail()
    {
        int index = 0;
        // Ten nails 0.2 seconds apart, about 1.8 seconds in all.
        while (index < 10)
        {
            Instantiate(backNail, shotPointYT.position, shotPointYT.rotation);
            yield return new WaitForSeconds(0.2f);
            index++;
        }
    }
    IEnumerator DoorThrowBooms()
    {
        // The back door swings 90 degrees open for one second, then back by the same amount.
        backDoor.Rotate(Vector3.up * 90);
        yield return new WaitForSeconds(1f);
        backDoor.Rotate(Vector3.down * 90);
    }
    IEnumerator DoorThrowNail()
    {
        backDoor.Rotate(Vector3.up * 90);
        yield return new WaitForSeconds(1f);
        backDoor.Rotate(Vector3.down * 90);
    }
    void SpeedDownTim()
    {

        StartCoroutine(speedDownTim());
    }
    IEnumerator speedDownTim()
    {
        // Each call takes one off timSpeedDown after a second.
        yield return new WaitForSeconds(1);

        timSpeedDown--;
    }


    IEnumerator BeShot()
    {
        // Raises the shared hit flag for one second so effects elsewhere can react.
        AndroidPlayer.ifBeShotted = true;
        yield return new WaitForSeconds(1);
        AndroidPlayer.ifBeShotted = false;
    }
    //让机枪发射的子弹能出现激光特效
    void RayForParticle(Transform t)
    {

        Ray ray = new Ray(t.position, t.forward);
        RaycastHit hit;
        // If nothing is hit, hit.collider is null and the check below skips the effect.
        Physics.Raycast(ray, out hit, 1000f);
        if (hit.collider && (hit.collider.tag == "Car1" || hit.collider.tag == "Car2" || hit.collider.tag == "Car3" || hit.collider.tag == "Car4" || hit.collider.tag == "Car5" || hit.collider.tag == "Car0"))
        {
            if (bulletParticleIndex < 4)
            {
                bulletParticleIndex++;
            }
            else
            {
                bulletParticleIndex = 0;
            }
            // Switching the pooled effect off, moving it and back on restarts it at the hit point,
            // cycling through five effects.
            particle_bullet[bulletParticleIndex].gameObject.SetActive(false);
            particle_bullet[bulletParticleIndex].transform.position = hit.point;
            particle_bullet[bulletParticleIndex].gameObject.SetActive(true);
        }

    }
}
