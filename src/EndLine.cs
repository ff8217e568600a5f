/*
 * Counts laps at the finish line, fills a three-place podium as cars complete their third lap, and
 * pays the player gold by podium place. OnTriggerExit adds to a per-car lap counter when a car
 * leaves this trigger; for the player's car the lap counts only when AndroidPlayer.finishPoint
 * allows it. Each car reaching three laps is handed to RankShow, which writes the first empty
 * podium label. Once EnemyMes.GAMEOVER is set, here or by EnemyMes, Update looks for the player's
 * car on the podium and awards rank and gold. Update also plays a growing, fading lap-number label
 * whenever labelPlay is raised.
 */
using UnityEngine;

public class EndLine : MonoBehaviour
{
    public static int EnemyKilledGold = 20;
    /// <summary>
    /// Podium gold icons; only the one matching the player's place is activated.
    /// </summary>
    public UISprite gold1, gold2, gold3;
    /// <summary>
    /// Lap counters for each car, named after the digit in its tag; circleCar copies the player's
    /// counter for the lap label.
    /// </summary>
    public int circleCar0, circleCar1, circleCar2, circleCar3, circleCar4, circleCar5, circleCar;
    public UILabel firstName, secondName, thirdName, enemyKilled, enemykillednum;
    public UILabel totalGold;
    /// <summary>
    /// Static so other scripts can read them after the race; Start zeroes them because static
    /// values outlive the scene that set them.
    /// </summary>
    public static int RaceGold;
    public static int TotalGold;
    public static int enemyKilledNum;
    /// <summary>
    /// carFirst, carSecond and carThird are filled by RankShow in finishing order; car0 to car5 are
    /// the cars passed to it.
    /// </summary>
    public GameObject car0, car1, car2, car3, car4, car5, carFirst, carSecond, carThird;
    /// <summary>
    /// Guards Global.MARK so the podium bonus is added once, even though Update repeats the rank
    /// check every frame after game over.
    /// </summary>
    private bool GetGold;

    public UILabel circleLabel;
    public bool labelPlay;
    public UILabel labelTime, labelKilled, labelEarned, labelGameResult;
    /// <summary>
    /// Set to 1, 2 or 3 by the podium checks, or to 1 by EnemyMes.CheckIfOver; 0 means no place.
    /// </summary>
    public static int playerRankNum;
    void Start()
    {
        // Statics are reset here since they keep their values across scene loads.
        labelPlay = false;
        RaceGold = 0;
        TotalGold = 0;
        enemyKilledNum = 0;
        GetGold = false;
        RaceGold = 0;
        circleCar = 0;
        circleCar0 = 0;
        circleCar1 = 0;
        circleCar2 = 0;
        circleCar3 = 0;
        circleCar4 = 0;
        circleCar5 = 0;
        playerRankNum = 0;
    }

    void Update()
    {
        // Holding U starts the lap label animation without a line crossing.
        if (Input.GetKey(KeyCode.U))
        {
            labelPlay = true;
        }

        // Runs every frame once the race is over; the checks go from first place down, so the
        // highest place holding the player's car is the one awarded.
        if (EnemyMes.GAMEOVER)
        {
            // A car whose tag equals Global.TAG is the player's car.
            if (carFirst != null && carFirst.tag == Global.TAG)
            {
                playerRankNum = 1;
                // First place: rank 1, 50 race gold and the first gold icon; second and third give
                // 30 and 20.
                RaceGold = 50;
                gold1.gameObject.SetActive(true);
                if (!GetGold)
                {
                    Global.MARK += 50;
                    GetGold = true;
                }
            }
            else if (carSecond != null && carSecond.tag == Global.TAG)
            {
                playerRankNum = 2;
                RaceGold = 30;
                gold2.gameObject.SetActive(true);
                if (!GetGold)
                {
                    Global.MARK += 30;
                    GetGold = true;
                }
            }
            else if (carThird && carThird.tag == Global.TAG)
            {
                playerRankNum = 3;
                RaceGold = 20;
                gold3.gameObject.SetActive(true);
                if (!GetGold)
                {
                    Global.MARK += 20;
                    GetGold = true;
                }
            }
        }
        if (labelPlay)
        {
            // Shows the lap now starting: after the first counted crossing circleCar is 1, so the
            // label reads 2.
            circleLabel.text = (1 + circleCar) + "";
            // Grows the font by 3 each frame while fading it: at font size 100 alpha is 1 - 0.001
            // * 100 = 0.9. Starting from 1 it climbs 1, 4, ... 250 in 83 frames, ending at alpha
            // 0.75.
            if (circleLabel.fontSize < 250)
            {
                circleLabel.fontSize += 3;
                circleLabel.alpha = 1 - 0.001f * circleLabel.fontSize;
            }
            else
            {
                // Reset for the next lap: font back to 1, fully opaque, animation stopped.
                circleLabel.fontSize = 1;
                circleLabel.alpha = 1;
                labelPlay = false;
            }
        }
    }


