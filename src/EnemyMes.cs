/*
 * Turns each car's health into its destruction and, for the player, into the end of the game.
 * Update polls the static blood of Car0 to Car5 and starts the GameOver coroutine once per car;
 * the coroutine burns, shatters and hides the car. If it is the player's car, initCar ranks the
 * other cars by curBallNum onto the podium labels and GAMEOVER is set. Otherwise CheckIfOver
 * declares victory when only the player has blood left. GAMEOVER is shared with EndLine, which
 * reads it to award gold, and in training mode a finished sequence returns to scene 0.
 */
using UnityEngine;
using System.Collections;

public class EnemyMes : MonoBehaviour
{

    /// <summary>
    /// Static flag read by EndLine; it survives scene loads, so Start clears it.
    /// </summary>
    public static bool GAMEOVER = false;
    public GameObject car1, car2, car3, car4, car5;
    public GameObject car0;
    /// <summary>
    /// player is chosen from Global.CARNUMBER in Start.
    /// </summary>
    int carnumber;
    GameObject player;
    /// <summary>
    /// Per-car flags that make each car's GameOver coroutine start once, even though its blood
    /// stays below 0 on every later frame.
    /// </summary>
    bool car0Death, car1Death, car2Death, car3Death, car4Death, car5Death;
    /// <summary>
    /// Prefabs instantiated where each car is destroyed.
    /// </summary>
    public GameObject car0Pieces, car1Pieces, car2Pieces, car3Pieces, car4Pieces, car5Pieces;
    /// <summary>
    /// Fire effects shown during the delay before each car disappears.
    /// </summary>
    public GameObject car0OnFire, car1OnFire, car2OnFire, car3OnFire, car4OnFire, car5OnFire;
    public GameObject car0Explored, car1Explored, car2Explored, car3Explored, car4Explored, car5Explored;
    public AudioSource damn;
    public GameObject UH34;
    public UILabel firstName, secondName, thirdName;
    public UILabel label;
    public Camera mainCamera;
    public GameObject teachNotice;
    void Start()
    {
        GAMEOVER = false;
        carnumber = Global.CARNUMBER;
        // Cases 0 to 5 pick the matching car; any other value leaves player null.
        switch (carnumber)
        {
            case 0:
                player = car0;
                break;
            case 1:
                player = car1;
                break;
            case 2:
                player = car2;
                break;
            case 3:
                player = car3;
                break;
            case 4:
                player = car4;
                break;
            case 5:
                player = car5;
                break;
        }
    }

    void Update()
    {
        // A car counts as destroyed only when blood is below 0; exactly 0 still counts as alive,
        // which matches the >= 0 test in CheckIfOver.
        if (Car0.blood < 0 && !car0Death)
        {
            Car0.ifConn = false;
            StartCoroutine(GameOver(car0, car0Pieces, car0OnFire, car0Explored));
            car0Death = true;
        }
        if (Car1.blood < 0 && !car1Death)
        {
            Car1.ifConn = false;
            StartCoroutine(GameOver(car1, car1Pieces, car1OnFire, car1Explored));
            car1Death = true;
        }
        if (Car2.blood < 0 && !car2Death)
        {
            Car2.ifConn = false;
            StartCoroutine(GameOver(car2, car2Pieces, car2OnFire, car2Explored));
            car2Death = true;
        }
        if (Car3.blood < 0 && !car3Death)
        {
            Car3.ifConn = false;
            StartCoroutine(GameOver(car3, car3Pieces, car3OnFire, car3Explored));
            car3Death = true;
        }
        if (Car4.blood < 0 && !car4Death)
        {
            Car4.ifConn = false;
            StartCoroutine(GameOver(car4, car4Pieces, car4OnFire, car4Explored));
            car4Death = true;
        }
        if (Car5.blood < 0 && !car5Death)
        {
            Car5.ifConn = false;
            StartCoroutine(GameOver(car5, car5Pieces, car5OnFire, car5Explored));
            car5Death = true;
        }
    }

