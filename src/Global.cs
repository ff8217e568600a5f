/*
 * Holds the game's shared state as static fields: settings and flags, unlock flags and prices,
 * per-car and per-weapon-level numbers, score, money and experience, plus a few helpers. Other
 * scripts read and change these fields directly; HPShow and Map, for instance, use CARNUMBER and
 * TAG to tell which car belongs to the player. WriteData copies a subset of the fields into
 * PlayerPrefs unless IFTEST is set. SetLevel derives EXPLEVEL from EXP, and the remaining helpers
 * scale a UI object by screen shape or fill a label with one of two strings depending on
 * IFENGLISH.
 */
using UnityEngine;

/// <summary>
/// Although it derives from MonoBehaviour, every member is static, so the values are reached
/// through the class name and shared by all scenes without any instance in the scene.
/// </summary>
public class Global : MonoBehaviour {

    public static int VERSIONSTATE = 0;
    public static int PAYMONEY = 0;
    public static bool IFSUCCEED = false;
    public static bool IFLOGO = false;
    /// <summary>
    /// EXPLEVEL is derived from EXP by SetLevel, so changing EXP alone leaves EXPLEVEL stale until
    /// SetLevel runs; WriteData stores both as they stand.
    /// </summary>
    public static int EXPLEVEL = 0;
    public static int EXP = 0;
    public static int PLAYERLEVEL = 0;
    public static float PLAYTIME = 0;
    public static bool WEAPONBOX = false;
    
    /// <summary>
    /// Unlock flags for cars 0, 4 and 5, each paired with a price below; WriteData persists a flag
    /// only while it is true, as the string YES under the flag's own name.
    /// </summary>
    public static bool IFCAR0 = false;
    public static bool IFCAR4 = false;
    public static bool IFCAR5 = false;
    public static int PRICECAR0 = 15;
    public static int PRICECAR4 = 12;
    public static int PRICECAR5 = 20;

    /// <summary>
    /// Same pattern for the R items numbered 3 to 5: a flag plus a price, persisted as YES when
    /// true.
    /// </summary>
    public static bool IFR3 = false;
    public static bool IFR4 = false;
    public static bool IFR5 = false;
    public static int PRICER3 = 6;
    public static int PRICER4 = 7;
    public static int PRICER5 = 8;

    /// <summary>
    /// Same pattern for the YT items 1 to 5, each with a flag and a price.
    /// </summary>
    public static bool IFYT1 = false;
    public static bool IFYT2 = false;
    public static bool IFYT3 = false;
    public static bool IFYT4 = false;
    public static bool IFYT5 = false;
    public static int PRICEYT1 = 49;
    public static int PRICEYT2 = 2;
    public static int PRICEYT3 = 3;
    public static int PRICEYT4 = 4;
    public static int PRICEYT5 = 5;



    /// <summary>
    /// When true, WriteData returns without writing anything, so no progress reaches PlayerPrefs.
    /// </summary>
    public static bool IFTEST = false;
    public static int TESTSTATE = 1;
    public static int SHOTRANGEMIN = -20;
    public static int THROWRANGEMIN = -50;
    public static int EASYORHARD = 1;
    public static int THUNDERNUM = 0;
    /// <summary>
    /// True selects the second string and its font style in SetTextChineseOrEnglish and
    /// _SetTextChineseOrEnglish; false selects the first.
    /// </summary>
    public static bool IFENGLISH = false;
    public static int CURRENTPRICE = 0;
    public static int CURRENTNUM = 0;
    public static int RANK = 0;
    public static int HUH34 = 2000;
    /// <summary>
    /// HPShow picks the player's car object from this value, expecting 0 to 5; any other value
    /// leaves its player reference unchanged.
    /// </summary>
    public static int CARNUMBER = 0;
    public static int JIQIANGNUMBER = 0;
    public static int ZHUANLUNNUMBER = 0;
    public static int ROCKETNUMBER = 0;
    public static int YOUTONGNUMBER = 0;
    public static int RIGHTCORNERNUMBER = 2;


