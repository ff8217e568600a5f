/*
 * Sets up a level scene around the car the player picked in Global.CARNUMBER and arms every other
 * car as a computer opponent. Awake runs first: it updates Global state, adds WeaponMark() plus
 * Global.EASYORHARD to the two range minimums, and starts GoInit. GoInit's whole body runs inside
 * that StartCoroutine call, so the player car gets its follow camera, control components, audio
 * and the weapons named by the Global counts before Start runs. Start then sums those counts into
 * _level and turns the sum into a levelDown to levelUp band. For each other car it draws random
 * tiers in that band, records them in that car's Global.CARnGUN table and activates the matching
 * weapon objects, while Update only fades the attached AudioSource in.
 */
using System.Collections;
using UnityEngine;
using System;


/// <summary>
/// Every GameObject and Transform field is assigned outside this class, for example in the
/// Inspector; Start, GoInit and the WeaponN and AInGUN methods call SetActive or GetComponent on
/// them directly.
/// </summary>
public class S4_Init : MonoBehaviour
{

    /// <summary>
    /// Player car's audio emitter: GoInit copies the chosen car's position onto it and then makes
    /// it a child of that car, so it travels with the car from then on.
    /// </summary>
    public Transform audioSource;
    public GameObject floorLow;
    public GameObject floorHigh;
    public GameObject scene;

    /// <summary>
    /// Inclusive lower bound of the tier index drawn by every AInGUN method; Start overwrites it
    /// from _level before any AInGUN call.
    /// </summary>
    public int levelDown;//车库的最低等级
    /// <summary>
    /// Sum of the four Global weapon counts, computed in Start and used only to choose levelDown
    /// and levelUp.
    /// </summary>
    public int _level;//当前属性点加起来的总级别
    /// <summary>
    /// Exclusive upper bound for UnityEngine.Random.Range(int, int), so the highest tier drawn is
    /// levelUp - 1; every branch in Start overwrites the initial 5.
    /// </summary>
    public int levelUp = 5;//车库的最高等级

    /// <summary>
    /// Passed to Global.SetRightBottom as the first step of Awake.
    /// </summary>
    public GameObject rightBottomScale;
    /// <summary>
    /// Awake runs before Start, so the player car is fully set up by GoInit before Start arms the
    /// opponent cars.
    /// </summary>
    void Awake()
    {
        Global.SetRightBottom(rightBottomScale);

        Global.WriteData();
        // GAS is reset to a fixed 20 on every load of this scene, after Global.WriteData has run.
        Global.GAS = 20;

        // StartCoroutine runs GoInit synchronously up to its yield, so the player-car switch has
        // already finished when the next line runs; only the empty remainder waits for the next
        // frame.
        StartCoroutine(GoInit());
        GC.Collect();
        // -1 is SleepTimeout.NeverSleep, which keeps the device screen on while this scene runs.
        Screen.sleepTimeout = -1;

        // Compound addition, not assignment: the result depends on whatever SHOTRANGEMIN held
        // before this scene. Example: WeaponMark() returning 1 and EASYORHARD being 2 raise it by
        // 3.
        Global.SHOTRANGEMIN += WeaponMark()+Global.EASYORHARD;
        // Same increment for THROWRANGEMIN; WeaponMark() is called again and rereads PlayerPrefs,
        // giving the same value as long as no key changed in between.
        Global.THROWRANGEMIN += WeaponMark()+Global.EASYORHARD;
    }

