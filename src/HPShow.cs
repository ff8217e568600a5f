/*
 * Shows the health of the car that AndroidPlayer.daodanTarget points at, using two bar sprites, a
 * head icon, a label and a cross sprite XX. Start records each car's Blood as its maximum and
 * resets the per-car death flags. While a target exists, Update fills the bar every frame with
 * current blood over that maximum. A car dropping below zero makes SetXX flash XX once and hide
 * the bars after two seconds; losing the target also hides them after two seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HPShow : MonoBehaviour {
	public UISprite green;
	public UISprite red;
	public UILabel blood;
	
	public string target;
    public GameObject car;
    public GameObject player;
    public GameObject car0;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;

    public int Bd0 = 0;
    public int Bd1 = 0;
    public int Bd2 = 0;
    public int Bd3 = 0;
    public int Bd4 = 0;
    public int Bd5 = 0;

    private bool ifCar0Die;
    private bool ifCar1Die;
    private bool ifCar2Die;
    private bool ifCar3Die;
    private bool ifCar4Die;
    private bool ifCar5Die;


    public UISprite head;
    public UISprite XX;

    private bool ifLoseTarget = true;

	// Use this for initialization
	void Start () {
        ifCar0Die = false;
        ifCar1Die = false;
        ifCar2Die = false;
        ifCar3Die = false;
        ifCar4Die = false;
        ifCar5Die = false;
        red.gameObject.SetActive(false);
        green.gameObject.SetActive(false);
        XX.gameObject.SetActive(false);

		// Each Blood value is read once here and used as the divisor for the fill ratio, so it
		// must be set before this Start runs and must not be 0.
		Bd0 = Car0.Blood;
        Bd1 = Car1.Blood;
        Bd2 = Car2.Blood;
        Bd3 = Car3.Blood;
        Bd4 = Car4.Blood;
        Bd5 = Car5.Blood;
        // Picks the player's car object by Global.CARNUMBER; a value outside 0 to 5 leaves player
        // unchanged.
        switch (Global.CARNUMBER)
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
        // Uses Unity's object test, so a missing or destroyed target counts as false.
        if (AndroidPlayer.daodanTarget)
        {
            // Cleared here so the else branch below schedules the hide exactly once after the
            // target is lost.
            ifLoseTarget = false;
            red.gameObject.SetActive(true);
            green.gameObject.SetActive(true);
            target = AndroidPlayer.daodanTarget.tag;
            switch (target)
            {
                case "Car0":
                    // The player's own car, named by Global.TAG, is never shown. A tag other than
                    // Car0 to Car5 updates nothing, but the bars are still switched on.
                    if (Global.TAG != "Car0")
                    {
                        head.spriteName = "CAR0";
                        // The cast makes the division a float one: blood 600 out of a Bd0 of 1200
                        // fills half the bar.
                        green.fillAmount = (float)Car0.blood / Bd0;
                        blood.text = "" + Car0.blood + " / " + Bd0;
                        SetXX(Car0.blood, ref ifCar0Die);
                    }
                    break;
                case "Car1":
                    if (Global.TAG != "Car1")
                    {
                        head.spriteName = "CAR1";
                        green.fillAmount = (float)Car1.blood / Bd1;
                        blood.text = "" + Car1.blood + " / " + Bd1;
                        SetXX(Car1.blood, ref ifCar1Die);
                    }
                    break;
                case "Car2":
                    if (Global.TAG != "Car2")
                    {
                        head.spriteName = "CAR2";
                        green.fillAmount = (float)Car2.blood / Bd2;
                        blood.text = "" + Car2.blood + " / " + Bd2;
                        SetXX(Car2.blood, ref ifCar2Die);
                    }
                    break;
                case "Car3":
                    if (Global.TAG != "Car3")
                    {
                        head.spriteName = "CAR3";
                        green.fillAmount = (float)Car3.blood / Bd3;
                        blood.text = "" + Car3.blood + " / " + Bd3;
                        SetXX(Car3.blood, ref ifCar3Die);
                    }
                    break;
                case "Car4":
                    if (Global.TAG != "Car4")
                    {
                        head.spriteName = "CAR4";
                        green.fillAmount = (float)Car4.blood / Bd4;
                        blood.text = "" + Car4.blood + " / " + Bd4;
                        SetXX(Car4.blood, ref ifCar4Die);
                    }
                    break;
                case "Car5":
                    if (Global.TAG != "Car5")
                    {
                        Debug.Log("car5blood : " + Car5.blood);
                        head.spriteName = "CAR5";
                        green.fillAmount = (float)Car5.blood / Bd5;
                        blood.text = "" + Car5.blood + " / " + Bd5;
                        SetXX(Car5.blood, ref ifCar5Die);
                    }
                    break;
            }
        }
        else
        {
            // Runs once per loss, because ifLoseTarget stays true until a target appears again. If
            // a target reappears within the two seconds, the coroutine still hides the bars, and
            // the next Update turns them back on.
            if (red.gameObject.activeSelf && green.gameObject.activeSelf && !ifLoseTarget)
            {
                StartCoroutine(CloseRightCorner());
                ifLoseTarget = true;
            }
        }
    }

    /// <summary>
    /// Hides both bars after two seconds; XX is left as it is.
    /// </summary>
    IEnumerator CloseRightCorner()
    {
        yield return new WaitForSeconds(2f);
        red.gameObject.SetActive(false);
        green.gameObject.SetActive(false);
    }

    /// <summary>
    /// b is the car's own death flag, so the flash and the hide happen once per car; blood of
    /// exactly 0 counts as alive and hides XX.
    /// </summary>
    void SetXX(int num, ref bool b)
    {
        if (num < 0 && !b)
        {
            XX.gameObject.SetActive(true);
            StartCoroutine(XXSplash());
            StartCoroutine(CloseRightCorner());
            b = true;
        }
        else if (num >= 0)
        {
            XX.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles XX four times at 0.4 second steps, about 1.6 seconds in all, ending with it visible.
    /// </summary>
    IEnumerator XXSplash()
    {
        yield return new WaitForSeconds(0.4f);
        XX.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.4f);
        XX.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        XX.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.4f);
        XX.gameObject.SetActive(true);
    }
}