    /// <summary>
    /// Six 4 by 5 boolean grids, one per car index 0 to 5, all false at start; nothing in this file
    /// reads or persists them.
    /// </summary>
    public static bool[,] CAR0GUN = new bool[4,5] {{false,false,false,false,false},   
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false}
        };
    public static bool[,] CAR1GUN = new bool[4, 5] {{false,false,false,false,false},   
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false}
        };
    public static bool[,] CAR2GUN = new bool[4, 5] {{false,false,false,false,false},   
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false}
        };
    public static bool[,] CAR3GUN = new bool[4, 5] {{false,false,false,false,false},   
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false}
        };
    public static bool[,] CAR4GUN = new bool[4, 5] {{false,false,false,false,false},   
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false}
        };
    public static bool[,] CAR5GUN = new bool[4, 5] {{false,false,false,false,false},   
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false},
                                                    {false,false,false,false,false}
        };

    /// <summary>
    /// H and S values paired per car index 0 to 5; WriteData persists none of them.
    /// </summary>
    public static int HCAR0 = 2400;
    public static int SCAR0 = 90;
    public static int HCAR1 = 1200;
    public static int SCAR1 = 130;
    public static int HCAR2 = 1500;
    public static int SCAR2 = 110;
    public static int HCAR3 = 1500;
    public static int SCAR3 = 110;
    public static int HCAR4 = 1600;
    public static int SCAR4 = 120;
    public static int HCAR5 = 2800;
    public static int SCAR5 = 100;

    /// <summary>
    /// Weapon tables: five blocks suffixed 1 to 5, each holding D, F, C and P values for the
    /// JIQIANG, ZHUANLUN, ROCKET and YOUTONG families, sixteen ints per block. WriteData writes
    /// none of them, so these initializers are their values at every start unless other code
    /// changes them.
    /// </summary>
    public static int DJIQIANG1 = 2;
    public static int FJIQIANG1 = 3;
    public static int CJIQIANG1 = 200;
    public static int PJIQIANG1 = 100;
    public static int DZHUANLUN1 = 2;
    public static int FZHUANLUN1 = 6;
    /// <summary>
    /// In every block, CZHUANLUN and CROCKET equal the NZL and NR fields of the same number further
    /// down; for example, CZHUANLUN4 and NZL4 are both 1200.
    /// </summary>
    public static int CZHUANLUN1 = 480;
    public static int PZHUANLUN1 = 200;
    public static int DROCKET1 = 300;
    public static int FROCKET1 = 1;
    public static int CROCKET1 = 1;
    public static int PROCKET1 = 200;
    public static int DYOUTONG1 = 500;
    public static int FYOUTONG1 = 6;
    public static int CYOUTONG1 = 6;
    public static int PYOUTONG1 = 1000;

    public static int DJIQIANG2 = 2;
    public static int FJIQIANG2 = 3;
    public static int CJIQIANG2 = 300;
    public static int PJIQIANG2 = 150;
    public static int DZHUANLUN2 = 2;
    public static int FZHUANLUN2 = 8;
    public static int CZHUANLUN2 = 600;
    public static int PZHUANLUN2 = 250;
    public static int DROCKET2 = 300;
    public static int FROCKET2 = 1;
    public static int CROCKET2 = 2;
    public static int PROCKET2 = 300;
    public static int DYOUTONG2 = 300;
    public static int FYOUTONG2 = 1;
    public static int CYOUTONG2 = 1;
    public static int PYOUTONG2 = 250;

    public static int DJIQIANG3 = 2;
    public static int FJIQIANG3 = 5;
    public static int CJIQIANG3 = 500;
    public static int PJIQIANG3 = 200;
    public static int DZHUANLUN3 = 2;
    public static int FZHUANLUN3 = 15;
    public static int CZHUANLUN3 = 800;
    public static int PZHUANLUN3 = 300;
    public static int DROCKET3 = 300;
    public static int FROCKET3 = 1;
    public static int CROCKET3 = 4;
    public static int PROCKET3 = 600;
    public static int DYOUTONG3 = 0;
    public static int FYOUTONG3 = 3;
    public static int CYOUTONG3 = 10;
    public static int PYOUTONG3 = 250;

    public static int DJIQIANG4 = 2;
    public static int FJIQIANG4 = 5;
    public static int CJIQIANG4 = 300;
    public static int PJIQIANG4 = 200;
    public static int DZHUANLUN4 = 2;
    public static int FZHUANLUN4 = 15;
    public static int CZHUANLUN4 = 1200;
    public static int PZHUANLUN4 = 450;
    public static int DROCKET4 = 300;
    public static int FROCKET4 = 1;
    public static int CROCKET4 = 4;
    public static int PROCKET4 = 800;
    public static int DYOUTONG4 = 200;
    public static int FYOUTONG4 = 1;
    public static int CYOUTONG4 = 6;
    public static int PYOUTONG4 = 400;

    public static int DJIQIANG5 = 2;
    public static int FJIQIANG5 = 10;
    public static int CJIQIANG5 = 1000;
    public static int PJIQIANG5 = 250;
    public static int DZHUANLUN5 = 2;
    public static int FZHUANLUN5 = 20;
    public static int CZHUANLUN5 = 1600;
    public static int PZHUANLUN5 = 600;
    public static int DROCKET5 = 1000;
    public static int FROCKET5 = 1;
    public static int CROCKET5 = 1;
    public static int PROCKET5 = 800;
    public static int DYOUTONG5 = 400;
    public static int FYOUTONG5 = 1;
    public static int CYOUTONG5 = 1;
    public static int PYOUTONG5 = 500;


    /// <summary>
    /// WriteData persists MARK and MONEY; TESTMARK and TESTMONEY below are separate fields that
    /// WriteData never writes.
    /// </summary>
    public static int GAS = 20;
    public static int MARK = 0;
    public static int MONEY = 0;
    public static int TESTMARK = 1000;
    public static int TESTMONEY = 999;
    public static int PRICE = 0;
    /// <summary>
    /// Holds a car tag compared with Car0 to Car5: HPShow skips the car whose tag matches, and Map
    /// uses it to pick the player's car. Left empty, it matches none of those, so Map assigns no
    /// player and HPShow shows every targeted car.
    /// </summary>
    public static string TAG = string.Empty;

    /// <summary>
    /// These upper-case N fields are not persisted; the mixed-case Njq, Nzl, Nr and Nyt fields
    /// below are the ones WriteData stores.
    /// </summary>
    public static int NJQ1 = 200;
    public static int NJQ2 = 300;
    public static int NJQ3 = 500;
    public static int NJQ4 = 800;
    public static int NJQ5 = 1000;

    public static int NZL1 = 480;
    public static int NZL2 = 600;
    public static int NZL3 = 800;
    public static int NZL4 = 1200;
    public static int NZL5 = 1600;

    public static int NR1 = 1;
    public static int NR2 = 2;
    public static int NR3 = 4;
    public static int NR4 = 4;
    public static int NR5 = 1;

    public static int NYT1 = 1;
    public static int NYT2 = 1;
    public static int NYT3 = 1;
    public static int NYT4 = 1;
    public static int NYT5 = 1;

    /// <summary>
    /// These start equal to NJQ1 to NJQ5, and Nzl below starts equal to NZL; nothing in this file
    /// copies one set into the other after start.
    /// </summary>
    public static int Njq1 = 200;
    public static int Njq2 = 300;
    public static int Njq3 = 500;
    public static int Njq4 = 800;
    public static int Njq5 = 1000;

    public static int Nzl1 = 480;
    public static int Nzl2 = 600;
    public static int Nzl3 = 800;
    public static int Nzl4 = 1200;
    public static int Nzl5 = 1600;

    /// <summary>
    /// Nr and Nyt start at 0, unlike NR and NYT, which start at 1 or more.
    /// </summary>
    public static int Nr1 = 0;
    public static int Nr2 = 0;
    public static int Nr3 = 0;
    public static int Nr4 = 0;
    public static int Nr5 = 0;

    public static int Nyt1 = 0;
    public static int Nyt2 = 0;
    public static int Nyt3 = 0;
    public static int Nyt4 = 0;
    public static int Nyt5 = 0;

    /// <summary>
    /// All DX values start at 1, and WriteData stores all twenty under their own names.
    /// </summary>
    public static int DXJQ1 = 1;
    public static int DXJQ2 = 1;
    public static int DXJQ3 = 1;
    public static int DXJQ4 = 1;
    public static int DXJQ5 = 1;

    public static int DXZL1 = 1;
    public static int DXZL2 = 1;
    public static int DXZL3 = 1;
    public static int DXZL4 = 1;
    public static int DXZL5 = 1;

    public static int DXR1 = 1;
    public static int DXR2 = 1;
    public static int DXR3 = 1;
    public static int DXR4 = 1;
    public static int DXR5 = 1;

    public static int DXYT1 = 1;
    public static int DXYT2 = 1;
    public static int DXYT3 = 1;
    public static int DXYT4 = 1;
    public static int DXYT5 = 1;

    public static int JQSTATE = 1;
    public static int ZLSTATE = 1;
    public static int RSTATE = 1;
    public static int YTSTATE = 1;

    /// <summary>
    /// Per-car JQ, ZL, R and YT counters for cars 0 to 5, all 0 at start and not persisted.
    /// </summary>
    public static int CAR0JQ = 0;
    public static int CAR0ZL = 0;
    public static int CAR0R = 0;
    public static int CAR0YT = 0;

    public static int CAR1JQ = 0;
    public static int CAR1ZL = 0;
    public static int CAR1R = 0;
    public static int CAR1YT = 0;

    public static int CAR2JQ = 0;
    public static int CAR2ZL = 0;
    public static int CAR2R = 0;
    public static int CAR2YT = 0;

    public static int CAR3JQ = 0;
    public static int CAR3ZL = 0;
    public static int CAR3R = 0;
    public static int CAR3YT = 0;

    public static int CAR4JQ = 0;
    public static int CAR4ZL = 0;
    public static int CAR4R = 0;
    public static int CAR4YT = 0;

    public static int CAR5JQ = 0;
    public static int CAR5ZL = 0;
    public static int CAR5R = 0;
    public static int CAR5YT = 0;

    /// <summary>
    /// These have no initializers: the ints start at 0 and NAME at null until something sets them.
    /// WriteData stores SHARECOUNT and NAME but not DAYNUMBER or bestTime.
    /// </summary>
    public static int SHARECOUNT;
    public static int DAYNUMBER;
    public static string NAME; 
    public static int bestTime;

    /// <summary>
    /// Writes score, money, play time, experience, unlock flags, share count and the Njq, Nzl, Nr,
    /// Nyt and DX fields to PlayerPrefs, each under a key equal to the field's name.
    /// </summary>
    public static void WriteData()
    {
        if (!IFTEST)
        {
            PlayerPrefs.SetString("NAME", Global.NAME);
            PlayerPrefs.SetInt("MARK", MARK);
            PlayerPrefs.SetInt("MONEY", MONEY);
            PlayerPrefs.SetFloat("PLAYTIME", Global.PLAYTIME);
            PlayerPrefs.SetInt("EXP", Global.EXP);
            PlayerPrefs.SetInt("EXPLEVEL", Global.EXPLEVEL);
            // An unlock flag is written only while true. A false flag writes nothing and deletes
            // no key, so a YES stored earlier stays in PlayerPrefs after this method.
            if (IFCAR0)
            {
                PlayerPrefs.SetString("IFCAR0", "YES");
            }
            if (IFCAR4)
            {
                PlayerPrefs.SetString("IFCAR4", "YES");
            }
            if (IFCAR5)
            {
                PlayerPrefs.SetString("IFCAR5", "YES");
            }
            if (IFR3)
            {
                PlayerPrefs.SetString("IFR3", "YES");
            }
            if (IFR4)
            {
                PlayerPrefs.SetString("IFR4", "YES");
            }
            if (IFR5)
            {
                PlayerPrefs.SetString("IFR5", "YES");
            }
            if (IFYT1)
            {
                PlayerPrefs.SetString("IFYT1", "YES");
            }
            if (IFYT2)
            {
                PlayerPrefs.SetString("IFYT2", "YES");
            }
            if (IFYT3)
            {
                PlayerPrefs.SetString("IFYT3", "YES");
            }
            if (IFYT4)
            {
                PlayerPrefs.SetString("IFYT4", "YES");
            }
            if (IFYT5)
            {
                PlayerPrefs.SetString("IFYT5", "YES");
            }
            PlayerPrefs.SetInt("SHARECOUNT", SHARECOUNT);
            PlayerPrefs.SetInt("Njq1", Njq1);
            PlayerPrefs.SetInt("Njq2", Njq2);
            PlayerPrefs.SetInt("Njq3", Njq3);
            PlayerPrefs.SetInt("Njq4", Njq4);
            PlayerPrefs.SetInt("Njq5", Njq5);
            PlayerPrefs.SetInt("Nzl1", Nzl1);
            PlayerPrefs.SetInt("Nzl2", Nzl2);
            PlayerPrefs.SetInt("Nzl3", Nzl3);
            PlayerPrefs.SetInt("Nzl4", Nzl4);
            PlayerPrefs.SetInt("Nzl5", Nzl5);
            PlayerPrefs.SetInt("Nr1", Nr1);
            PlayerPrefs.SetInt("Nr2", Nr2);
            PlayerPrefs.SetInt("Nr3", Nr3);
            PlayerPrefs.SetInt("Nr4", Nr4);
            PlayerPrefs.SetInt("Nr5", Nr5);
            PlayerPrefs.SetInt("Nyt1", Nyt1);
            PlayerPrefs.SetInt("Nyt2", Nyt2);
            PlayerPrefs.SetInt("Nyt3", Nyt3);
            PlayerPrefs.SetInt("Nyt4", Nyt4);
            PlayerPrefs.SetInt("Nyt5", Nyt5);
            PlayerPrefs.SetInt("DXJQ1", DXJQ1);
            PlayerPrefs.SetInt("DXJQ2", DXJQ2);
            PlayerPrefs.SetInt("DXJQ3", DXJQ3);
            PlayerPrefs.SetInt("DXJQ4", DXJQ4);
            PlayerPrefs.SetInt("DXJQ5", DXJQ5);
            PlayerPrefs.SetInt("DXZL1", DXZL1);
            PlayerPrefs.SetInt("DXZL2", DXZL2);
            PlayerPrefs.SetInt("DXZL3", DXZL3);
            PlayerPrefs.SetInt("DXZL4", DXZL4);
            PlayerPrefs.SetInt("DXZL5", DXZL5);
            PlayerPrefs.SetInt("DXR1", DXR1);
            PlayerPrefs.SetInt("DXR2", DXR2);
            PlayerPrefs.SetInt("DXR3", DXR3);
            PlayerPrefs.SetInt("DXR4", DXR4);
            PlayerPrefs.SetInt("DXR5", DXR5);
            PlayerPrefs.SetInt("DXYT1", DXYT1);
            PlayerPrefs.SetInt("DXYT2", DXYT2);
            PlayerPrefs.SetInt("DXYT3", DXYT3);
            PlayerPrefs.SetInt("DXYT4", DXYT4);
            PlayerPrefs.SetInt("DXYT5", DXYT5);
        }
    }


    /// <summary>
    /// Sets g's local scale from the screen's width-to-height ratio: 0.8 on every axis when the
    /// ratio is exactly 4:3, and 1.1 when it is narrower or wider.
    /// </summary>
    public static void SetRightBottom(GameObject g)
    {
        float vec = 1.1f;
        float width = 0, height = 0;
        float whratio = 0;
        width = Screen.width;
        height = Screen.height;
        // Both values are floats before dividing, so 1920 by 1080 gives about 1.78, which takes
        // the wider branch and a scale of 1.1.
        whratio = width / height;
        if (whratio < 4f / 3f)
        {
            Debug.Log("小");
            g.transform.localScale = new Vector3(vec, vec, vec);
        }
        else if (whratio > 4f / 3f)
        {
            g.transform.localScale = new Vector3(vec, vec, vec);
        }
        else
        {
            Debug.Log("等");
            g.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
        }
    }


    /// <summary>
    /// Shows str1 in normal style when IFENGLISH is false, and str2 in bold when it is true.
    /// </summary>
    public static void SetTextChineseOrEnglish(UILabel label,string str1,string str2)
    {
        if (!IFENGLISH)
        {
            label.fontStyle = FontStyle.Normal;
            label.text = str1;
        }
        else
        {
            label.fontStyle = FontStyle.Bold;
            label.text = str2;
        }
    }
    /// <summary>
    /// Same choice of string as SetTextChineseOrEnglish, but with the font styles swapped: bold for
    /// str1 and normal for str2.
    /// </summary>
    public static void _SetTextChineseOrEnglish(UILabel label,string str1,string str2)
    {
        if (!IFENGLISH)
        {
            label.fontStyle = FontStyle.Bold;
            label.text = str1;
        }
        else
        {
            label.fontStyle = FontStyle.Normal;
            label.text = str2;
        }
    }

    /// <summary>
    /// Sets EXPLEVEL from EXP in bands of ten levels, where each band needs twice as much EXP per
    /// level as the one before: 100, 200, 400, 800, 1600, then 3200. Bands start at 0, 1000, 3000,
    /// 7000, 15000 and 31000, and from 63000 on the level is fixed at 60.
    /// </summary>
    public static void SetLevel()
    {
        if (Global.EXP < 1000)
        {
            // Integer division truncates toward zero, so EXP 999 gives level 9, 1000 starts the
            // next band at 10, and a negative EXP such as -50 gives 0.
            Global.EXPLEVEL = Global.EXP / 100;
        }
        else if (Global.EXP < 3000)
        {
            EXPLEVEL = (Global.EXP - 1000) / 200 + 10;
        }
        else if (Global.EXP < 7000)
        {
            // Example: EXP 5000 gives (5000 - 3000) / 400 + 20 = 25.
            EXPLEVEL = (Global.EXP - 3000) / 400 + 20;
        }
        else if (Global.EXP < 15000)
        {
            EXPLEVEL = (Global.EXP - 7000) / 800 + 30;
        }
        else if (Global.EXP < 31000)
        {
            EXPLEVEL = (Global.EXP - 15000) / 1600 + 40;
        }
        else if (Global.EXP < 63000)
        {
            // The last band tops out just below 63000: EXP 62999 gives 31999 / 3200 + 50 = 59.
            EXPLEVEL = (Global.EXP - 31000) / 3200 + 50;
        }
        else EXPLEVEL = 60;
    }
}
