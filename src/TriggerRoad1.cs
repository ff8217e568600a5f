/*
 * Random road hazard damage. For each of six cars that has its AndroidPlayer.roadCarN flag set and
 * blood above zero, Rand makes its own roll. A hit spawns the particle prefab near that car, takes
 * 250 blood and plays its Shake1 clip. The checks are independent, so several cars can be hit in
 * one call.
 */
using UnityEngine;
using System;

public class TriggerRoad1 : MonoBehaviour
{
    public static bool ifinRoad = false;
    public GameObject particle;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    public GameObject car0;
    public GameObject car;
    float tim = 2;
    /// <summary>
    /// Indexed by car number, so slot N must hold car N's Animation; the six slots match the six
    /// checks.
    /// </summary>
    public Animation[] shake=new Animation[6];

    // Use this for initialization

	void Start()
    {
    }

    void Rand()
    {
        if (AndroidPlayer.roadCar0 && Car0.blood > 0)
        {
            // Integer Random.Range excludes its maximum, so it gives 1 to 10, and only 1 or 2
            // pass: a 20% chance per call.
            if (UnityEngine.Random.Range(1, 11) <= 2)
            {
                // car keeps the last car hit and is used here only to place and orient the
                // particle.
                car = car0;
                // Offsets of -3 to 3 apply to X and Z only; Y and rotation come from the car.
                Instantiate(particle, new Vector3(car.transform.position.x + UnityEngine.Random.Range(-3f, 3f), car.transform.position.y, car.transform.position.z + UnityEngine.Random.Range(-3f, 3f)), car.transform.rotation);
                // Blood can drop below zero here, for example 100 - 250 = -150; the > 0 test only
                // decides whether another hit is rolled.
                Car0.blood -= 250;
                shake[0].CrossFade("Shake1");
                Debug.Log("被炸了");
            }
        }
        if (AndroidPlayer.roadCar1 && Car1.blood > 0)
        {
            if (UnityEngine.Random.Range(1, 11) <= 2)
            {
                car = car1;
                Instantiate(particle, new Vector3(car.transform.position.x + UnityEngine.Random.Range(-3f, 3f), car.transform.position.y, car.transform.position.z + UnityEngine.Random.Range(-3f, 3f)), car.transform.rotation);
                Car1.blood -= 250;
                shake[1].CrossFade("Shake1");
            }
        }
        if (AndroidPlayer.roadCar2 && Car2.blood > 0)
        {
            if (UnityEngine.Random.Range(1, 11) <= 2)
            {
                car = car2;
                Instantiate(particle, new Vector3(car.transform.position.x + UnityEngine.Random.Range(-3f, 3f), car.transform.position.y, car.transform.position.z + UnityEngine.Random.Range(-3f, 3f)), car.transform.rotation);
                Car2.blood -= 250;
                shake[2].CrossFade("Shake1");
            }
        }
        if (AndroidPlayer.roadCar3 && Car3.blood > 0)
        {
            if (UnityEngine.Random.Range(1, 11) <= 2)
            {
                car = car3;
                Instantiate(particle, new Vector3(car.transform.position.x + UnityEngine.Random.Range(-3f, 3f), car.transform.position.y, car.transform.position.z + UnityEngine.Random.Range(-3f, 3f)), car.transform.rotation);
                Car3.blood -= 250;
                shake[3].CrossFade("Shake1");
            }
        }
        if (AndroidPlayer.roadCar4 && Car4.blood > 0)
        {
            if (UnityEngine.Random.Range(1, 11) <= 2)
            {
                car = car4;
                Instantiate(particle, new Vector3(car.transform.position.x + UnityEngine.Random.Range(-3f, 3f), car.transform.position.y, car.transform.position.z + UnityEngine.Random.Range(-3f, 3f)), car.transform.rotation);
                Car4.blood -= 250;
                shake[4].CrossFade("Shake1");
            }
        }
        if (AndroidPlayer.roadCar5 && Car5.blood > 0)
        {
            if (UnityEngine.Random.Range(1, 11) <= 2)
            {
                car = car5;
                Instantiate(particle, new Vector3(car.transform.position.x + UnityEngine.Random.Range(-3f, 3f), car.transform.position.y, car.transform.position.z + UnityEngine.Random.Range(-3f, 3f)), car.transform.rotation);
                Car5.blood -= 250;
                shake[5].CrossFade("Shake1");
            }
        }
    }
}
