/*
 * Drives a homing rocket. Each frame, Update does three things: it picks a damage value from the
 * rocket's tag and Global.RSTATE, moves the rocket along its local forward axis at a speed set by
 * its tag, and refreshes its target. The new target comes from the firing car's shared target,
 * from the local car (for RocketBehind), or from a scan of colliders in front of the rocket.
 * RocketFollow pulls the rocket toward its target; within 3 units it plays the blast, subtracts
 * damage from the target car's static blood and gives kill credit to the local player.
 * OnTriggerEnter ends the rocket on buildings and breakable walls instead. A rocket ends by
 * deactivation rather than Destroy, either on impact or through the 10-second HideRocket timer
 * started in Start.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class RocketMoveForward : MonoBehaviour
{
    /// <summary>
    /// Static, so every rocket shares it; SetMyTag writes the current target's tag here, or null
    /// when there is no target.
    /// </summary>
    public static string myTag = null;
    public UILabel label1;
    public UILabel label2;
    public UILabel label3;
    public UILabel label4;
    GameObject myTarget;
    public GameObject rocketBoom;
    public AudioSource rockBoom;
    /// <summary>
    /// Set every frame by SetDamage; it stays 0 until a branch there assigns it.
    /// </summary>
    int damage;
    public UILabel isFinished;
    public Transform aroundRocket;
    /// <summary>
    /// Radius of the sphere scan used to find a target: 20 for RocketSix, 3 for every other tag.
    /// </summary>
    float halfCircle;
    /// <summary>
    /// Scratch values for the scan: the direction to a collider, and its angle in degrees (0 to
    /// 180) from the rocket's forward axis.
    /// </summary>
    Vector3 vec;
    float ifForward;
    /// <summary>
    /// Indexed by car number: PlayAnimation maps a hit on CarN to shake[N], so the order must match
    /// Car0 to Car5.
    /// </summary>
    public Animation[] shake = new Animation[6];


    void Start()
    {
        // Cleared first, so only the RocketBehind branch below gives a target at start; other
        // rockets get theirs in Update.
        myTarget = null;
        if (this.gameObject.tag == "RocketSix")
        {
            halfCircle = 20;
        }
        else
            halfCircle = 3;
        // Deactivates the rocket after 10 seconds even if it never hits anything.
        StartCoroutine(HideRocket());
        if (gameObject.tag == "RocketBehind")
        {
            // RocketBehind aims at the local car's Bone_Cap; if Global.TAG is not Car0 to Car5, no
            // case matches and the target stays null.
            switch (Global.TAG)
            {
                case "Car0":
                    myTarget = GameObject.Find("/AllCar/Car0/Bone_Root/Bone_Cap");
                    break;
                case "Car1":
                    myTarget = GameObject.Find("/AllCar/Car1/Bone_Root/Bone_Cap");
                    break;
                case "Car2":
                    myTarget = GameObject.Find("/AllCar/Car2/Bone_Root/Bone_Cap");
                    break;
                case "Car3":
                    myTarget = GameObject.Find("/AllCar/Car3/Bone_Root/Bone_Cap");
                    break;
                case "Car4":
                    myTarget = GameObject.Find("/AllCar/Car4/Bone_Root/Bone_Cap");
                    break;
                case "Car5":
                    myTarget = GameObject.Find("/AllCar/Car5/Bone_Root/Bone_Cap");
                    break;
            }
        }
    }
    /// <summary>
    /// Picks damage by tag first, then by Global.RSTATE. RocketBehind always deals 300; otherwise
    /// RSTATE 1 gives 500, 2 to 4 give 300 and 5 gives 1000. Any other RSTATE keeps the previous
    /// value, which is 0 for a fresh rocket, so a hit then deals no damage.
    /// </summary>
    void SetDamage()
    {
        if (tag == "RocketBehind")
        {
            damage = 300;
        }
        else if (Global.RSTATE == 1)
        {
            damage = 500;
        }
        else if (Global.RSTATE == 2)
        {
            damage = 300;
        }
        else if (Global.RSTATE == 3)
        {
            damage = 300;
        }
        else if (Global.RSTATE == 4)
        {
            damage = 300;
        }
        else if (Global.RSTATE == 5)
        {
            damage = 1000;
        }

    }
    /// <summary>
    /// Publishes the current target's tag in the shared static myTag and logs it.
    /// </summary>
    void SetMyTag()
    {
        if (myTarget != null)
        {

            myTag = myTarget.tag;
        }
        else myTag = null;
        Debug.Log(myTag + "    *****");
    }



    /// <summary>
    /// Order matters here. Damage is refreshed first, so a hit inside RocketFollow uses this
    /// frame's value. Movement then uses the target from the previous frame, before the target is
    /// reassigned below.
    /// </summary>
    void Update()
    {
        SetDamage();
        if (myTarget != null)//如果有目标
        {
            // Homing step of 40 units per second toward the target, on top of the forward
            // translation below.
            RocketFollow();
            if (this.gameObject.tag == "PeopleRocket")
            {
                // Speeds are in units per second along local forward. At 60 frames per second, a
                // speed of 210 moves about 3.5 units a frame, a little more than the 3-unit hit
                // distance in RocketFollow.
                transform.Translate(Vector3.forward * Time.deltaTime * 400f);
            }
            else if (this.gameObject.tag == "RocketBehind")
            {
                transform.Translate(Vector3.forward * Time.deltaTime * 150f);
            }
            else if (this.gameObject.tag == "RocketSix")//是Slark的尾追
            {
                transform.Translate(Vector3.forward * Time.deltaTime * 80f);
            }
            else
            {
                transform.Translate(Vector3.forward * Time.deltaTime * 210f);
            }
        }
        else
        {
            // Without a target the rocket flies straight; RocketBehind falls into the 250 case
            // here rather than its 150 homing speed.
            if (this.gameObject.tag == "PeopleRocket")
            {
                transform.Translate(Vector3.forward * Time.deltaTime * 400f);
            }
            else if (this.gameObject.tag == "RocketSix")//是Slark的尾追
            {
                transform.Translate(Vector3.forward * Time.deltaTime * 80f);
            }
            else
            {
                transform.Translate(Vector3.forward * Time.deltaTime * 250f);
            }
        }

        //被自己发射的火箭弹的Tag是  LocalTag+"Rocket"
        #region 赋值  代码
        if (tag == Global.TAG + "Rocket")
        {
            // A rocket tagged with the local car's tag plus Rocket takes the player's chosen
            // target every frame, so it retargets or drops its target as soon as
            // AndroidPlayer.daodanTarget changes. For example, with Global.TAG Car3, a Car3Rocket
            // lands here, not in the Car3Rocket case below.
            myTarget = AndroidPlayer.daodanTarget;//玩家把火箭弹发射出来
        }
        else
        {
            #region 如果我不是local发出的
            // Rockets fired by other cars follow that car's static ShotTarget; any other tag
            // (PeopleRocket, RocketSix, RocketBehind) keeps whatever target it already has.
            switch (tag)
            {
                case "Car0Rocket":
                    myTarget = Car0.ShotTarget;
                    break;
                case "Car1Rocket":
                    myTarget = Car1.ShotTarget;
                    break;
                case "Car2Rocket":
                    myTarget = Car2.ShotTarget;
                    break;
                case "Car3Rocket":
                    myTarget = Car3.ShotTarget;
                    break;
                case "Car4Rocket":
                    myTarget = Car4.ShotTarget;
                    break;
                case "Car5Rocket":
                    myTarget = Car5.ShotTarget;
                    break;
                default:
                    break;
            }
            #endregion
        }
        #region 如果是尾部追击的火箭Rocket
        // The else-if chain after this block belongs to this if, so RocketBehind never scans and
        // never calls RocketFollow a second time.
        if (this.tag == "RocketBehind")
        {
            // Once the player has dodged, the rocket loses its target and flies straight until
            // HideRocket or a trigger ends it.
            if (AndroidPlayer.ifMissRocket)
            {
                myTarget = null;
            }
            else
            {
                switch (Global.TAG)
                {
                    case "Car0":
                        myTarget = GameObject.Find("/AllCar/Car0/Bone_Root/Bone_Cap");
                        break;
                    case "Car1":
                        myTarget = GameObject.Find("/AllCar/Car1/Bone_Root/Bone_Cap");
                        break;
                    case "Car2":
                        myTarget = GameObject.Find("/AllCar/Car2/Bone_Root/Bone_Cap");
                        break;
                    case "Car3":
                        myTarget = GameObject.Find("/AllCar/Car3/Bone_Root/Bone_Cap");
                        break;
                    case "Car4":
                        myTarget = GameObject.Find("/AllCar/Car4/Bone_Root/Bone_Cap");
                        break;
                    case "Car5":
                        myTarget = GameObject.Find("/AllCar/Car5/Bone_Root/Bone_Cap");
                        break;
                }
            }
        }
        #endregion
        else if (myTarget != null)
        {
            // For other rockets that have a target, this is a second homing step in the same
            // frame, so they close at up to 80 units per second plus their forward speed.
            RocketFollow();
        }
        else if (myTarget == null)//如果没有赋值
        {
            // Runs only while there is no target; with halfCircle at 3, most rockets only see
            // colliders very close by.
            Collider[] myColliders = Physics.OverlapSphere(transform.position, halfCircle);//碰撞器组，检测周围的碰撞器
            foreach (Collider myCollider in myColliders)
            {
                vec = (myCollider.transform.position - transform.position).normalized;
                ifForward = Vector3.Angle(transform.forward, vec);//发射器我前后的角度
                // Only colliders in the front half-space (angle under 90 degrees) count. Each
                // match overwrites myTarget, so the last matching collider in the array wins.
                if (ifForward < 90)//如果是我前部
                {
                    switch (myCollider.tag)
                    {
                        case "Car0":
                            // A car is skipped if it fired this rocket, if it is the local car, or
                            // if its blood is below 0; a car at exactly 0 can still be chosen.
                            if (this.tag != "Car0Rocket" && Car0.blood >= 0 && Global.TAG != "Car0")
                            {
                                myTarget = GameObject.Find("/AllCar/Car0/Bone_Root/Bone_Cap");
                            }
                            break;
                        case "Car1":
                            if (this.tag != "Car1Rocket" && Car1.blood >= 0 && Global.TAG != "Car1")
                            {
                                myTarget = GameObject.Find("/AllCar/Car1/Bone_Root/Bone_Cap");
                            }
                            break;
                        case "Car2":
                            if (this.tag != "Car2Rocket" && Car2.blood >= 0 && Global.TAG != "Car2")
                            {
                                myTarget = GameObject.Find("/AllCar/Car2/Bone_Root/Bone_Cap");
                            }
                            break;
                        case "Car3":
                            if (this.tag != "Car3Rocket" && Car3.blood >= 0 && Global.TAG != "Car3")
                            {
                                myTarget = GameObject.Find("/AllCar/Car3/Bone_Root/Bone_Cap");
                            }
                            break;
                        case "Car4":
                            if (this.tag != "Car4Rocket" && Car4.blood >= 0 && Global.TAG != "Car4")
                            {
                                myTarget = GameObject.Find("/AllCar/Car4/Bone_Root/Bone_Cap");
                            }
                            break;
                        case "Car5":
                            if (this.tag != "Car5Rocket" && Car5.blood >= 0 && Global.TAG != "Car5")
                            {
                                myTarget = GameObject.Find("/AllCar/Car5/Bone_Root/Bone_Cap");
                            }
                            break;
                        // Walls are found by scene object name rather than by tag.
                        case "Wall0":
                            myTarget = GameObject.Find("Break_Wall000");
                            break;
                        case "Wall1":
                            myTarget = GameObject.Find("Break_Wall001");
                            break;
                        case "Wall2":
                            myTarget = GameObject.Find("Break_Wall002");
                            break;
                        case "Wall3":
                            myTarget = GameObject.Find("Break_Wall003");
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        else
        {
            RocketFollow();
        }
        #endregion
    }

    IEnumerator HideRocket()
    {
        yield return new WaitForSeconds(10f);
        // Ends the rocket by deactivation rather than Destroy, the same way a hit does.
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Precondition: myTarget is not null; every caller checks this before calling.
    /// </summary>
    void RocketFollow()
    {
        if (gameObject.CompareTag("RocketSix"))
        {
            // Only RocketSix turns to face the target, so its forward translation in Update also
            // heads at the target; other rockets keep their heading and rely on MoveTowards.
            transform.LookAt(myTarget.transform);
        }
        transform.position = Vector3.MoveTowards(transform.position, myTarget.transform.position, Time.deltaTime * 40);//火箭弹追踪
        // The activeSelf check stops a second call in the same frame from exploding again after
        // the first call has already deactivated the rocket.
        if (gameObject.activeSelf && Vector3.Distance(this.transform.position, myTarget.transform.position) < 3.0f)//瞄准器和我的距离够近
        {
            // All rockets share one AudioSource; if it is still playing from an earlier blast, the
            // sound is neither restarted nor moved.
            if (!rockBoom.isPlaying)
            {
                rockBoom.gameObject.transform.position = this.transform.position;//把声音的位置赋值进去
                rockBoom.Play();
            }
            // The flame clone appears at the target and is removed after 1 second.
            GameObject Boom = Instantiate(rocketBoom, myTarget.transform.position, transform.rotation)
                as GameObject;//生成火焰
            Destroy(Boom, 1.0f);
            rocketBoom.transform.position = new Vector3(myTarget.transform.position.x, myTarget.transform.position.y + 2f, myTarget.transform.position.z);
            switch (myTarget.tag)
            {
                case "Car0":
                    // Worked example: Car0.blood 250 and damage 300 give -50, which is below 0 and
                    // triggers kill credit; starting from 300 gives exactly 0, which does not.
                    Car0.blood -= damage;
                    PlayAnimation(myTarget.tag);
                    // Credit is given only once per car, because the alive flag is cleared inside;
                    // hits on the local car never count.
                    if (Car0.blood < 0 && AndroidPlayer.ifCar0Alive && Global.TAG != "Car0")
                    {
                        // Only rockets fired by the local car, or RocketSix rockets, award score,
                        // gold and a kill; other cars' rockets still deal damage.
                        if (this.gameObject.tag == Global.TAG + "Rocket" || this.gameObject.tag == "RocketSix")
                        {
                            EndLine.enemyKilledNum++;
                            Global.MARK += 20;
                            AndroidPlayer.goldGet += 20;
                            AndroidPlayer.ifCar0Alive = false;
                        }
                    }
                    break;
                case "Car1":
                    Car1.blood -= damage;
                    PlayAnimation(myTarget.tag);
                    if (Car1.blood < 0 && AndroidPlayer.ifCar1Alive && Global.TAG != "Car1")
                    {
                        if (this.gameObject.tag == Global.TAG + "Rocket" || this.gameObject.tag == "RocketSix")
                        {
                            EndLine.enemyKilledNum++;
                            Global.MARK += 20;
                            AndroidPlayer.goldGet += 20;
                            AndroidPlayer.ifCar1Alive = false;
                        }
                    }
                    break;
                case "Car2":
                    Car2.blood -= damage;
                    PlayAnimation(myTarget.tag);
                    if (Car2.blood < 0 && AndroidPlayer.ifCar2Alive && Global.TAG != "Car2")
                    {
                        if (this.gameObject.tag == Global.TAG + "Rocket" || this.gameObject.tag == "RocketSix")
                        {
                            Global.MARK += 20;
                            AndroidPlayer.goldGet += 20;
                            AndroidPlayer.ifCar2Alive = false;
                            EndLine.enemyKilledNum++;
                        }
                    }

                    break;
                case "Car3":
                    Car3.blood -= damage;
                    PlayAnimation(myTarget.tag);
                    if (Car3.blood < 0 && AndroidPlayer.ifCar3Alive && Global.TAG != "Car3")
                    {
                        if (this.gameObject.tag == Global.TAG + "Rocket" || this.gameObject.tag == "RocketSix")
                        {
                            Global.MARK += 20;
                            AndroidPlayer.goldGet += 20;
                            AndroidPlayer.ifCar3Alive = false;
                            EndLine.enemyKilledNum++;
                        }
                    }
                    break;
                case "Car4":
                    Car4.blood -= damage;
                    PlayAnimation(myTarget.tag);
                    if (Car4.blood < 0 && AndroidPlayer.ifCar4Alive && Global.TAG != "Car4")
                    {
                        if (this.gameObject.tag == Global.TAG + "Rocket" || this.gameObject.tag == "RocketSix")
                        {
                            Global.MARK += 20;
                            AndroidPlayer.goldGet += 20;
                            AndroidPlayer.ifCar4Alive = false;
                            EndLine.enemyKilledNum++;
                        }
                    }
                    break;
                case "Car5":
                    // Logs the blood value before and after the hit.
                    Debug.Log("dangqian : " + Car5.blood);
                    Car5.blood -= damage;
                    Debug.Log("da le hou : " + Car5.blood);
                    PlayAnimation(myTarget.tag);
                    if (Car5.blood < 0 && AndroidPlayer.ifCar5Alive && Global.TAG != "Car5")
                    {
                        if (this.gameObject.tag == Global.TAG + "Rocket" || this.gameObject.tag == "RocketSix")
                        {
                            Global.MARK += 20;
                            AndroidPlayer.goldGet += 20;
                            AndroidPlayer.ifCar5Alive = false;
                            EndLine.enemyKilledNum++;
                        }
                    }
                    break;
                default:
                    break;
            }
            // Any hit within range ends the rocket, including one on a wall target, which takes no
            // damage here.
            this.gameObject.SetActive(false);
        }
    }

    //播放爆破时摄像机的震动效果
    void PlayAnimation(string tag)
    {
        // Picks the shake animation for the hit car. The array is created with six null entries,
        // so each slot must be assigned in the Inspector.
        switch (tag)
        {
            case "Car0":
                shake[0].CrossFade("Shake1");
                break;

            case "Car1":
                shake[1].CrossFade("Shake1");
                break;
            case "Car2":
                shake[2].CrossFade("Shake1");
                break;

            case "Car3":
                shake[3].CrossFade("Shake1");
                break;
            case "Car4":
                shake[4].CrossFade("Shake1");
                break;

            case "Car5":
                shake[5].CrossFade("Shake1");
                break;
            default:
                Debug.Log("Tag  error !");
                break;
        }
    }

    /// <summary>
    /// Car hits are handled by distance in RocketFollow. Here only Building and the four breakable
    /// walls end the rocket; any other collider is ignored.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "Building")
        {
            if (!rockBoom.isPlaying)
            {
                rockBoom.gameObject.transform.position = this.transform.position;//把声音的位置赋值进去
                rockBoom.Play();
            }
            // The flame spawns at aroundRocket rather than at the rocket itself.
            GameObject Boom = Instantiate(rocketBoom, aroundRocket.transform.position, transform.rotation)
          as GameObject;//生成火焰
            Destroy(Boom, 1.0f);
            rocketBoom.transform.position = this.transform.position;
            gameObject.SetActive(false);
        }
        else if (collider.tag == "Wall0")
        {
            // Each wall hit removes 1000 from that wall's static blood in BreakWall; unlike a
            // building hit, a wall hit plays no sound.
            BreakWall.blood0 -= 1000;
            GameObject Boom = Instantiate(rocketBoom, aroundRocket.transform.position, transform.rotation)
          as GameObject;//生成火焰
            Destroy(Boom, 1.0f);
            rocketBoom.transform.position = this.transform.position;
            gameObject.SetActive(false);

        }
        else if (collider.tag == "Wall1")
        {
            BreakWall.blood1 -= 1000;
            GameObject Boom = Instantiate(rocketBoom, aroundRocket.transform.position, transform.rotation)
          as GameObject;//生成火焰
            Destroy(Boom, 1.0f);
            rocketBoom.transform.position = this.transform.position;
            gameObject.SetActive(false);
        }
        else if (collider.tag == "Wall2")
        {
            BreakWall.blood2 -= 1000;
            GameObject Boom = Instantiate(rocketBoom, aroundRocket.transform.position, transform.rotation)
          as GameObject;//生成火焰
            Destroy(Boom, 1.0f);
            rocketBoom.transform.position = this.transform.position;
            gameObject.SetActive(false);
        }
        else if (collider.tag == "Wall3")
        {
            BreakWall.blood3 -= 1000;
            GameObject Boom = Instantiate(rocketBoom, aroundRocket.transform.position, transform.rotation)
          as GameObject;//生成火焰
            Destroy(Boom, 1.0f);
            rocketBoom.transform.position = this.transform.position;
            gameObject.SetActive(false);
        }
    }
}
