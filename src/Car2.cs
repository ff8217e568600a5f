/*
 * Drives one race car, either as a NavMesh-steered opponent or, when its tag equals Global.TAG, as
 * the player-side car that reacts to AndroidPlayer state. For the opponent, Start picks the player
 * car and a waypoint routine by scene name, and schedules three timers every 0.5 s: waypoint
 * advance, PlayerDistance and PlayerPosition. Update then uses the distances and dot products
 * those timers leave behind to steer toward road[i], aim turrets, fire pooled bullets, drop bombs
 * or nails behind, and run the thunder beam. Health, target and beam state are static fields, so
 * every Car2 instance shares them. ThunderAttack also writes the static blood of the other car
 * classes.
 */
using UnityEngine;
using System.Collections;

public class Car2 : MonoBehaviour
{
    
    /// <summary>
    /// Health shared by every Car2 instance. Start resets it to 1500, or 1000 in test mode.
    /// RoadBoom and ThunderAttack subtract from it, and once it is below 0, Update lowers speed by
    /// one per frame.
    /// </summary>
    public static int blood = 1500;
    /// <summary>
    /// Set alongside blood in Start; nothing else in this class reads it.
    /// </summary>
    public static int Blood = 1500;
    #region car0其他游戏物体
    public GameObject car0;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    #endregion
    
    #region car0导航变量
    /// <summary>
    /// Fetched only for the non-player car; the player-tagged branches of Update and Start never
    /// touch it.
    /// </summary>
    NavMeshAgent nma;
    public Transform[]road;
    /// <summary>
    /// Current waypoint index into road. Start seeds it to 39 in the snow scene and 5 in the
    /// tutorial, and the Ichange routines advance it.
    /// </summary>
    int i = 0;
    Vector3 curPosition;
    /// <summary>
    /// Ichange rolls Random.Range(-2, 2), which yields -2..1 for ints, against the fixed 0 in
    /// index_match, giving a one-in-four chance to take a side route.
    /// </summary>
    int index_srand;
    int index_match;
    #endregion

    #region car0爆炸相关变量
    public Transform particle_boom;
    public int index_boom;
    public Transform boomPoint; //特效位置
    public GameObject player;
    #endregion

    #region car0移动相关变量
    Vector3 vec;
    /// <summary>
    /// Dot products of the unit direction to the player with this car's forward and right axes; a
    /// negative ans_forward means the player is behind.
    /// </summary>
    float ans_forward;
    float ans_right;
    bool ifMoveLeft;
    bool ifMoveRight;
    /// <summary>
    /// Refreshed every 0.5 s by PlayerDistance, not every frame.
    /// </summary>
    float distance;
    public GameObject gunFireJQ;
    public GameObject gunFireZL;
    bool ifShot;
    /// <summary>
    /// Rocket pool of four, reused round-robin by RShot.
    /// </summary>
    public Transform[] rocket = new Transform[4];
    int indexRocket = 0;
    public static bool ifConn;
    public GameObject myThunder;
    public Transform thunderForward;
    public Transform thunderBack;
    public Transform thunderBackPoint;
    public Transform targetThunderForwardPoint;
    public GameObject thunderWeapon;
    public Transform backDoor;
    bool ifBackOpen = false;
    public Transform backBoom;
    public Transform backNail;
    /// <summary>
    /// Bullet pool of five, shared by JQShot and ZLShot through indexBullet, which cycles 0..4.
    /// </summary>
    public Transform[] bullet = new Transform[5];
    int indexBullet = 0;
    int indexWeapon = 0;
    public Transform shotPointJQ;
    public Transform shotPointZL;
    public Transform shotPointR;
    public Transform shotPointYT;
    /// <summary>
    /// Static, so one target is shared across all instances. The player side copies it from
    /// AndroidPlayer, and the opponent side rerolls it in ShotState.
    /// </summary>
    public static GameObject ShotTarget; //Android射击目标
    public int shotState;
    /// <summary>
    /// Seconds left before ShotState rerolls the target.
    /// </summary>
    private float shotStateInterval=4;
    int throwBoomsState;
    float throwBoomsInterval = 4;
    int throwNailState;
    float throwNailInterval = 4;
    public Transform[] particle_bullet = new Transform[5];
    public GameObject underJQ;
    public GameObject underZL;
    public GameObject underR;
    public GameObject highModel;
    public GameObject lowModel;
    public Transform JQRotation;
    public Transform ZLRotation;
    public Transform _JQRotation;
    public Transform _ZLRotation;
    public float angle;
    /// <summary>
    /// Indexed by Global.CARNUMBER in Start to pick the beam end near the player car.
    /// </summary>
    public Transform[] thunderForwardPoint = new Transform[6];
    public GameObject[] thunder = new GameObject[6];
    public int bulletParticleIndex = 0;
    /// <summary>
    /// While positive, the opponent's agent speed is forced to 0 each frame. SpeedDownTim removes
    /// one unit a second after it is triggered.
    /// </summary>
    public static float timSpeedDown ;
    /// <summary>
    /// Counts waypoints reached; Start resets it and every Ichange variant increments it.
    /// </summary>
    public static int curBallNum = 0;
    float tim = 2;
    public Animation cameraShake;
    #endregion