    /// <summary>
    /// Runs after Awake, so GoInit has already enabled the player car's components and weapons;
    /// this method only handles the other cars.
    /// </summary>
    void Start()
    {
        // Test-only path, taken just in test mode and in the scene named 0_Teach: every car except
        // the player's is deactivated. The AInGUN calls below still run for those cars, so their
        // Global.CARnGUN entries are still written and their weapon children still switched on.
        if (Global.IFTEST && Application.loadedLevelName == "0_Teach")
        {
            if (Global.CARNUMBER != 0)
            {
                car0.SetActive(false);
            }
            if (Global.CARNUMBER != 1)
            {
                car1.SetActive(false);
            }
            if (Global.CARNUMBER != 2)
            {
                car2.SetActive(false);
            }
            if (Global.CARNUMBER != 3)
            {
                car3.SetActive(false);
            }
            if (Global.CARNUMBER != 4)
            {
                car4.SetActive(false);
            }
            if (Global.CARNUMBER != 5)
            {
                car5.SetActive(false);
            }
        }

        // YOUTONGNUMBER counts toward _level even though no WeaponN switch reads it. Example:
        // counts 5, 5, 5 and 3 give 18.
        _level = Global.JIQIANGNUMBER + Global.ZHUANLUNNUMBER + Global.ROCKETNUMBER + Global.YOUTONGNUMBER;
        // Bands, with levelUp exclusive: 20 or more draws tiers 2 to 4, 17 to 19 draws 1 to 3, 13
        // to 16 draws 0 to 2, and 12 or less draws 0 or 1. Example: _level 18 takes the second
        // branch, so each Random.Range(1, 4) returns 1, 2 or 3.
        if (_level >= 20)
        {
            levelDown = 2;
            levelUp = 5;
        }
        else if (_level > 16)
        {
            levelDown = 1;
            levelUp = 4;
        }
        else if (_level > 12)
        {
            levelDown = 0;
            levelUp = 3;
        }
        else
        {
            levelDown = 0;
            levelUp = 2;
        }

        // Each car index other than the player's gets random opponent weapons; if CARNUMBER lies
        // outside 0 to 5, all six cars are armed this way and GoInit has set up no player car.
        if (Global.CARNUMBER != 0)
        {
            AI0GUN();
        }
        if (Global.CARNUMBER != 1)
        {
            AI1GUN();
        }
        if (Global.CARNUMBER != 2)
        {
            AI2GUN();
        }
        if (Global.CARNUMBER != 3)
        {
            AI3GUN();
        }
        if (Global.CARNUMBER != 4)
        {
            AI4GUN();
        }
        if (Global.CARNUMBER != 5)
        {
            AI5GUN();
        }
    }

    /// <summary>
    /// Fades the sound in after the scene loads.
    /// </summary>
    void Update()
    {
        // audio is the legacy shortcut to this GameObject's AudioSource. Volume climbs by 0.1 per
        // second until it reaches 0.05, so from 0 at 60 fps it takes about 30 frames; the last
        // step can overshoot 0.05 slightly, and any volume already at or above 0.05 is left alone.
        if (audio.volume < 0.05f)
        {
            audio.volume += Time.deltaTime * 0.1f;
        }
    }

