/*
 * Controls a helicopter that escorts the player's car while AndroidPlayer.areaTrigger is on. Start
 * picks the car and hover point by CARNUMBER and hides the helicopter. While the flag is set, each
 * frame it eases toward the point, turns toward the car's heading, holds one unit above the car
 * and fades its sound in. When the flag is off, it fades the sound out and, if the helicopter has
 * appeared and is idle, plays GOAWAY and hides it three seconds later.
 */
using UnityEngine;
using System.Collections;

public class TriggerArea1 : MonoBehaviour
{
    public static bool ifinArea=false;
    public GameObject Car;
    public GameObject Car0;
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;
    public GameObject Car5;
    public GameObject UH34;
    public Transform UH34Point0;
    public Transform UH34Point1;
    public Transform UH34Point2;
    public Transform UH34Point3;
    public Transform UH34Point4;
    public Transform UH34Point5;
    public Transform UH34Point;
    /// <summary>
    /// Shared static value: set to 40 here and to 50 by UH34Shot when its target is out of range.
    /// </summary>
    public static int speed;
    public Animation uh34;
    public AudioSource audioUh34;

    public static bool ifExist;

    // Use this for initialization

    void Start()
    {
        ifinArea = false;
        AndroidPlayer.areaTrigger = false;
        speed = 40;
        UH34.SetActive(false);
        switch (Global.CARNUMBER)
        {
            case 0:
                Car = Car0;
                UH34Point = UH34Point0;
                break;
            case 1:
                Car = Car1;
                UH34Point = UH34Point1;
                break;
            case 2:
                Car = Car2;
                UH34Point = UH34Point2;
                break;
            case 3:
                Car = Car3;
                UH34Point = UH34Point3;
                break;
            case 4:
                Car = Car4;
                UH34Point = UH34Point4;
                break;
            case 5:
                Car = Car5;
                UH34Point = UH34Point5;
                break;
        }
       
        

        
    }

    // Update is called once per frame

    void Update()
    {

        if (AndroidPlayer.areaTrigger)
        {
            ifExist = true;
			// At 60 fps deltaTime*10 is about 0.17, so each frame closes about a sixth of the gap
			// to the hover point.
			UH34.transform.position=Vector3.Lerp(UH34.transform.position,UH34Point.position,Time.deltaTime*10);
            UH34.transform.forward = Vector3.Lerp(UH34.transform.forward, Car.transform.forward, Time.deltaTime);
            UH34.SetActive(true);
            Vector3 vec = UH34.transform.position;
            // Y is overwritten after the lerp, so only X and Z ease in while the height snaps to
            // one unit above the car.
            vec.y = Car.transform.position.y + 1;
            UH34.transform.position = vec;
            // At 0.3 per second, the volume needs about 3.3 seconds to rise from 0 to 1.
            audioUh34.volume += Time.deltaTime * 0.3f;
        }
        else
        {
            StartCoroutine(AreaAgain());
            if (!AndroidPlayer.areaTrigger) 
            {
                // GetAway is started on every frame the flag is off; its isPlaying and ifExist
                // checks decide whether GOAWAY plays.
                StartCoroutine(GetAway());
                audioUh34.volume -= Time.deltaTime * 0.3f;
            }

        }

    }
    IEnumerator GetAway()
    {
        if (!uh34.isPlaying&&ifExist)
        {
            uh34.CrossFade("GOAWAY");
            yield return new WaitForSeconds(3f);
            UH34.SetActive(false);
        }
    }

    IEnumerator AreaAgain()
    {
        yield return new WaitForSeconds(1f);
    }
}