    /// <summary>
    /// Destruction sequence for one car. The player's car burns for 3 seconds and AI cars for 1. A
    /// copy of the pieces prefab then spawns at the car's pose and is destroyed 5 seconds later,
    /// the fire is hidden and the car is shrunk to zero scale. The outcome branch runs 0.3 seconds
    /// later, and time scale is set to 1 after one more second.
    /// </summary>
    IEnumerator GameOver(GameObject car, GameObject carPieces, GameObject carOnFire, GameObject carExplored)
    {
        // Cars dying together share one playback of the sound instead of restarting it.
        if (!damn.isPlaying)
        {
            damn.Play();
        }

        carOnFire.SetActive(true);

        if (car.tag == Global.TAG)
        {
            yield return new WaitForSeconds(2f);
        }
        yield return new WaitForSeconds(1f);

        GameObject carpieces = Instantiate(carPieces, car.transform.position, car.transform.rotation) as GameObject;
        Destroy(carpieces, 5);
        if (car.tag == Global.TAG)
        {
            mainCamera.GetComponent<SmoothFollow>().target = null;//玩家死后相机停留在爆炸位置
        }
        carOnFire.SetActive(false);
        // Zero scale hides the car; the player's car stays active, while AI cars are deactivated
        // further on.
        car.transform.localScale = Vector3.zero;

        yield return new WaitForSeconds(0.3f);

        if (car.tag == Global.TAG)
        {
            if (teachNotice && Global.IFTEST)
            {
                teachNotice.SetActive(false);
            }

            // The podium labels are filled before GAMEOVER is raised.
            AIRank();

            if (UH34)
            {
                UH34.SetActive(false);
            }

            // The player's car being destroyed counts as a loss.
            Global.IFSUCCEED = false;
            GAMEOVER = true;
        }
        else
        {
            // Clears AndroidPlayer.daodanTarget before the AI car is deactivated.
            AndroidPlayer.daodanTarget = null;
            car.SetActive(false);
            // Checked after the AI car is gone, using blood values, so the last AI car's death
            // triggers the win.
            CheckIfOver();
        }
        yield return new WaitForSeconds(1f);

        Time.timeScale = 1f;
        // In training mode this runs after the sequence of any car, the player's or an AI's.
        if (Global.IFTEST)
        {
            if (!Global.IFENGLISH)
            {
                label.text = "教学完成，3秒后回到游戏";
            }
            else
            {
                label.text = "training mode is finished, let's get a real fight";
            }
            
            StartCoroutine(QuitTeach());
        }
    }

    /// <summary>
    /// Waits 3 seconds so the message can be read, leaves training mode and loads scene index 0
    /// asynchronously.
    /// </summary>
    IEnumerator QuitTeach()
    {
        yield return new WaitForSeconds(3);
        if (teachNotice)
        {
            teachNotice.SetActive(false);
        }
        Global.IFTEST = false;
        Application.LoadLevelAsync(0);
    }

    void AIRank()
    {
        initCar();
    }
    /// <summary>
    /// Takes a snapshot of all six cars with a localized name, blood and curBallNum. It leaves out
    /// the player's car by Global.TAG and writes the three highest counts to the podium labels.
    /// </summary>
    public void initCar()
    {
        CAR car1;
        car1.Cname = string.Empty;
        car1.Cblood = 0;
        car1.Cnum = 0;

        CAR car2;
        car2.Cname = string.Empty;
        car2.Cblood = 0;
        car2.Cnum = 0;

        CAR car3;
        car3.Cname = string.Empty;
        car3.Cblood = 0;
        car3.Cnum = 0;

        CAR car4;
        car4.Cname = string.Empty;
        car4.Cblood = 0;
        car4.Cnum = 0;

        CAR car5;
        car5.Cname = string.Empty;
        car5.Cblood = 0;
        car5.Cnum = 0;

        CAR car6;
        car6.Cname = string.Empty;
        car6.Cblood = 0;
        car6.Cnum = 0;

        if (Global.IFENGLISH)
        {
            car1.Cname = "IRON FORTRESS";
        }
        else
        {
            car1.Cname = "钢铁堡垒";
        }
        car1.Cblood = Car0.blood;
        car1.Cnum = Car0.curBallNum;
        if (Global.IFENGLISH)
        {
            car2.Cname = "ANGRY SPARROW";
        }
        else
        {
            car2.Cname = "愤怒麻雀";
        }
        car2.Cblood = Car1.blood;
        car2.Cnum = Car1.curBallNum;
        if (Global.IFENGLISH)
        {
            car3.Cname = "CORPSE RIPER";
        }
        else
        {
            car3.Cname = "尸体收割机";
        }
        car3.Cblood = Car2.blood;
        car3.Cnum = Car2.curBallNum;
        if (Global.IFENGLISH)
        {
            car4.Cname = "DEATHTAXI";
        }
        else
        {
            car4.Cname = "死亡出租车";
        }
        car4.Cblood = Car3.blood;
        car4.Cnum = Car3.curBallNum;
        if (Global.IFENGLISH)
        {
            car5.Cname = "ALIEN MACHINE";
        }
        else
        {
            car5.Cname = "外星机器";
        }
        car5.Cblood = Car4.blood;
        car5.Cnum = Car4.curBallNum;
        if (Global.IFENGLISH)
        {
            car6.Cname = "PREDATOR";
        }
        else
        {
            car6.Cname = "掠食者";
        }
        car6.Cblood = Car5.blood;
        car6.Cnum = Car5.curBallNum;

        // If Global.TAG matches no case, this array of five default entries stays, with null names
        // and counts of 0.
        CAR[] cartotal = new CAR[5];
        switch (Global.TAG)
        {
            case "Car0":
                cartotal = new CAR[5] { car2, car3, car4, car5, car6 };
                break;
            case "Car1":
                cartotal = new CAR[5] { car1, car3, car4, car5, car6 };
                break;
            case "Car2":
                cartotal = new CAR[5] { car1, car2, car4, car5, car6 };
                break;
            case "Car3":
                cartotal = new CAR[5] { car1, car2, car3, car5, car6 };
                break;
            case "Car4":
                cartotal = new CAR[5] { car1, car2, car3, car4, car6 };
                break;
            case "Car5":
                cartotal = new CAR[5] { car1, car2, car3, car4, car5 };
                break;
            default:
                break;
        }

        // Descending sort by Cnum that swaps only Cnum and Cname, so each name travels with its
        // count. Example: counts 2, 5, 1, 5, 3 end as 5, 5, 3, 2, 1; equal counts are never
        // swapped.
        for (int i = 0; i < cartotal.Length; i++)
        {
            for (int j = i + 1; j < cartotal.Length; j++)
            {
                int t = 0;
                if (cartotal[i].Cnum < cartotal[j].Cnum)
                {
                    t = cartotal[i].Cnum;
                    cartotal[i].Cnum = cartotal[j].Cnum;
                    cartotal[j].Cnum = t;
                    string str = cartotal[i].Cname;
                    cartotal[i].Cname = cartotal[j].Cname;
                    cartotal[j].Cname = str;
                }
            }
        }

        // Chinese names use normal style and English names bold.
        if (!Global.IFENGLISH)
        {
            firstName.fontStyle = FontStyle.Normal;
            secondName.fontStyle = FontStyle.Normal;
            thirdName.fontStyle = FontStyle.Normal;
        }
        else
        {
            firstName.fontStyle = FontStyle.Bold;
            secondName.fontStyle = FontStyle.Bold;
            thirdName.fontStyle = FontStyle.Bold;
        }
        // Only the top three of the five AI cars are shown.
        firstName.text = cartotal[0].Cname;
        secondName.text = cartotal[1].Cname;
        thirdName.text = cartotal[2].Cname;
    }

