/*
 * Drives a spinning rocket toward the car named by Global.TAG, then releases its six child
 * warheads, plays a launch sound and removes itself. Start picks the target and starts
 * sixRocketBoom. Update moves the rocket until it is within 7 units or the coroutine clears
 * ifDown, then fades the rocket's audio. sixRocketBoom runs its timed steps and sets
 * AndroidPlayer.ifRocketSixOver just before the rocket is destroyed.
 */
using UnityEngine;
using System.Collections;

public class SixRocket : MonoBehaviour {
	GameObject targetCar;
    GameObject setUpRocket;
    /// <summary>
    /// Children of this rocket, each switched on and detached when the split happens.
    /// </summary>
    public GameObject[] rocket = new GameObject[6];
    public GameObject sixTop;
    float upSpeed=0.94f;
    int rotateSpeed=100;
    bool ifDown = true;

	void Start () {
        if (!sixTop.activeSelf)
        {
            sixTop.SetActive(true);
        }
        setUpRocket = GameObject.Find("SetUpRocket");
        this.GetComponent<AudioSource>().enabled = true;
		StartCoroutine(sixRocketBoom(1.5f));
        switch (Global.TAG)
        {
            case "Car0":
                targetCar = GameObject.Find("AllCar/Car0");
                break;
            case "Car1":
                targetCar = GameObject.Find("AllCar/Car1");
                break;
            case "Car2":
                targetCar = GameObject.Find("AllCar/Car2");
                break;
            case "Car3":
                targetCar = GameObject.Find("AllCar/Car3");
                break;
            case "Car4":
                targetCar = GameObject.Find("AllCar/Car4");
                break;
            case "Car5":
                targetCar = GameObject.Find("AllCar/Car5");
                break;
        }
	}
	void Update () {
         if (ifDown)
         {
             // Each frame this covers about deltaTime*0.94 of the remaining gap, roughly 1.6% at
             // 60 fps, so the rocket slows as it nears the car.
             this.transform.position = Vector3.Lerp(this.transform.position, targetCar.transform.position,Time.deltaTime * upSpeed);
         }
         else if(this.GetComponent<AudioSource>().volume>0)
         {
             // The volume drops 0.004 per frame, so a full volume of 1 reaches 0 after 250 frames,
             // however long those frames take.
             this.GetComponent<AudioSource>().volume -= 0.004f;
         }
        transform.Rotate(Vector3.up * Time.deltaTime * rotateSpeed);
        if (Vector3.Distance(this.gameObject.transform.position,  targetCar.transform.position) < 7)
        {
            ifDown = false;
        }
	}
    IEnumerator sixRocketBoom(float t)
    {
        // The delays add up to 2 s before the descent stops, 3.5 s before the split and 7.5 s
        // before the rocket is destroyed.
        yield return new WaitForSeconds(t);
        yield return new WaitForSeconds(0.5f);
        ifDown = false;
        yield return new WaitForSeconds(1.5f);
        int i = 0;
        while (i<6)
        {
            rocket[i].SetActive(true);
            // Detaching each warhead keeps it alive when Destroy later removes this object,
            // because Unity destroys children along with their parent.
            rocket[i].transform.parent = null;
            i++;
        }
        sixTop.SetActive(false);
        setUpRocket.GetComponent<AudioSource>().PlayOneShot(setUpRocket.GetComponent<AudioSource>().clip);
        yield return new WaitForSeconds(4);
        AndroidPlayer.ifRocketSixOver = true;
        Destroy(this.gameObject);
    }
}
