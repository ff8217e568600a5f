/*
 * Drives one car per instance: the object tagged Global.TAG is the player's car, and every other
 * instance is an AI rival that follows waypoints on a NavMeshAgent. Start picks the route stepper
 * for the loaded scene and schedules the half-second PlayerDistance and PlayerPosition updates.
 * Their distance and direction results feed Update, which aims the guns, fires them, drops bombs
 * or nails through the rear hatch, and runs the thunder attack. Health, the shared target, the
 * thunder link and the slow-down timer are static, so every Car0 instance reads and writes the
 * same values. Two small helpers hide an object while the player is in a trigger and disable a box
 * collider right after spawn.
 */
using UnityEngine;
using System.Collections;
public class CancelPoor : MonoBehaviour {
    public GameObject poor;
    /// <summary>
    /// Runs every physics step while the player stays inside, so the activeSelf check keeps
    /// SetActive from being called again once poor is already hidden.
    /// </summary>
    private void OnTriggerStay(Collider collider)
    {
        if (collider.tag == Global.TAG && poor.activeSelf == true)
        {
            poor.SetActive(false);

        }
    }

    //离开时
    private void OnTriggerExit(Collider collider)
    {
        // Only re-shows poor if a Stay call hid it, which keeps enter/exit pairs balanced.
        if (collider.tag == Global.TAG && poor.activeSelf == false)
        {
            poor.SetActive(true);
        }
    }
  

}


public class CancleBoxCollider : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(CancleBC());
    }

    /// <summary>
    /// WaitForSeconds always waits at least one frame, so the collider exists for the first frame
    /// and is then disabled for good. Throws if no BoxCollider is attached.
    /// </summary>
    IEnumerator CancleBC()
    {
        yield return new WaitForSeconds(0.001f);
        GetComponent<BoxCollider>().enabled = false;
    }
}
public class Car0 : MonoBehaviour
{
    /// <summary>
    /// Static health shared by every Car0 instance. Start resets both blood and Blood to 2400, but
    /// only blood is lowered by damage below.
    /// </summary>
    static public int blood = 2400;
    static public int Blood = 2400;
    public GameObject car0;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;

    private NavMeshAgent nma;

    /// <summary>
    /// Waypoint list indexed by i. The dead race stepper uses indices up to 72 (branch routes at
    /// 51, 61 and 71), snow uses 0 to 40 and city uses 0 to 20.
    /// </summary>
    public Transform[] road;

    private int i;
    private Vector3 curPosition;

    private int index_srand;
    private int index_match;

    public Transform particle_boom;
    public int index_boom;
    public Transform boomPoint;
    public GameObject player;

    private float distance;
    private Vector3 vec;
    private float ans_forward;
    private float ans_right;

    private bool ifMoveLeft = false;
    private bool ifMoveRight = false;

    public GameObject underJQ;
    public GameObject underZL;
    public GameObject underR;
    public GameObject highModel;
    public GameObject lowModel;


   
    public Transform[] particle_bullet = new Transform[5];
    public Transform JQRotation;
    public Transform ZLRotation;
    public Transform _JQRotation;
    public Transform _ZLRotation;
    public float angle;
    public int bulletParticleIndex;
    public GameObject gunFireJQ;
    public GameObject gunFireZL;
    private bool ifShot = false;
    public Transform[] rocket = new Transform[4];
    private int indexRocket;


    public static bool ifConn = false;
    public GameObject myThunder;

    public Transform thunderForward;
    public Transform thunderBack;
    public Transform[] thunderForwardPoint = new Transform[6];
    public Transform thunderBackPoint;
    public Transform targetThunderForwardPoint;

    public GameObject[] thunder = new GameObject[6];
    public GameObject thunderWeapon;

    public Transform backDoor;
    private bool ifBackOpen = false;
    public Transform backBoom;
    public Transform backNail;


    public Transform[] bullet = new Transform[5];
    private int indexBullet;
    private int indexWeapon;

    public Transform shotPointJQ;
    public Transform shotPointZL;
    public Transform shotPointR;
    public Transform shotPointYT;

    /// <summary>
    /// Static, so the player car and every AI car overwrite the same aim target.
    /// </summary>
    public static GameObject ShotTarget;

    /// <summary>
    /// Countdowns in seconds; each is reduced by Time.deltaTime on every call and reset to 4 once
    /// it goes below zero.
    /// </summary>
    private float shotStateInterval = 4.0f;
    private float throwBoomsInterval = 4.0f;
    private float throwNailInterval = 4.0f;

