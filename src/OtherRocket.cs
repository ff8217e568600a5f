/*
 * While the player's tagged vehicle stays in the trigger, a countdown runs. When it expires, the
 * launch point turns toward the vehicle and, on about half the checks, places and activates one
 * reused rocket object.
 */
using UnityEngine;

public class OtherRocket : MonoBehaviour {
    public Transform rocketPoint;
    public GameObject rocket;
    private float shotTim;

    public Transform[] carCapture = new Transform[6];
    public Transform[] shotPosition = new Transform[3];

    void Start() {
        // Random.Range with int bounds excludes the maximum, so i is always a valid index.
        int i = Random.Range(0, shotPosition.Length);       
        rocketPoint.position = shotPosition[i].position;
    }

    void OnTriggerStay(Collider collider) {
        shotTim -= Time.deltaTime;
        // shotTim starts at 0, so the first stay check can fire at once. The decrement runs once
        // per staying collider in each physics step.
        if (shotTim < 0 && collider.tag == Global.TAG) {
            rocketPoint.LookAt(carCapture[Global.CARNUMBER]);
            // r is 1 or 2, so a launch happens about half the time. The 2.5 s wait is reset either
            // way.
            int r = Random.Range(1, 3);
            if (r == 2) {
                rocket.transform.position = rocketPoint.position;
                rocket.transform.rotation = rocketPoint.rotation;
                rocket.SetActive(true);
            }
            shotTim = 2.5f;
        }
    }
}