    #region car0模型变量
    public GameObject wheelBack;
    public GameObject wheelFrontRight;
    public GameObject wheelFrontLeft;
    public GameObject emptyFrontRight;
    public GameObject emptyFrontLeft;
    float angleForWheel;
    #endregion

    #region car0后路控制
    /// <summary>
    /// Set by PlayerPosition when the player is ahead at 30 to 150 units.
    /// </summary>
    public static bool ifBehind;
    #endregion

    void Start()
    {
        curBallNum = 0;
        if (Global.IFTEST)
        {
            blood = 1000;
            Blood = 1000;
            // Matching bloodBeShotted to the lowered health keeps Update from treating the
            // test-mode reset as a hit.
            bloodBeShotted = 1000;
        }
        else
        {
            blood = 1500;
            Blood = 1500;
        }
        // Only opponents get a NavMesh agent, a target car and repeating timers.
        if (this.tag != Global.TAG)
        {
            index_match = 0;
            nma = GetComponent<NavMeshAgent>();
            nma.acceleration = 5;
            // Global.CARNUMBER picks which of the six cars counts as the player, and which thunder
            // object and beam end go with it.
            switch (Global.CARNUMBER)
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
            // Each scene has its own waypoint layout and advance routine. All of them poll every
            // 0.5 s after a 1 s delay.
            if (Application.loadedLevelName == "4_dead race scene")
            {
                InvokeRepeating("Ichange", 1.0f, 0.5f); 
            }
            else if (Application.loadedLevelName == "5_SnowMountain")
            {
                i = 39;
                InvokeRepeating("IchangeSnow", 1.0f, 0.5f);
            }
            else if (Application.loadedLevelName == "6_City")
            {
                InvokeRepeating("IchangeCity", 1.0f, 0.5f);
            }
            else if (Application.loadedLevelName == "0_Teach")
            {
                i = 5;
                InvokeRepeating("IchangeCity", 1.0f, 0.5f);
            }
            // Same timing as the waypoint routine, so distance and the dot products lag the real
            // positions by at most half a second.
            InvokeRepeating("PlayerDistance", 1.0f, 0.5f);
            InvokeRepeating("PlayerPosition", 1.0f, 0.5f);
        }
    }
    private int bloodBeShotted = 1500;
    void Update()
    {
        if (this.tag == Global.TAG)
        {
            // In a death area, a road explosion roll is queued almost at once. The IsInvoking
            // guard keeps at most one pending.
            if (AndroidPlayer.ifDeathArea && !IsInvoking("RoadBoom"))
            {
                Invoke("RoadBoom", 0.01f);
            }
            // bloodBeShotted holds the last health seen. Any drop, for example 1500 to 1300 after
            // a RoadBoom, starts one BeShot and then resyncs.
            if(bloodBeShotted > blood)
            {
                StartCoroutine(BeShot());
                bloodBeShotted = blood;
            }
        }
        #region 小于0停车
        // Speed drops by one per frame, so the stop is quicker at higher frame rates.
        if (blood < 0)
        {
            if (this.tag != null && this.tag == Global.TAG)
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
        #endregion

        #region android射击目标
        if (Global.TAG == this.tag)
        {
            if (AndroidPlayer.daodanTarget)
            {
                ShotTarget = AndroidPlayer.daodanTarget;
            }
        }
        
        #endregion

        #region 炮台旋转
        if (ShotTarget)
        {
            // Compares the helper pivot with the car body. Once the helper has looked at the
            // target, this measures how far the target is off the car's heading, so targets past
            // 45 degrees are released.
            angle = Quaternion.Angle(_JQRotation.transform.rotation, this.transform.rotation);
            if (angle < 45)
            {
                ifShot = true;
                _JQRotation.transform.LookAt(ShotTarget.transform);
                _ZLRotation.transform.LookAt(ShotTarget.transform);
                // Lerping at 10 × deltaTime makes the visible turrets ease toward the helper
                // rotation instead of snapping.
                JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
                ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
            }
            else
            {
                ifShot = false;
                ShotTarget = null;
                if (this.tag == Global.TAG)
                {
                    AndroidPlayer.daodanTarget = null;
                }
            }
        }
        else
        {
            ifShot = false;
            // With no target, the helpers reset to the car's heading and the turrets ease back to
            // face forward.
            _JQRotation.transform.rotation = this.transform.rotation;
            _ZLRotation.transform.rotation = this.transform.rotation;
            JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
            ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
        }
        #endregion

        #region 路中间第三关动物区域爆炸
        // The road-trigger area rolls an explosion every 2 s while this car still has health.
        if (AndroidPlayer.roadTrigger && AndroidPlayer.roadCar2 && blood >= 0)
        {
            if (!IsInvoking("RoadBoom"))
            {
                Invoke("RoadBoom", 2.0f);
            }
        }
        #endregion

        // Combat and evasion run only for an opponent while the race is on and the player is
        // within 100 units.
        if (this.tag != Global.TAG && S4BG.ifRace && distance < 100)
        {
            
            ShotState();
            #region 追踪敌人
            if (ShotTarget != null)
            {
                //----------------------攻击状态机
                indexWeapon = Random.Range(-10, 10);
                if (indexWeapon < 6 && !IsInvoking("JQShot") && ifShot)
                {
                    Invoke("JQShot", 0.2f);
                }
                else if (indexWeapon < 9 && !IsInvoking("ZLShot") && ifShot)
                {
                    Invoke("ZLShot", 0.1f);
                }
            }
            #endregion

            #region 碰撞左右移动
            // PlayerPosition raises these flags when the player is within 5 units. The car slides
            // sideways at 3 units/s until it is more than 8 units away.
            if (ifMoveLeft)
            {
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
            #endregion

            #region 甩钉子炸弹
            // With the player behind and within 30 units, ThrowBooms runs about every frame.
            // Leaving that zone clears ifConn, which shuts the beam down.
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
            // Nails cover a wider band behind the car, from 10 to 100 units.
            if (ans_forward < 0 && distance > 10 && distance < 100)
            {
                if (!IsInvoking("ThrowNail"))
                {
                    Invoke("ThrowNail", 0);
                }
            }
            #endregion

            #region 减速动画
            if (timSpeedDown > 0 && nma.speed > 0)
            {
                if (!IsInvoking("SpeedDownTim"))
                {
                    Invoke("SpeedDownTim", 0);
                }
                // PlayerDistance restores speed every 0.5 s, so the zero is reapplied each frame
                // while timSpeedDown stays positive.
                nma.speed = 0;
            }
            #endregion

            #region 闪电特效
            if (ifConn)
            {
                // Called first so the beam is dropped, and ifConn cleared, once no ThunderAttack
                // is running.
                SetFalseThunder();
                thunderWeapon.SetActive(true);
                thunderForward.position = thunderBackPoint.position;
                // Lerp with t = 1 returns the target exactly, so the beam end jumps to the
                // player-side point each frame.
                thunderBack.position = Vector3.Lerp(thunderBack.position, targetThunderForwardPoint.position, 1);
            }
            else
            {
                thunderWeapon.SetActive(false);
                thunderBack.position = thunderForward.position;
            }
            #endregion
        }
        // Runs for both tags; only the opponent branch below uses it.
        curPosition = road[i].position;
        #region 添加加速动画
        if (S4BG.ifRace && Global.TAG != this.tag)
        {
            // Acceleration ramps from the 5 set in Start by 10 per second, reaching 35 in about 3
            // s.
            if (nma.acceleration < 35)
            {
                nma.acceleration += Time.deltaTime * 10;
            }
            nma.SetDestination(curPosition);
            wheelBack.transform.Rotate(Vector3.up * nma.speed * 2);
            wheelFrontLeft.transform.Rotate(Vector3.up * nma.speed * 2);
            wheelFrontRight.transform.Rotate(Vector3.up * nma.speed * 2);
            // Dot of the unit direction to the waypoint with the right axis, from -1 to 1. A
            // waypoint 45° to the right gives about 0.71, which the next lines turn into roughly
            // 25° of wheel steer, easing in at 5 × deltaTime.
            angleForWheel = Vector3.Dot((curPosition - transform.position).normalized, transform.right);
            emptyFrontLeft.transform.localEulerAngles = new Vector3(emptyFrontLeft.transform.localEulerAngles.x, Mathf.LerpAngle(emptyFrontLeft.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontLeft.transform.localEulerAngles.z);
            emptyFrontRight.transform.localEulerAngles = new Vector3(emptyFrontRight.transform.localEulerAngles.x, Mathf.LerpAngle(emptyFrontRight.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontRight.transform.localEulerAngles.z);
        }
        #endregion   
    }

    void Ichange()
    {
        if (Global.TAG != this.tag)
        {
            // A waypoint counts as reached within 20 units.
            if (Vector3.Distance(transform.position, road[i].position) < 20)
            {
                // Indices 0..40 form the main loop. At 0, 8 and 11 a one-in-four roll moves i to
                // 50, 60 or 70, and the i++ below then makes it 51, 61 or 71.
                if (i + 1 < 41)
                {
                    curBallNum++;
                    if (i == 0)
                    {
                        index_srand = Random.Range(-2, 2);
                        if (index_srand == index_match)
                        {
                            i = 50;
                        }
                    }
                    else if (i == 8)
                    {
                        index_srand = Random.Range(-2, 2);
                        if (index_srand == index_match)
                        {
                            i = 60;
                        }
                    }
                    else if (i == 11)
                    {
                        index_srand = Random.Range(-2, 2);
                        if (index_srand == index_match)
                        {
                            i = 70;
                        }
                    }
                    i++;
                }
                else if (i + 1 == 41)
                {
                    curBallNum++;
                    i = 0;
                }
                else
                {
                    // Side-route indices step forward until they hit an exit. 56 rejoins at 6, 67
                    // at 27 and 73 at 21; for example 66 → 67 → 27.
                    curBallNum++;
                    i++;
                    if(i == 56)
                    {
                        i = 6;
                    }
                    else if (i == 67)
                    {
                        i = 27;
                    }
                    else if (i == 73)
                    {
                        i = 21;
                    }
                }
            }
        }
    }
    void IchangeSnow()
    {
        if (Global.TAG != this.tag)
        {
            if (Vector3.Distance(transform.position, road[i].position) < 20)
            {
                // Snow route: indices 0..40 in order, wrapping from 40 back to 0.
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
    }
    void IchangeCity()
    {
        if (Global.TAG != this.tag)
        {
            // City route uses a looser 30-unit radius and indices 0..20.
            if (Vector3.Distance(transform.position, road[i].position) < 30)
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
    }

    #region 路上爆炸
    void RoadBoom()
    {
        // Random.Range(1, 6) yields 1..5 for ints, so one roll in five explodes.
        index_boom = Random.Range(1, 6);
        if (index_boom == 5)
        {
            // The blast is skipped only when car number 2 is selected and AndroidPlayer.carSpeed
            // is below 2.
            if (Global.CARNUMBER != 2 || AndroidPlayer.carSpeed >= 2)
            {
                cameraShake.CrossFade("Shake1");
                blood -= 200;
                // The explosion appears up to 3 units off boomPoint on x and z.
                Instantiate(particle_boom, new Vector3(boomPoint.transform.position.x + Random.Range(-3.0f, 3.0f), boomPoint.transform.position.y, boomPoint.transform.position.z + Random.Range(-3.0f, 3.0f)), boomPoint.transform.rotation);
            }
        }
    }
    #endregion

    #region 玩家位置
    void PlayerPosition()
    {
        vec = (player.transform.position - transform.position).normalized;
        ans_forward = Vector3.Dot(vec, transform.forward);
        ans_right = Vector3.Dot(vec, transform.right);
        // The player within 5 units on the right makes this car slide left, and on the left makes
        // it slide right.
        if (ans_right > 0 && (Vector3.Distance(player.transform.position, transform.position) < 5))
        {
            ifMoveLeft = true;
        }
        if (ans_right < 0 && (Vector3.Distance(player.transform.position, transform.position) < 5))
        {
            ifMoveRight = true;
        }
        // Uses distance from the last PlayerDistance call.
        if (ans_forward > 0 && distance > 30 && distance < 150)
        {
            ifBehind = true;
        }
        else
        {
            ifBehind = false;
        }
    }
    #endregion

    #region 玩家距离
    void PlayerDistance()
    { 
        distance = Vector3.Distance(player.transform.position, transform.position);
        if (Global.IFTEST && blood >= 0)
        {
            // Test mode keeps the opponent 2 faster than the player's current speed.
            nma.speed = AndroidPlayer.carSpeed + 2;
        }
        else if (blood >= 0)
        {
            // Otherwise the opponent speeds up to 37 to chase a player who is ahead and cruises at
            // 31 when leading.
            if (ans_forward > 0)
            {
                nma.speed = 37;
            }
            else
            {
                nma.speed = 31;
            }
        }
        // Detail switches by distance: the JQ and ZL parts are hidden beyond 30, the model swaps
        // to low detail beyond 50, and the R part is hidden beyond 70.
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
    #endregion

    #region 攻击
    void ShotState()
    {
        // Runs each frame while Update's combat block is active, so the target is rerolled every 4
        // s of combat time.
        shotStateInterval -= Time.deltaTime;
        if (shotStateInterval < 0)
        {
            // The roll is an int from Global.SHOTRANGEMIN to 29. Below 20 clears the target,
            // 20..25 picks a specific car, and 26..29 picks the player.
            shotState = Random.Range(Global.SHOTRANGEMIN, 30);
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
    void JQShot()
    {
        // Shows the muzzle flash, then moves the next pooled bullet to the barrel and activates
        // it.
        gunFireJQ.SetActive(true);
        bullet[indexBullet].position = shotPointJQ.position;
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
        // A separate ray decides whether a hit spark appears; the bullet object does not.
        RayForParticle(shotPointJQ);
    }
    void ZLShot()
    {
        gunFireZL.SetActive(true);
        bullet[indexBullet].position = shotPointZL.position;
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
        // The index advances before use, so the first rocket fired is rocket[1].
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
    #endregion

    #region 投掷 后
    void ThrowBooms()
    {
        // Update invokes this with zero delay about once per frame while the player is close
        // behind, so the countdown tracks time spent in that zone.
        throwBoomsInterval -= Time.deltaTime;
        if (throwBoomsInterval < 0)
        {
            // The roll runs from Global.THROWRANGEMIN to 9. Above 5 drops bombs with the door
            // animation, 1..5 starts a thunder attack if health remains, and 0 or less does
            // nothing.
            throwBoomsState = Random.Range(Global.THROWRANGEMIN, 10);
            if (throwBoomsState > 5)
            {
                StartCoroutine(_ThrowBooms());
                StartCoroutine(DoorThrowBooms());
            }
            else if (throwBoomsState > 0 && blood>0)
            {
                ifConn = true;
                myThunder.SetActive(true);
                
                StartCoroutine(ThunderAttack());
            }
            throwBoomsInterval = 4;
        }
    }

    public IEnumerator _ThrowBooms()
    {
        // Six bombs 0.3 s apart, with the last one spawning 1.5 s after the first.
        for (int index = 0; index < 6; index++)
        {
            Instantiate(backBoom, shotPointYT.position, shotPointYT.rotation);
            yield return new WaitForSeconds(0.3f);
        }
    }
    IEnumerator ThunderAttack()
    {
        // Global.THUNDERNUM counts running attacks, so the beam stays up until the last one ends.
        Global.THUNDERNUM++;
        for (int index = 0; index < 5; index++)
        {
            // Each of five ticks waits 0.7 s and then deals 80 damage, up to 400 in total. If
            // ifConn has been cleared, the remaining passes end at once without waiting.
            if (ifConn)
            {
                yield return new WaitForSeconds(0.7f);
                if (player.tag == "Car0")
                {
                    Car0.blood -= 80;
                }
                else if (player.tag == "Car1")
                {
                    Car1.blood -= 80;
                }
                else if (player.tag == "Car2")
                {
                    // A player tagged Car2 takes damage from this class's own static blood.
                    blood -= 80;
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
                    Car5.blood -= 80;
                }
            }
        }
        Global.THUNDERNUM--;
        SetFalseThunder();
    }
    void SetFalseThunder()
    {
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
            // Only rolls of 8 or 9 throw nails.
            if (throwNailState > 7)
            {
                StartCoroutine(_ThrowNail());
                StartCoroutine(DoorThrowNail());
            }
            throwNailInterval = 4;
        }
    }

    public IEnumerator _ThrowNail()
    {
        // Ten nails 0.2 s apart.
        for (int index = 0; index < 10; index++)
        {
            Instantiate(backNail, shotPointYT.position, shotPointYT.rotation);
            yield return new WaitForSeconds(0.2f);
        }
    }

    #endregion

    #region 喷不完
    /// <summary>
    /// Starts a nail volley directly, without the roll, countdown or door animation.
    /// </summary>
    public void InOrderToThrowNail()
    {
        StartCoroutine(_ThrowNail());
    }
    #endregion

    #region 锅盔----喷子
    /// <summary>
    /// Starts a bomb volley directly, without the roll, countdown or door animation.
    /// </summary>
    public void InOrderToThrowBoom()
    {
        StartCoroutine(_ThrowBooms());
    }
    #endregion

    #region 后车门开关
    IEnumerator DoorThrowBooms()
    {
        // Swings the back door open 90° and closes it 1 s later.
        backDoor.Rotate(Vector3.up * 90);
        yield return new WaitForSeconds(1);
        backDoor.Rotate(Vector3.down * 90);
    }
    IEnumerator DoorThrowNail()
    {
        backDoor.Rotate(Vector3.up * 90);
        yield return new WaitForSeconds(1);
        backDoor.Rotate(Vector3.down * 90);
    }
    #endregion

    #region 减速动画
    void SpeedDownTim()
    {
        StartCoroutine(speedDownTim());
    }
    /// <summary>
    /// Removes one unit of slowdown a second after SpeedDownTim is triggered.
    /// </summary>
    IEnumerator speedDownTim()
    {
        yield return new WaitForSeconds(1);
        timSpeedDown--;
    }
    #endregion

    #region 遭受攻击
    IEnumerator BeShot()
    {
        // Raises AndroidPlayer's hit flag for one second after a health drop.
        AndroidPlayer.ifBeShotted = true;
        yield return new WaitForSeconds(1);
        AndroidPlayer.ifBeShotted = false;
    }
    #endregion

    #region 判断射线
    void RayForParticle(Transform t)
    {
        Ray ray = new Ray(t.position, t.forward);
        RaycastHit hit;
        // The ray reaches 1000 units. On a miss, hit.collider stays null and nothing is shown.
        Physics.Raycast(ray, out hit, 1000);
        if (hit.collider)
        {
            if (hit.collider.tag == "Car1"
                || hit.collider.tag == "Car2"
                || hit.collider.tag == "Car3"
                || hit.collider.tag == "Car4"
                || hit.collider.tag == "Car5"
                || hit.collider.tag == "Car0")
            {
                // The index advances before use and cycles through 0..4. Turning the particle off
                // before moving it makes it restart at the new hit point.
                if (bulletParticleIndex < 4)
                {
                    bulletParticleIndex++;
                }
                else
                {
                    bulletParticleIndex = 0;
                }
                particle_bullet[bulletParticleIndex].gameObject.SetActive(false);
                particle_bullet[bulletParticleIndex].position = hit.point;
                particle_bullet[bulletParticleIndex].gameObject.SetActive(true);
            }
        }
    }
    #endregion
}
