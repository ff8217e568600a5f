/*
 * Reacts to bullets hitting this trigger with a random impact sound and a shake animation on the
 * player's car.
 */
using UnityEngine;

public class ForSOSO : MonoBehaviour {
    /// <summary>
    /// Indexed by the digit in the player's car tag, Car0 to Car5.
    /// </summary>
    public Animation[] shake = new Animation[6];
    public AudioSource[] audioS_soso = new AudioSource[7];

    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "Car0Bullet" || collider.tag == "Car1Bullet" || collider.tag == "Car2Bullet" || collider.tag == "Car3Bullet" || collider.tag == "Car4Bullet" || collider.tag == "Car5Bullet" || collider.tag == "PeopleBullet")
        {
            // Integer Random.Range excludes its upper bound, so an index from 1 to 6 is drawn and
            // element 0 is never played here.
            int soundNumber = Random.Range(1, 7);
            // A sound that is already playing is not restarted, so that hit stays silent.
            if (!audioS_soso[soundNumber].isPlaying)
            {
                audioS_soso[soundNumber].Play();
            }
            PlayAnimation();
        }
    }

    /// <summary>
    /// Shakes the player's car whichever bullet tag caused the hit.
    /// </summary>
    void PlayAnimation()
    {
        switch (Global.TAG)
        {
            case "Car0":
                shake[0].CrossFade("Shake2");
                break;
            case "Car1":
                shake[1].CrossFade("Shake2");
                break;
            case "Car2":
                shake[2].CrossFade("Shake2");
                break;
            case "Car3":
                shake[3].CrossFade("Shake2");
                break;
            case "Car4":
                shake[4].CrossFade("Shake2");
                break;
            case "Car5":
                shake[5].CrossFade("Shake2");
                break;
            default:
                Debug.Log("Tag  error !");
                break;
        }
    }
}