    private int ThrowRangeMin = -30;

    public int shotState;
    private int throwBoomsState;
    private int throwNailState;

    /// <summary>
    /// Remaining slow-down steps; each step stops the agent and schedules one decrement a second
    /// later.
    /// </summary>
    public static float timSpeedDown;

    public static Transform NextPoint;

    /// <summary>
    /// Static count of waypoints reached by all AI cars together; Start clears it.
    /// </summary>
    public static int curBallNum;
    void Start()
    {
        curBallNum = 0;
        blood = 2400;
        Blood = 2400;
        // Only AI rivals get an agent and route; the player car skips all of this setup, so nma
        // stays null for it.
        if (this.tag != Global.TAG)
        {
            index_match = 0;

            nma = GetComponent<NavMeshAgent>();
            // Starts slow; Update raises it by 10 per second up to 35, which takes about 3 seconds
            // of racing.
            nma.acceleration = 5;

            // The chosen player car also decides which thunder effect and which forward anchor the
            // thunder beam reaches toward.
            switch (Global.CARNUMBER)
            {
                case 0: player = car0; myThunder = thunder[0]; targetThunderForwardPoint = thunderForwardPoint[0]; break;
                case 1: player = car1; myThunder = thunder[1]; targetThunderForwardPoint = thunderForwardPoint[1]; break;
                case 2: player = car2; myThunder = thunder[2]; targetThunderForwardPoint = thunderForwardPoint[2]; break;
                case 3: player = car3; myThunder = thunder[3]; targetThunderForwardPoint = thunderForwardPoint[3]; break;
                case 4: player = car4; myThunder = thunder[4]; targetThunderForwardPoint = thunderForwardPoint[4]; break;
                case 5: player = car5; myThunder = thunder[5]; targetThunderForwardPoint = thunderForwardPoint[5]; break;
            }
            if (Application.loadedLevelName == "4_dead race scene")
            {
                InvokeRepeating("Ichange", 1.0f, 0.5f);
            }
            else if (Application.loadedLevelName == "5_SnowMountain")
            {
                // The snow stepper starts at 39, so the first reached waypoint moves to 40 and the
                // next one wraps to 0.
                i = 39;
                InvokeRepeating("IchangeSnow", 1.0f, 0.5f);
            }
            else if (Application.loadedLevelName == "6_City")
            {
                InvokeRepeating("IchangeCity", 1.0f, 0.5f);
            }
            // Both start after 1 second and repeat every 0.5 seconds, so distance and the ans_
            // directions are up to half a second old when Update reads them.
            InvokeRepeating("PlayerDistance", 1.0f, 0.5f);
            InvokeRepeating("PlayerPosition", 1.0f, 0.5f);
        }
    }
    private float tim = 2;
    /// <summary>
    /// Last health value seen by the player car; a drop below it means a hit was taken.
    /// </summary>
    private int bloodBeShotted = 2400;
    void Update()
    {
        if (this.tag == Global.TAG)
        {
            // While the player is in the death area, a RoadBoom roll is scheduled almost every
            // frame, each with a 1 in 5 chance of a hit.
            if (AndroidPlayer.ifDeathArea)
            {
                if (!IsInvoking("RoadBoom"))
                {
                    Invoke("RoadBoom", 0.01f);
                }
            }

            if (bloodBeShotted > blood)
            {
                // Raises AndroidPlayer.ifBeShotted for one second, then stores the new health so
                // the next hit is detected against this value.
                StartCoroutine(BeShot());
                bloodBeShotted = blood;
            }
        }
        // Once health is negative, speed drops by 1 per frame until it reaches zero: carSpeed for
        // the player car, the agent speed for AI cars.
        if (blood<0)
        {
            if (this.tag != null && this.tag == Global.TAG)
            {
                if (AndroidPlayer.carSpeed > 0)
                {
                    AndroidPlayer.carSpeed -= 1;
                }
            }
            else if (nma.speed>0)
            {
                nma.speed -= 1;
                
            }          
        }



        if (Global.TAG == this.tag && AndroidPlayer.daodanTarget != null)
        {
            ShotTarget = AndroidPlayer.daodanTarget;
        }
        if (ShotTarget)
        {
            // _JQRotation is the aim probe. Its angle from the car's heading is measured before it
            // is re-aimed, so the target is kept only while it stays within a 45 degree cone
            // ahead.
            angle = Quaternion.Angle(_JQRotation.transform.rotation, this.transform.rotation);
            if (angle < 45)
            {
                ifShot = true;
                _JQRotation.transform.LookAt(ShotTarget.transform);
                _ZLRotation.transform.LookAt(ShotTarget.transform);

                // Factor 10 times deltaTime makes the visible turrets ease toward the probe's aim
                // over several frames instead of snapping.
                JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
                ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
            }
            else
            {
                ifShot = false;
                ShotTarget = null;
                // Losing the target also clears the player's missile target, so it is not
                // reassigned next frame.
                if (this.tag == Global.TAG)
                {
                    AndroidPlayer.daodanTarget = null;
                }
            }
        }
        else
        {
            ifShot = false;
            // With no target, the probes face straight ahead and the turrets ease back to forward.
            _JQRotation.transform.rotation = transform.rotation;
            _ZLRotation.transform.rotation = transform.rotation;

            JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
            ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
        }




        // While both AndroidPlayer road flags are set and this car is alive, a RoadBoom roll
        // happens about every 2 seconds.
        if(AndroidPlayer.roadTrigger && AndroidPlayer.roadCar0 && blood >=0&& !IsInvoking("RoadBoom"))
        {
            Invoke("RoadBoom", 2);
        }

        // Combat logic runs only for AI cars during a race and within 100 units of the player.
        if (Global.TAG != this.tag && S4BG.ifRace && distance < 100)
        {

            ShotState();
            if(ShotTarget!=null)
            {
                // Range(-10, 10) gives -10 to 9. Values 6 to 8 pick ZLShot (3 in 20). Values below
                // 6 pick JQShot (16 in 20), falling to ZLShot if JQShot is already pending. A 9
                // fires nothing.
                indexWeapon = UnityEngine.Random.Range(-10, 10);
                if (indexWeapon < 6 && !IsInvoking("JQShot") && ifShot)
                {
                    Invoke("JQShot", 0.2f);
                }
                else if (indexWeapon < 9 && !IsInvoking("ZLShot") && ifShot)
                {
                    Invoke("ZLShot", 0.1f);
                }

            }
            

            // Sidestep set by PlayerPosition when the player is within 5 units; the car slides at
            // 3 units per second until the gap passes 8.
            if (ifMoveLeft)
            {
                transform.Translate(Vector3.left * Time.deltaTime * 3);
                if (Vector3.Distance(player.transform.position, this.transform.position) > 8)
                {
                    ifMoveLeft = false;
                }
            }
            if (ifMoveRight)
            {
                transform.Translate(Vector3.right * Time.deltaTime * 3);
                if (Vector3.Distance(player.transform.position, this.transform.position) > 8)
                {
                    ifMoveRight = false;
                }
            }


            // ans_forward below zero means the player is behind. Within 30 units a ThrowBooms call
            // runs about once per frame. Otherwise the shared thunder link is dropped.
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

            // Nails are tried when the player is behind at 10 to 100 units, so between 10 and 30
            // both bombs and nails are rolled.
            if(ans_forward<0 && distance > 10 && distance < 100)
            {
                if (!IsInvoking("ThrowNail"))
                {
                    Invoke("ThrowNail", 0);
                }
            }

            // The agent is stopped only when its speed is above zero. PlayerDistance later resets
            // the speed, and each reset allows another stop and another decrement one second
            // later.
            if (timSpeedDown > 0)
            {
                if (nma.speed > 0)
                {
                    if (!IsInvoking("SpeedDownTim"))
                    {
                        Invoke("SpeedDownTim", 0);
                    }
                    nma.speed = 0;
                }
            }

            // While linked, the beam's forward end sits at the back anchor and its back end jumps
            // to the player's anchor; Lerp with t = 1 returns the target position itself.
            if(ifConn)
            {
                SetFalseThunder();
                thunderWeapon.SetActive(true);
                thunderForward.position = thunderBackPoint.position;
                thunderBack.position = Vector3.Lerp(thunderBack.position, targetThunderForwardPoint.position, 1);
            }
            else
            {
                thunderWeapon.SetActive(false);
                thunderBack.position = thunderForward.position;
            }
        }


        // The waypoint is re-read every frame, so a route step made by the Ichange methods takes
        // effect in the next destination and steering.
        curPosition = road[i].position;
        if (S4BG.ifRace && Global.TAG != this.tag)
        {
            if (nma.acceleration < 35)
            {
                nma.acceleration += Time.deltaTime * 10;
            }

            nma.SetDestination(road[i].position);

            // Wheel spin in degrees per frame is twice the agent speed; at speed 30 that is 60
            // degrees per frame.
            wheelBack.transform.Rotate(Vector3.up * nma.speed * 2);
            wheelFrontLeft.transform.Rotate(Vector3.up * nma.speed * 2);
            wheelFrontRight.transform.Rotate(Vector3.up * nma.speed * 2);
            // The dot product with the car's right gives -1 to 1, which scales to at most 35
            // degrees of steering. A waypoint 30 degrees to the right gives sin 30 = 0.5, so 17.5
            // degrees.
            angleForWheel = Vector3.Dot((curPosition - this.transform.position).normalized, this.transform.right);
            emptyFrontLeft.transform.localEulerAngles = new Vector3(emptyFrontLeft.transform.localEulerAngles.x, Mathf.LerpAngle(emptyFrontLeft.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontLeft.transform.localEulerAngles.z);
            emptyFrontRight.transform.localEulerAngles = new Vector3(emptyFrontRight.transform.localEulerAngles.x, Mathf.LerpAngle(emptyFrontRight.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontRight.transform.localEulerAngles.z);
        }       
    }


    /// <summary>
    /// Steps the dead race route once the car is within 20 units of the current waypoint.
    /// </summary>
    void Ichange()
    {
        if (Global.TAG != this.tag && Vector3.Distance(this.transform.position, road[i].position) < 20)
        {
            // Main loop 0 to 40. At 0, 8 and 11, Range(-2, 2) returns -2 to 1, so matching
            // index_match (0) is a 1 in 4 chance of jumping to 50, 60 or 70, which the i++ below
            // turns into 51, 61 or 71.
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


            //小车开往大圈的第二条路线
            else
            {
                // Branch routes end by rejoining the main loop: 51 to 55 continue at 6, 61 to 66
                // continue at 27, and 71 to 72 continue at 21.
                curBallNum++;
                i++;
                if (i == 56)
                {
                    i = 6;
                }
                if (i == 67)
                {
                    i = 27;
                }
                if (i == 73)
                {
                    i = 21;
                }
            }
        }
    }


    /// <summary>
    /// Loop of waypoints 0 to 40 with a 20 unit arrival radius.
    /// </summary>
    void IchangeSnow()
    {
        if (Global.TAG != this.tag && Vector3.Distance(this.transform.position, road[i].position) < 20)
        {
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


    /// <summary>
    /// Loop of waypoints 0 to 20 with a wider 30 unit arrival radius.
    /// </summary>
    void IchangeCity()
    {
        if (Global.TAG != this.tag && Vector3.Distance(this.transform.position, road[i].position) < 30)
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
        // Range(1, 6) gives 1 to 5, so only 1 roll in 5 explodes.
        index_boom = UnityEngine.Random.Range(1, 6);
        if (index_boom == 5)
        {

            // When car 0 is the player's choice and moving slower than 2, the explosion is skipped
            // entirely.
            if (Global.CARNUMBER == 0 && AndroidPlayer.carSpeed < 2)
            {
                return;
            }
            cameraShake.CrossFade("Shake1");
            // Lowers the shared static health by 200 and spawns the blast up to 3 units off
            // boomPoint in x and z.
            blood -= 200;
            Instantiate(particle_boom, new Vector3(boomPoint.transform.position.x + Random.Range(-3f, 3f), boomPoint.transform.position.y, boomPoint.transform.position.z + Random.Range(-3f, 3f)), boomPoint.transform.rotation);
        }
    }
    void PlayerPosition()
    {
        //获取玩家的方向
        vec = (player.transform.position - this.transform.position).normalized;

        //玩家在敌车的前后方向
        ans_forward = Vector3.Dot(vec, this.transform.forward);


        //玩家在敌车的左右方向
        ans_right = Vector3.Dot(vec, this.transform.right);

        // A player closer than 5 units on the right sets a sidestep to the left, and one on the
        // left sets a sidestep to the right, steering away from the player.
        if (ans_right > 0)
        {
            if (Vector3.Distance(player.transform.position, this.transform.position) < 5)
            {
                ifMoveLeft = true;
            }
        }

        if (ans_right < 0)
        {
            if (Vector3.Distance(player.transform.position, this.transform.position) < 5)
            {
                ifMoveRight = true;
            }
        }



        // ifBehind is true only when the player is ahead at 30 to 150 units. It uses the distance
        // from the last PlayerDistance run.
        if (ans_forward > 0)
        {
            if (distance > 30 && distance<150)
            {
                ifBehind = true;
            }
            else
            {
                ifBehind = false;
            }
        }
        else
        {
            ifBehind = false;
        }


    }
    /// <summary>
    /// Static, so the last AI instance to update decides the value every reader sees.
    /// </summary>
    public static bool ifBehind = false;
    void PlayerDistance()
    {
        // While the car has health, sets the agent speed to 30 when the player is ahead and 25
        // otherwise, every half second; a wrecked car keeps slowing down.
        // It also swaps detail by distance: under JQ and ZL are hidden beyond 30, the low model is
        // shown beyond 50, and under R is hidden beyond 70.
        distance = Vector3.Distance(player.transform.position, this.transform.position);

        if (ans_forward > 0 && blood >= 0)
        {
            nma.speed = 30;
        }
        else if (blood >= 0)
        {
            nma.speed = 25;
        }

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

    /// <summary>
    /// Called every frame in range, so after about 4 seconds it picks a new target. Range excludes
    /// 30, so the top value is 29: values below 20 clear the target, 20 to 25 pick car0 to car5,
    /// and 26 to 29 pick the player.
    /// </summary>
    void ShotState()
    {
        shotStateInterval -= Time.deltaTime;
        if (shotStateInterval <0)
        {
            shotState = UnityEngine.Random.Range(Global.SHOTRANGEMIN, 30);

            if (shotState <20)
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

            shotStateInterval = 4.0f;
        }

    }

   
    /// <summary>
    /// JQShot and ZLShot share one ring of five bullets and one index. After slot 4 the index
    /// returns to 0, so the oldest bullet is moved to the muzzle and reused.
    /// </summary>
    void JQShot()
    {
        gunFireJQ.SetActive(true);

        bullet[indexBullet].transform.position=shotPointJQ.position;
        bullet[indexBullet].rotation=shotPointJQ.rotation;
        bullet[indexBullet].gameObject.SetActive(true);
        if (indexBullet < 4)
        {
            indexBullet++;
        }
        else
        {
            indexBullet = 0;
        }
        // The bullet is only visual; the impact effect comes from the raycast from the same shot
        // point.
        RayForParticle(shotPointJQ);
    }


    void ZLShot()
    {
        gunFireZL.SetActive(true);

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
    /// <summary>
    /// The index advances before use, so the first rocket fired is slot 1, and slots cycle 1, 2, 3,
    /// 0.
    /// </summary>
    void RShot()
    {
        if (indexRocket<3)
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


    /// <summary>
    /// Runs about once per frame while the player is behind and close, so the deltaTime countdown
    /// works as a roughly 4 second cooldown. The roll tops out at 9: 6 to 9 drops bombs and opens
    /// the hatch, and 1 to 5 starts thunder if this car is alive.
    /// </summary>
    void ThrowBooms()
    {

        throwBoomsInterval -= Time.deltaTime;
        if (throwBoomsInterval < 0)
        {
             throwBoomsState = UnityEngine.Random.Range(Global.THROWRANGEMIN, 10);
            if(throwBoomsState>5)
            {
                StartCoroutine(_ThrowBooms());

                StartCoroutine(DoorThrowBooms());
            }
            else if(throwBoomsState>0 && blood>0)
            {
                ifConn = true;
                myThunder.SetActive(true);
                StartCoroutine(ThunderAttack());
            }

            throwBoomsInterval = 4.0f;
        }
    }

    /// <summary>
    /// Six bombs, 0.3 seconds apart, about 1.5 seconds in all, which fits inside the one second
    /// hatch opening plus the first drops.
    /// </summary>
    IEnumerator _ThrowBooms()
    {
        int index = 0;
        while (index < 6)
        {
            Instantiate(backBoom,shotPointYT.position, shotPointYT.rotation);
            yield return new WaitForSeconds(0.3f);
            
            index++;
        }
    }

    /// <summary>
    /// The static THUNDERNUM counts running attacks. Each of five rounds waits 0.7 seconds and
    /// takes 80 from the static health of the class matching the player's tag, up to 400 in all. A
    /// round where ifConn is false passes with no wait and no damage.
    /// </summary>
    IEnumerator ThunderAttack()
    {
        Global.THUNDERNUM++;
        int index = 0;
        while (index < 5)
        {
            if(ifConn)
            {
                yield return new WaitForSeconds(0.7f);
                if (player.tag == "Car0")
                {
                    blood = blood - 80;
                } 
                else if (player.tag == "Car1")
                {
                    Car1.blood = Car1.blood - 80;
                }
                else if (player.tag == "Car2")
                {
                    Car2.blood = Car2.blood - 80;
                }
                else if (player.tag == "Car3")
                {
                    Car3.blood = Car3.blood - 80;
                }
                else if (player.tag == "Car4")
                {
                    Car4.blood = Car4.blood - 80;
                }
                else if (player.tag == "Car5")
                {
                    Car5.blood = Car5.blood - 80;
                }
            }

            index++;
        }

        // The effect is turned off only when the last running attack ends, because SetFalseThunder
        // checks that the count is zero.
        Global.THUNDERNUM--;
        SetFalseThunder();
    }


    void SetFalseThunder()
    {
        if(Global.THUNDERNUM==0)
        {
            myThunder.SetActive(false);
            ifConn = false;
        }
    }

    /// <summary>
    /// Same frame-driven 4 second countdown as ThrowBooms, but only rolls of 8 or 9 drop nails.
    /// </summary>
    void ThrowNail()
    {

        throwNailInterval -= Time.deltaTime;
        if (throwNailInterval < 0)
        {
            throwNailState = UnityEngine.Random.Range(Global.THROWRANGEMIN, 10);
            if (throwNailState > 7)
            {
                StartCoroutine(_ThrowNail());

                StartCoroutine(DoorThrowNail());
            }


            throwNailInterval = 4.0f;
        }
    }
    /// <summary>
    /// Ten nails 0.2 seconds apart from the same rear point as the bombs.
    /// </summary>
    IEnumerator _ThrowNail()
    {
        int index = 0;
        while (index < 10)
        {
            Instantiate(backNail, shotPointYT.position, shotPointYT.rotation);
            yield return new WaitForSeconds(0.2f);

            index++;
        }
    }

    /// <summary>
    /// Opens the hatch 90 degrees for one second. Bombs and nails started close together stack
    /// their rotations, and each is undone one second later.
    /// </summary>
    IEnumerator DoorThrowBooms()
    {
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

    
    public Animation cameraShake;
    public GameObject wheelBack;
    public GameObject wheelFrontRight;
    public GameObject wheelFrontLeft;
    public GameObject emptyFrontRight;
    public GameObject emptyFrontLeft;

    private float angleForWheel;

    /// <summary>
    /// Casts up to 1000 units. When nothing is hit, the collider is null and nothing happens. On a
    /// car tag, the next of five impact particles is moved to the hit point and switched off and on
    /// so its effect restarts.
    /// </summary>
    void RayForParticle(Transform t)
    {
        //Ray
        Ray ray = new Ray(t.position, t.forward);
        RaycastHit raycastHit;
        Physics.Raycast(ray, out raycastHit, 1000);
        if (raycastHit.collider)
        {
            if (raycastHit.collider.tag == "Car1" || raycastHit.collider.tag == "Car2" || raycastHit.collider.tag == "Car3" || raycastHit.collider.tag == "Car4" || raycastHit.collider.tag == "Car5" || raycastHit.collider.tag == "Car0")
            {

                if (bulletParticleIndex < 4)
                {
                    bulletParticleIndex++;
                }
                else
                {
                    bulletParticleIndex = 0;
                }
                particle_bullet[bulletParticleIndex].gameObject.SetActive(false); 

                particle_bullet[bulletParticleIndex].transform.position = raycastHit.point;
                particle_bullet[bulletParticleIndex].gameObject.SetActive(true);
            }
        }
    }
    
    void SpeedDownTim()
    {
        StartCoroutine(speedDownTim());
    }
    /// <summary>
    /// Each scheduled call removes one slow-down step a second later.
    /// </summary>
    IEnumerator speedDownTim()
    {
        yield return new WaitForSeconds(1);

        timSpeedDown--;
    }

    /// <summary>
    /// Sets the player's hit flag for one second; overlapping hits can clear it early, because each
    /// coroutine resets it on its own.
    /// </summary>
    IEnumerator BeShot()
    {
        AndroidPlayer.ifBeShotted = true;
        yield return new WaitForSeconds(1);
        AndroidPlayer.ifBeShotted = false;
    }
}