    /// <summary>
    /// Victory check after an AI car dies: the player's car must have blood &gt;= 0 and all five
    /// others below 0. It then sets rank 1 and 50 race gold directly in EndLine's statics and ends
    /// the game.
    /// </summary>
    void CheckIfOver()
    {
        if (Global.TAG == "Car0")
        {
            if (Car0.blood >= 0 && Car1.blood < 0 && Car2.blood < 0 && Car3.blood < 0 && Car4.blood < 0 && Car5.blood < 0)
            {
                Global.IFSUCCEED = true;
                EndLine.playerRankNum = 1;
                EndLine.RaceGold = 50;
                GAMEOVER = true;
            }
        }
        else if (Global.TAG == "Car1")
        {
            if (Car1.blood >= 0 && Car0.blood < 0 && Car2.blood < 0 && Car3.blood < 0 && Car4.blood < 0 && Car5.blood < 0)
            {
                Global.IFSUCCEED = true;
                EndLine.playerRankNum = 1;
                EndLine.RaceGold = 50;
                GAMEOVER = true;
            }
        }
        else if (Global.TAG == "Car2")
        {
            if (Car2.blood >= 0 && Car1.blood < 0 && Car0.blood < 0 && Car3.blood < 0 && Car4.blood < 0 && Car5.blood < 0)
            {
                Global.IFSUCCEED = true;
                EndLine.playerRankNum = 1;
                EndLine.RaceGold = 50;
                GAMEOVER = true;
            }
        }
        else if (Global.TAG == "Car3")
        {
            if (Car3.blood >= 0 && Car1.blood < 0 && Car2.blood < 0 && Car0.blood < 0 && Car4.blood < 0 && Car5.blood < 0)
            {
                Global.IFSUCCEED = true;
                EndLine.playerRankNum = 1;
                EndLine.RaceGold = 50;
                GAMEOVER = true;
            }
        }
        else if (Global.TAG == "Car4")
        {
            if (Car4.blood >= 0 && Car1.blood < 0 && Car2.blood < 0 && Car3.blood < 0 && Car0.blood < 0 && Car5.blood < 0)
            {
                Global.IFSUCCEED = true;
                EndLine.playerRankNum = 1;
                EndLine.RaceGold = 50;
                GAMEOVER = true;
            }
        }
        else if (Global.TAG == "Car5")
        {
            if (Car5.blood >= 0 && Car1.blood < 0 && Car2.blood < 0 && Car3.blood < 0 && Car4.blood < 0 && Car0.blood < 0)
            {
                Global.IFSUCCEED = true;
                EndLine.playerRankNum = 1;
                EndLine.RaceGold = 50;
                GAMEOVER = true;
            }
        }
    }

    /// <summary>
    /// A value type, so each array entry holds its own copy of a car's data.
    /// </summary>
    public struct CAR
    {
        public string Cname;
        public int Cblood;
        public int Cnum;
    }
}
