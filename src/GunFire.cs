/*
 * Hides its own object 0.05 seconds after it starts running, turning it by a random 0 to 359
 * degrees for its next showing.
 */
using UnityEngine;

public class GunFire : MonoBehaviour
{

    private float cor;
    private float tim = 0.05f;


	void Update () 
    {
        tim -= Time.deltaTime;
        if (tim < 0)
        {
            gameObject.SetActive(false);
            cor = Random.Range(0, 360);
            transform.Rotate(Vector3.forward * cor);
            tim = 0.05f;
        }
	}

}