    /// <summary>
    /// Activates car0's weapon objects for the player from three Global counts: a count k from 1 to
    /// 5 turns on the object whose last digit is k, so JIQIANGNUMBER 3 enables Jiqiang03. A count
    /// of 0 or above 5 matches no case and leaves that group untouched. Nothing is deactivated
    /// here, so objects already active stay on.
    /// </summary>
    void Weapon0()
    {
        switch (Global.JIQIANGNUMBER)
        {
            case 1:
                Jiqiang01.SetActive(true);
                break;
            case 2:
                Jiqiang02.SetActive(true);
                break;
            case 3:
                Jiqiang03.SetActive(true);
                break;
            case 4:
                Jiqiang04.SetActive(true);
                break;
            case 5:
                Jiqiang05.SetActive(true);
                break;
        }
        // Zhuanlun group, same count-to-suffix mapping as the Jiqiang switch above.
        switch (Global.ZHUANLUNNUMBER)
        {
            case 1:
                Zhuanlun01.SetActive(true);
                break;
            case 2:
                Zhuanlun02.SetActive(true);
                break;
            case 3:
                Zhuanlun03.SetActive(true);
                break;
            case 4:
                Zhuanlun04.SetActive(true);
                break;
            case 5:
                Zhuanlun05.SetActive(true);
                break;

        }
        // Rocket group, same mapping; the three switches are independent, so each group can end at
        // a different tier.
        switch (Global.ROCKETNUMBER)
        {
            case 1:
                Rocket01.SetActive(true);
                break;
            case 2:
                Rocket02.SetActive(true);
                break;
            case 3:
                Rocket03.SetActive(true);
                break;
            case 4:
                Rocket04.SetActive(true);
                break;
            case 5:
                Rocket05.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Same mapping as Weapon0 for car1's objects, whose names start with the digit 1; GoInit calls
    /// it when CARNUMBER is 1.
    /// </summary>
    void Weapon1()
    {
        switch (Global.JIQIANGNUMBER)
        {
            case 1:
                Jiqiang11.SetActive(true);
                break;
            case 2:
                Jiqiang12.SetActive(true);
                break;
            case 3:
                Jiqiang13.SetActive(true);
                break;
            case 4:
                Jiqiang14.SetActive(true);
                break;
            case 5:
                Jiqiang15.SetActive(true);
                break;
        }
        switch (Global.ZHUANLUNNUMBER)
        {
            case 1:
                Zhuanlun11.SetActive(true);
                break;
            case 2:
                Zhuanlun12.SetActive(true);
                break;
            case 3:
                Zhuanlun13.SetActive(true);
                break;
            case 4:
                Zhuanlun14.SetActive(true);
                break;
            case 5:
                Zhuanlun15.SetActive(true);
                break;

        }
        switch (Global.ROCKETNUMBER)
        {
            case 1:
                Rocket11.SetActive(true);
                break;
            case 2:
                Rocket12.SetActive(true);
                break;
            case 3:
                Rocket13.SetActive(true);
                break;
            case 4:
                Rocket14.SetActive(true);
                break;
            case 5:
                Rocket15.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Same mapping for car2's objects; GoInit calls it when CARNUMBER is 2.
    /// </summary>
    void Weapon2()
    {
        switch (Global.JIQIANGNUMBER)
        {
            case 1:
                Jiqiang21.SetActive(true);
                break;
            case 2:
                Jiqiang22.SetActive(true);
                break;
            case 3:
                Jiqiang23.SetActive(true);
                break;
            case 4:
                Jiqiang24.SetActive(true);
                break;
            case 5:
                Jiqiang25.SetActive(true);
                break;
        }
        switch (Global.ZHUANLUNNUMBER)
        {
            case 1:
                Zhuanlun21.SetActive(true);
                break;
            case 2:
                Zhuanlun22.SetActive(true);
                break;
            case 3:
                Zhuanlun23.SetActive(true);
                break;
            case 4:
                Zhuanlun24.SetActive(true);
                break;
            case 5:
                Zhuanlun25.SetActive(true);
                break;

        }
        switch (Global.ROCKETNUMBER)
        {
            case 1:
                Rocket21.SetActive(true);
                break;
            case 2:
                Rocket22.SetActive(true);
                break;
            case 3:
                Rocket23.SetActive(true);
                break;
            case 4:
                Rocket24.SetActive(true);
                break;
            case 5:
                Rocket25.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Same mapping for car3's objects; GoInit calls it when CARNUMBER is 3.
    /// </summary>
    void Weapon3()
    {
        switch (Global.JIQIANGNUMBER)
        {
            case 1:
                Jiqiang31.SetActive(true);
                break;
            case 2:
                Jiqiang32.SetActive(true);
                break;
            case 3:
                Jiqiang33.SetActive(true);
                break;
            case 4:
                Jiqiang34.SetActive(true);
                break;
            case 5:
                Jiqiang35.SetActive(true);
                break;
        }
        switch (Global.ZHUANLUNNUMBER)
        {
            case 1:
                Zhuanlun31.SetActive(true);
                break;
            case 2:
                Zhuanlun32.SetActive(true);
                break;
            case 3:
                Zhuanlun33.SetActive(true);
                break;
            case 4:
                Zhuanlun34.SetActive(true);
                break;
            case 5:
                Zhuanlun35.SetActive(true);
                break;

        }
        switch (Global.ROCKETNUMBER)
        {
            case 1:
                Rocket31.SetActive(true);
                break;
            case 2:
                Rocket32.SetActive(true);
                break;
            case 3:
                Rocket33.SetActive(true);
                break;
            case 4:
                Rocket34.SetActive(true);
                break;
            case 5:
                Rocket35.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Same mapping for car4's objects; GoInit calls it when CARNUMBER is 4.
    /// </summary>
    void Weapon4()
    {
        switch (Global.JIQIANGNUMBER)
        {
            case 1:
                Jiqiang41.SetActive(true);
                break;
            case 2:
                Jiqiang42.SetActive(true);
                break;
            case 3:
                Jiqiang43.SetActive(true);
                break;
            case 4:
                Jiqiang44.SetActive(true);
                break;
            case 5:
                Jiqiang45.SetActive(true);
                break;
        }
        switch (Global.ZHUANLUNNUMBER)
        {
            case 1:
                Zhuanlun41.SetActive(true);
                break;
            case 2:
                Zhuanlun42.SetActive(true);
                break;
            case 3:
                Zhuanlun43.SetActive(true);
                break;
            case 4:
                Zhuanlun44.SetActive(true);
                break;
            case 5:
                Zhuanlun45.SetActive(true);
                break;

        }
        switch (Global.ROCKETNUMBER)
        {
            case 1:
                Rocket41.SetActive(true);
                break;
            case 2:
                Rocket42.SetActive(true);
                break;
            case 3:
                Rocket43.SetActive(true);
                break;
            case 4:
                Rocket44.SetActive(true);
                break;
            case 5:
                Rocket45.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Same mapping for car5's objects; GoInit calls it when CARNUMBER is 5.
    /// </summary>
    void Weapon5()
    {
        switch (Global.JIQIANGNUMBER)
        {
            case 1:
                Jiqiang51.SetActive(true);
                break;
            case 2:
                Jiqiang52.SetActive(true);
                break;
            case 3:
                Jiqiang53.SetActive(true);
                break;
            case 4:
                Jiqiang54.SetActive(true);
                break;
            case 5:
                Jiqiang55.SetActive(true);
                break;
        }
        switch (Global.ZHUANLUNNUMBER)
        {
            case 1:
                Zhuanlun51.SetActive(true);
                break;
            case 2:
                Zhuanlun52.SetActive(true);
                break;
            case 3:
                Zhuanlun53.SetActive(true);
                break;
            case 4:
                Zhuanlun54.SetActive(true);
                break;
            case 5:
                Zhuanlun55.SetActive(true);
                break;

        }
        switch (Global.ROCKETNUMBER)
        {
            case 1:
                Rocket51.SetActive(true);
                break;
            case 2:
                Rocket52.SetActive(true);
                break;
            case 3:
                Rocket53.SetActive(true);
                break;
            case 4:
                Rocket54.SetActive(true);
                break;
            case 5:
                Rocket55.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Each call moves _camera part of the way toward trans: with t = Time.deltaTime * 2, t is
    /// about 0.033 at 60 fps, so roughly 3% of the remaining position and direction gap closes per
    /// call. Vector3.Lerp clamps t to 1, so a frame longer than half a second snaps the camera onto
    /// trans. Assigning forward turns the camera to face the blended direction.
    /// </summary>
    void CameraRotateToCar(Transform trans)
    {
        _camera.transform.forward = Vector3.Lerp(_camera.transform.forward, trans.forward, Time.deltaTime * 2);
        _camera.transform.position = Vector3.Lerp(_camera.transform.position, trans.position, Time.deltaTime * 2);
    }

    /// <summary>
    /// Sets up the player car chosen by Global.CARNUMBER; a value outside 0 to 5 matches no case
    /// and nothing is set up. Each case sets Global.TAG to that car's name, points the SmoothFollow
    /// on _camera at the car's camera point, enables its AndroidPlayer and REPAIR components,
    /// activates its weapons through WeaponN, and attaches audioSource.
    /// </summary>
    IEnumerator GoInit()
    {
        switch (Global.CARNUMBER)
        {
            case 1://启动car1
                Global.TAG = "Car1";
                _camera.GetComponent<SmoothFollow>().target = cameraPointCar1.transform;
                car1.GetComponent<AndroidPlayer>().enabled = true;
                Weapon1();
                car1.GetComponent<REPAIR>().enabled = true;
                // The position is copied before reparenting, so the source lands exactly on the
                // car's origin and then keeps that zero offset as a child.
                audioSource.position = car1.transform.position;
                audioSource.parent = car1.transform;
                break;
            case 2://启动car2
                Global.TAG = "Car2";
                _camera.GetComponent<SmoothFollow>().target = cameraPointCar2.transform;
                car2.GetComponent<AndroidPlayer>().enabled = true;
                Weapon2();
                car2.GetComponent<REPAIR>().enabled = true;
                audioSource.position = car2.transform.position;
                audioSource.parent = car2.transform;
                break;
            case 3://启动car3
                Global.TAG = "Car3";
                _camera.GetComponent<SmoothFollow>().target = cameraPointCar3.transform;
                car3.GetComponent<AndroidPlayer>().enabled = true;
                Weapon3();
                car3.GetComponent<REPAIR>().enabled = true;
                audioSource.position = car3.transform.position;
                audioSource.parent = car3.transform;
                break;
            case 4://启动car4
                Global.TAG = "Car4";
                _camera.GetComponent<SmoothFollow>().target = cameraPointCar4.transform;
                car4.GetComponent<AndroidPlayer>().enabled = true;
                Weapon4();
                car4.GetComponent<REPAIR>().enabled = true;
                audioSource.position = car4.transform.position;
                audioSource.parent = car4.transform;
                break;
            case 5://启动car5
                Global.TAG = "Car5";
                _camera.GetComponent<SmoothFollow>().target = cameraPointCar5.transform;
                car5.GetComponent<AndroidPlayer>().enabled = true;
                Weapon5();
                car5.GetComponent<REPAIR>().enabled = true;
                audioSource.position = car5.transform.position;
                audioSource.parent = car5.transform;
                break;
            // Case 0 sits last in the source; order has no effect on which case a switch runs.
            case 0://启动car0
                Global.TAG = "Car0";
                _camera.GetComponent<SmoothFollow>().target = cameraPointCar0.transform;
                car0.GetComponent<AndroidPlayer>().enabled = true;
                Weapon0();
                car0.GetComponent<REPAIR>().enabled = true;
                audioSource.position = car0.transform.position;
                audioSource.parent = car0.transform;
                break;
        }
        // Yields once so the method can run as a coroutine; all the work above has already
        // happened inside the StartCoroutine call in Awake.
        yield return 0;
    }

    /// <summary>
    /// Arms car0 as an opponent. Each of four rounds draws itemp from levelDown to levelUp - 1 and
    /// sets Global.CAR0GUN[i, itemp]; this code only sets entries true and never clears them. Round
    /// 0 picks the Jiqiang tier, round 1 the Zhuanlun tier, round 2 the Rocket tier, and round 3
    /// only writes its table entry. The draw is 0-based while object suffixes are 1-based, so itemp
    /// 2 enables Jiqiang03.
    /// </summary>
    void AI0GUN()
    {
        for (int i = 0; i < 4; i++)
        {
            //随机每组权值
            int itemp = UnityEngine.Random.Range(levelDown, levelUp);
            // Row i is the weapon round and column itemp the drawn tier, so the table must have at
            // least 4 rows and at least levelUp columns, which is 5 when _level is 20 or more.
            Global.CAR0GUN[i, itemp] = true;
            // Example: with levelDown 1 and levelUp 4, round 0 can enable only Jiqiang02,
            // Jiqiang03 or Jiqiang04; the case 0 and case 4 branches are unreachable in that band.
            if (i == 0)
            {
                switch (itemp)
                {
                    case 0:
                        Jiqiang01.SetActive(true);
                        break;
                    case 1:
                        Jiqiang02.SetActive(true);
                        break;
                    case 2:
                        Jiqiang03.SetActive(true);
                        break;
                    case 3:
                        Jiqiang04.SetActive(true);
                        break;
                    case 4:
                        Jiqiang05.SetActive(true);
                        break;
                }
            }
            // Round 1, Zhuanlun group, same 0-based to 1-based suffix shift.
            if (i == 1)
            {
                switch (itemp)
                {
                    case 0:
                        Zhuanlun01.SetActive(true);
                        break;
                    case 1:
                        Zhuanlun02.SetActive(true);
                        break;
                    case 2:
                        Zhuanlun03.SetActive(true);
                        break;
                    case 3:
                        Zhuanlun04.SetActive(true);
                        break;
                    case 4:
                        Zhuanlun05.SetActive(true);
                        break;

                }
            }
            // Round 2, Rocket group, same shift; there is no branch for round 3.
            if (i == 2)
            {
                switch (itemp)
                {
                    case 0:
                        Rocket01.SetActive(true);
                        break;
                    case 1:
                        Rocket02.SetActive(true);
                        break;
                    case 2:
                        Rocket03.SetActive(true);
                        break;
                    case 3:
                        Rocket04.SetActive(true);
                        break;
                    case 4:
                        Rocket05.SetActive(true);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Same draw and mapping as AI0GUN, writing Global.CAR1GUN and car1's objects; Start skips it
    /// when car1 is the player's car.
    /// </summary>
    void AI1GUN()
    {
        for (int i = 0; i < 4; i++)
        {
            //随机每组权值
            int itemp = UnityEngine.Random.Range(levelDown, levelUp);
            Global.CAR1GUN[i, itemp] = true;
            if (i == 0)
            {
                switch (itemp)
                {
                    case 0:
                        Jiqiang11.SetActive(true);
                        break;
                    case 1:
                        Jiqiang12.SetActive(true);
                        break;
                    case 2:
                        Jiqiang13.SetActive(true);
                        break;
                    case 3:
                        Jiqiang14.SetActive(true);
                        break;
                    case 4:
                        Jiqiang15.SetActive(true);
                        break;
                }
            }
            if (i == 1)
            {
                switch (itemp)
                {
                    case 0:
                        Zhuanlun11.SetActive(true);
                        break;
                    case 1:
                        Zhuanlun12.SetActive(true);
                        break;
                    case 2:
                        Zhuanlun13.SetActive(true);
                        break;
                    case 3:
                        Zhuanlun14.SetActive(true);
                        break;
                    case 4:
                        Zhuanlun15.SetActive(true);
                        break;

                }
            }
            if (i == 2)
            {
                switch (itemp)
                {
                    case 0:
                        Rocket11.SetActive(true);
                        break;
                    case 1:
                        Rocket12.SetActive(true);
                        break;
                    case 2:
                        Rocket13.SetActive(true);
                        break;
                    case 3:
                        Rocket14.SetActive(true);
                        break;
                    case 4:
                        Rocket15.SetActive(true);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Same draw and mapping as AI0GUN for car2, recorded in Global.CAR2GUN.
    /// </summary>
    void AI2GUN()
    {
        for (int i = 0; i < 4; i++)
        {
            //随机每组权值
            int itemp = UnityEngine.Random.Range(levelDown, levelUp);
            Global.CAR2GUN[i, itemp] = true;
            if (i == 0)
            {
                switch (itemp)
                {
                    case 0:
                        Jiqiang21.SetActive(true);
                        break;
                    case 1:
                        Jiqiang22.SetActive(true);
                        break;
                    case 2:
                        Jiqiang23.SetActive(true);
                        break;
                    case 3:
                        Jiqiang24.SetActive(true);
                        break;
                    case 4:
                        Jiqiang25.SetActive(true);
                        break;
                }
            }
            if (i == 1)
            {
                switch (itemp)
                {
                    case 0:
                        Zhuanlun21.SetActive(true);
                        break;
                    case 1:
                        Zhuanlun22.SetActive(true);
                        break;
                    case 2:
                        Zhuanlun23.SetActive(true);
                        break;
                    case 3:
                        Zhuanlun24.SetActive(true);
                        break;
                    case 4:
                        Zhuanlun25.SetActive(true);
                        break;

                }
            }
            if (i == 2)
            {
                switch (itemp)
                {
                    case 0:
                        Rocket21.SetActive(true);
                        break;
                    case 1:
                        Rocket22.SetActive(true);
                        break;
                    case 2:
                        Rocket23.SetActive(true);
                        break;
                    case 3:
                        Rocket24.SetActive(true);
                        break;
                    case 4:
                        Rocket25.SetActive(true);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Same draw and mapping as AI0GUN for car3, recorded in Global.CAR3GUN.
    /// </summary>
    void AI3GUN()
    {
        for (int i = 0; i < 4; i++)
        {
            //随机每组权值
            int itemp = UnityEngine.Random.Range(levelDown, levelUp);
            Global.CAR3GUN[i, itemp] = true;
            if (i == 0)
            {
                switch (itemp)
                {
                    case 0:
                        Jiqiang31.SetActive(true);
                        break;
                    case 1:
                        Jiqiang32.SetActive(true);
                        break;
                    case 2:
                        Jiqiang33.SetActive(true);
                        break;
                    case 3:
                        Jiqiang34.SetActive(true);
                        break;
                    case 4:
                        Jiqiang35.SetActive(true);
                        break;
                }
            }
            if (i == 1)
            {
                switch (itemp)
                {
                    case 0:
                        Zhuanlun31.SetActive(true);
                        break;
                    case 1:
                        Zhuanlun32.SetActive(true);
                        break;
                    case 2:
                        Zhuanlun33.SetActive(true);
                        break;
                    case 3:
                        Zhuanlun34.SetActive(true);
                        break;
                    case 4:
                        Zhuanlun35.SetActive(true);
                        break;

                }
            }
            if (i == 2)
            {
                switch (itemp)
                {
                    case 0:
                        Rocket31.SetActive(true);
                        break;
                    case 1:
                        Rocket32.SetActive(true);
                        break;
                    case 2:
                        Rocket33.SetActive(true);
                        break;
                    case 3:
                        Rocket34.SetActive(true);
                        break;
                    case 4:
                        Rocket35.SetActive(true);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Same draw and mapping as AI0GUN for car4, recorded in Global.CAR4GUN.
    /// </summary>
    void AI4GUN()
    {
        for (int i = 0; i < 4; i++)
        {
            //随机每组权值
            int itemp = UnityEngine.Random.Range(levelDown, levelUp);
            Global.CAR4GUN[i, itemp] = true;
            if (i == 0)
            {
                switch (itemp)
                {
                    case 0:
                        Jiqiang41.SetActive(true);
                        break;
                    case 1:
                        Jiqiang42.SetActive(true);
                        break;
                    case 2:
                        Jiqiang43.SetActive(true);
                        break;
                    case 3:
                        Jiqiang44.SetActive(true);
                        break;
                    case 4:
                        Jiqiang45.SetActive(true);
                        break;
                }
            }
            if (i == 1)
            {
                switch (itemp)
                {
                    case 0:
                        Zhuanlun41.SetActive(true);
                        break;
                    case 1:
                        Zhuanlun42.SetActive(true);
                        break;
                    case 2:
                        Zhuanlun43.SetActive(true);
                        break;
                    case 3:
                        Zhuanlun44.SetActive(true);
                        break;
                    case 4:
                        Zhuanlun45.SetActive(true);
                        break;

                }
            }
            if (i == 2)
            {
                switch (itemp)
                {
                    case 0:
                        Rocket41.SetActive(true);
                        break;
                    case 1:
                        Rocket42.SetActive(true);
                        break;
                    case 2:
                        Rocket43.SetActive(true);
                        break;
                    case 3:
                        Rocket44.SetActive(true);
                        break;
                    case 4:
                        Rocket45.SetActive(true);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Same draw and mapping as AI0GUN for car5, recorded in Global.CAR5GUN; each call draws fresh
    /// values, so two opponents with the same band usually get different tiers.
    /// </summary>
    void AI5GUN()
    {
        for (int i = 0; i < 4; i++)
        {
            //随机每组权值
            int itemp = UnityEngine.Random.Range(levelDown, levelUp);
            Global.CAR5GUN[i, itemp] = true;
            if (i == 0)
            {
                switch (itemp)
                {
                    case 0:
                        Jiqiang51.SetActive(true);
                        break;
                    case 1:
                        Jiqiang52.SetActive(true);
                        break;
                    case 2:
                        Jiqiang53.SetActive(true);
                        break;
                    case 3:
                        Jiqiang54.SetActive(true);
                        break;
                    case 4:
                        Jiqiang55.SetActive(true);
                        break;
                }
            }
            if (i == 1)
            {
                switch (itemp)
                {
                    case 0:
                        Zhuanlun51.SetActive(true);
                        break;
                    case 1:
                        Zhuanlun52.SetActive(true);
                        break;
                    case 2:
                        Zhuanlun53.SetActive(true);
                        break;
                    case 3:
                        Zhuanlun54.SetActive(true);
                        break;
                    case 4:
                        Zhuanlun55.SetActive(true);
                        break;

                }
            }
            if (i == 2)
            {
                switch (itemp)
                {
                    case 0:
                        Rocket51.SetActive(true);
                        break;
                    case 1:
                        Rocket52.SetActive(true);
                        break;
                    case 2:
                        Rocket53.SetActive(true);
                        break;
                    case 3:
                        Rocket54.SetActive(true);
                        break;
                    case 4:
                        Rocket55.SetActive(true);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Weighted sum of twenty PlayerPrefs integers in four groups of five keys, each key weighted
    /// by its trailing digit 1 to 5, then integer-divided by 48. Example: every key at 1 gives 4 ×
    /// 15 = 60, and 60 / 48 = 1; any sum below 48 yields 0, and a negative sum truncates toward
    /// zero.
    /// </summary>
    public int WeaponMark()
    {
        int temp = GetMark("DXJQ1") * 1 + GetMark("DXJQ2") * 2 + GetMark("DXJQ3") * 3 + GetMark("DXJQ4") * 4 + GetMark("DXJQ5") * 5 + GetMark("DXZL1") * 1 + GetMark("DXZL2") * 2 + GetMark("DXZL3") * 3 + GetMark("DXZL4") * 4 + GetMark("DXZL5") * 5 + GetMark("DXR1") * 1 + GetMark("DXR2") * 2 + GetMark("DXR3") * 3 + GetMark("DXR4") * 4 + GetMark("DXR5") * 5 + GetMark("DXYT1") * 1 + GetMark("DXYT2") * 2 + GetMark("DXYT3") * 3 + GetMark("DXYT4") * 4 + GetMark("DXYT5") * 5;
        return temp/48;
    }
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key that has never been saved, so unset keys add nothing
    /// to WeaponMark.
    /// </summary>
    public int GetMark(string s)
    {
        return PlayerPrefs.GetInt(s);
    }

    //飞机降下来脚踩的地标
    public GameObject chopper_zone;

    public GameObject gas;
    public GameObject repair;
    public GameObject repair2;

    /// <summary>
    /// Its SmoothFollow target is chosen in GoInit, and CameraRotateToCar moves its transform
    /// directly.
    /// </summary>
    public Camera _camera;

    /// <summary>
    /// Indexed by Global.CARNUMBER: the matching car becomes the player's in GoInit, the others are
    /// armed by AInGUN in Start and, on the 0_Teach test path, deactivated.
    /// </summary>
    public GameObject car0;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;

    //计算机1GUN位置
    public GameObject Jiqiang01;
    /// <summary>
    /// In these weapon names the first digit is the car index, matching car0 to car5, and the
    /// second digit is the tier 1 to 5; WeaponN takes the tier straight from a Global count, while
    /// AInGUN uses the drawn itemp plus one.
    /// </summary>
    public GameObject Jiqiang02;
    public GameObject Jiqiang03;
    public GameObject Jiqiang04;
    public GameObject Jiqiang05;
    /// <summary>
    /// Zhuanlun0k and Rocket0k follow the same digit scheme; rounds 1 and 2 of AI0GUN, or Weapon0
    /// for the player, choose among them.
    /// </summary>
    public GameObject Zhuanlun01;
    public GameObject Zhuanlun02;
    public GameObject Zhuanlun03;
    public GameObject Zhuanlun04;
    public GameObject Zhuanlun05;
    public GameObject Rocket01;
    public GameObject Rocket02;
    public GameObject Rocket03;
    public GameObject Rocket04;
    public GameObject Rocket05;
    //计算机2GUN位置
    public GameObject Jiqiang11;
    public GameObject Jiqiang12;
    public GameObject Jiqiang13;
    public GameObject Jiqiang14;
    public GameObject Jiqiang15;
    public GameObject Zhuanlun11;
    public GameObject Zhuanlun12;
    public GameObject Zhuanlun13;
    public GameObject Zhuanlun14;
    public GameObject Zhuanlun15;
    public GameObject Rocket11;
    public GameObject Rocket12;
    public GameObject Rocket13;
    public GameObject Rocket14;
    public GameObject Rocket15;

    //计算机3GUN位置
    public GameObject Jiqiang21;
    public GameObject Jiqiang22;
    public GameObject Jiqiang23;
    public GameObject Jiqiang24;
    public GameObject Jiqiang25;
    public GameObject Zhuanlun21;
    public GameObject Zhuanlun22;
    public GameObject Zhuanlun23;
    public GameObject Zhuanlun24;
    public GameObject Zhuanlun25;
    public GameObject Rocket21;
    public GameObject Rocket22;
    public GameObject Rocket23;
    public GameObject Rocket24;
    public GameObject Rocket25;
    //计算机4GUN位置
    public GameObject Jiqiang31;
    public GameObject Jiqiang32;
    public GameObject Jiqiang33;
    public GameObject Jiqiang34;
    public GameObject Jiqiang35;
    public GameObject Zhuanlun31;
    public GameObject Zhuanlun32;
    public GameObject Zhuanlun33;
    public GameObject Zhuanlun34;
    public GameObject Zhuanlun35;
    public GameObject Rocket31;
    public GameObject Rocket32;
    public GameObject Rocket33;
    public GameObject Rocket34;
    public GameObject Rocket35;
    //计算机5GUN位置
    public GameObject Jiqiang41;
    public GameObject Jiqiang42;
    public GameObject Jiqiang43;
    public GameObject Jiqiang44;
    public GameObject Jiqiang45;
    public GameObject Zhuanlun41;
    public GameObject Zhuanlun42;
    public GameObject Zhuanlun43;
    public GameObject Zhuanlun44;
    public GameObject Zhuanlun45;
    public GameObject Rocket41;
    public GameObject Rocket42;
    public GameObject Rocket43;
    public GameObject Rocket44;
    public GameObject Rocket45;
    //计算机GUN位置
    public GameObject Jiqiang51;
    public GameObject Jiqiang52;
    public GameObject Jiqiang53;
    public GameObject Jiqiang54;
    public GameObject Jiqiang55;
    public GameObject Zhuanlun51;
    public GameObject Zhuanlun52;
    public GameObject Zhuanlun53;
    public GameObject Zhuanlun54;
    public GameObject Zhuanlun55;
    public GameObject Rocket51;
    public GameObject Rocket52;
    public GameObject Rocket53;
    public GameObject Rocket54;
    public GameObject Rocket55;
    public Transform car0Camera;
    //相机切换改变点P1,P2
    public Transform cameraPointCar0;
    /// <summary>
    /// One camera target per car; GoInit hands the one matching Global.CARNUMBER to the
    /// SmoothFollow on _camera.
    /// </summary>
    public Transform cameraPointCar1;
    public Transform cameraPointCar2;
    public Transform cameraPointCar3;
    public Transform cameraPointCar4;
    public Transform cameraPointCar5;
}