    void OnTriggerExit(Collider collider)
    {
        // Only the object tagged ENDLINE counts laps; other objects carrying this script ignore
        // exits.
        if (this.gameObject.tag == "ENDLINE")
        {
            switch (collider.tag)
            {
                // Every case follows the same pattern; only the counter, the car object and the
                // names passed to RankShow differ.
                case "Car0":
                    // For the player's car a crossing counts only once AndroidPlayer.finishPoint
                    // has reached 2. Resetting it to 0 means the next lap needs it to reach 2
                    // again; crossings before then are ignored.
                    if (collider.tag == Global.TAG)
                    {
                        if (AndroidPlayer.finishPoint >= 2)
                        {
                            circleCar0++;
                            circleCar = circleCar0;
                            labelPlay = true;
                            AndroidPlayer.finishPoint = 0;
                        }
                    }
                    else
                    {
                        // AI cars count every exit from the trigger.
                        circleCar0++;
                    }
                    // Exactly 3 completes the race; a later crossing takes the counter to 4 and
                    // does not rank the car a second time.
                    if (circleCar0 == 3)
                    {
                        if (collider.tag == Global.TAG)
                        {
                            RankShow(car0, Global.NAME, Global.NAME);
                            // The player finishing ends the race even if podium places remain
                            // open.
                            EnemyMes.GAMEOVER = true;
                        }
                        else
                        {
                            RankShow(car0, "钢铁堡垒", "IRON FORTRESS");
                        }
                    }
                    break;
                case "Car1":
                    if (collider.tag == Global.TAG)
                    {
                        if (AndroidPlayer.finishPoint >= 2)
                        {
                            circleCar1++;
                            circleCar = circleCar1;
                            labelPlay = true;
                            AndroidPlayer.finishPoint = 0;
                        }
                    }
                    else
                    {
                        circleCar1++;
                    }
                    if (circleCar1 == 3)
                    {
                        if (collider.tag == Global.TAG)
                        {
                            RankShow(car1, Global.NAME, Global.NAME);
                            EnemyMes.GAMEOVER = true;
                        }
                        else
                        {
                            RankShow(car1, "愤怒麻雀", "ANGRY SPARROW");
                        }
                    }
                    break;
                case "Car2":
                    if (collider.tag == Global.TAG)
                    {
                        if (AndroidPlayer.finishPoint >= 2)
                        {
                            circleCar2++;
                            circleCar = circleCar2;
                            labelPlay = true;
                            AndroidPlayer.finishPoint = 0;
                        }
                    }
                    else
                    {
                        circleCar2++;
                    }
                    if (circleCar2 == 3)
                    {
                        if (collider.tag == Global.TAG)
                        {
                            RankShow(car2, Global.NAME, Global.NAME);
                            EnemyMes.GAMEOVER = true;
                        }
                        else
                        {
                            RankShow(car2, "尸体收割机", "CORPSE RIPER");
                        }
                    }
                    break;
                case "Car3":
                    if (collider.tag == Global.TAG)
                    {
                        if (AndroidPlayer.finishPoint >= 2)
                        {
                            circleCar3++;
                            circleCar = circleCar3;
                            labelPlay = true;
                            AndroidPlayer.finishPoint = 0;
                        }
                    }
                    else
                    {
                        circleCar3++;
                    }
                    if (circleCar3 == 3)
                    {
                        if (collider.tag == Global.TAG)
                        {
                            RankShow(car3, Global.NAME, Global.NAME);
                            EnemyMes.GAMEOVER = true;
                        }
                        else
                        {
                            RankShow(car3, "死亡出租车", "DEATHTAXI");
                        }
                    }
                    break;
                case "Car4":
                    if (collider.tag == Global.TAG)
                    {
                        if (AndroidPlayer.finishPoint >= 2)
                        {
                            circleCar4++;
                            circleCar = circleCar4;
                            labelPlay = true;
                            AndroidPlayer.finishPoint = 0;
                        }
                    }
                    else
                    {
                        circleCar4++;
                    }
                    if (circleCar4 == 3)
                    {
                        if (collider.tag == Global.TAG)
                        {
                            RankShow(car4, Global.NAME, Global.NAME);
                            EnemyMes.GAMEOVER = true;
                        }
                        else
                        {
                            RankShow(car4, "外星机器", "ALIEN MACHINE");
                        }
                    }
                    break;
                case "Car5":
                    if (collider.tag == Global.TAG)
                    {
                        if (AndroidPlayer.finishPoint >= 2)
                        {
                            circleCar5++;
                            circleCar = circleCar5;
                            labelPlay = true;
                            AndroidPlayer.finishPoint = 0;
                        }
                    }
                    else
                    {
                        circleCar5++;
                    }
                    if (circleCar5 == 3)
                    {
                        if (collider.tag == Global.TAG)
                        {
                            RankShow(car5, Global.NAME, Global.NAME);
                            EnemyMes.GAMEOVER = true;
                        }
                        else
                        {
                            RankShow(car5, "掠食者", "PREDATOR");
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Writes the car into the first podium slot whose label text is still empty, so the labels
    /// must start empty. Filling third place ends the race; once all three are filled, later
    /// finishers are ignored. name1 and name2 go to Global.SetTextChineseOrEnglish, which chooses
    /// between them; the player's finish passes Global.NAME for both.
    /// </summary>
    private void RankShow(GameObject g, string name1, string name2)
    {
        if (firstName.text == string.Empty)
        {
            carFirst = g;
            Global.SetTextChineseOrEnglish(firstName, name1, name2);
        }
        else if (secondName.text == string.Empty)
        {
            carSecond = g;
            Global.SetTextChineseOrEnglish(secondName, name1, name2);
        }
        else if (thirdName.text == string.Empty)
        {
            carThird = g;
            Global.SetTextChineseOrEnglish(thirdName, name1, name2);
            EnemyMes.GAMEOVER = true;
        }
    }
}
