/*
 * Counts down a static, shared two-second timer and deactivates the object once the timer drops
 * below zero.
 */
using UnityEngine;

public class XXIsFinished : MonoBehaviour {
    public static float tim = 2f;

    void Start() {
        tim = 2;
    }

    void Update() {
        tim -= Time.deltaTime;
        if (tim < 0) {
            gameObject.SetActive(false);
        }
    }
}
