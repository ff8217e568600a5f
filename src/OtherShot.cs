/*
 * Fires pooled bullets at the player's vehicle while it stays in the trigger. Every 0.13 s the
 * shot point aims at the vehicle's capture transform, and the next bullet in a ring is placed and
 * activated. A ray along the aim then places the next impact effect wherever it hits a car-tagged
 * collider.
 */
using UnityEngine;

public class OtherShot : MonoBehaviour {
    public Transform shotPoint;
    public int indexBullet;
    public int bulletParticleIndex;
    public GameObject[] bullet = new GameObject[5];
    private float shotTim = 0.2f;

    public Transform[] particle_bullet = new Transform[5];

    public Transform[] carCapture = new Transform[6];
    public Transform[] shotPosition = new Transform[3];

    void Start() {
        int i = Random.Range(0, shotPosition.Length);       
        shotPoint.position = shotPosition[i].position;
    }

    void OnTriggerStay(Collider collider) {
        shotTim -= Time.deltaTime;
        if (shotTim < 0 && collider.tag == Global.TAG) {
            shotPoint.LookAt(carCapture[Global.CARNUMBER]);

            // The index increments before use, so starting from 0 with five bullets the order is
            // 1, 2, 3, 4, 0.
            if (indexBullet < (bullet.Length - 1)) {
                indexBullet++;
            } else {
                indexBullet = 0;
            }
            bullet[indexBullet].transform.position = shotPoint.position;
            bullet[indexBullet].transform.rotation = shotPoint.rotation;
            bullet[indexBullet].SetActive(true);

            RayForParticle(shotPoint);
            shotTim = 0.13f;//判断射击间隔

        }
    }

    private void RayForParticle(Transform t) {         
        Ray ray = new Ray(t.position, t.forward);
        RaycastHit hit;
        // With no hit within 1000 units, hit keeps its default value and its collider is null, so
        // no effect is placed.
        Physics.Raycast(ray, out hit, 1000);
        if (hit.collider) {
            if (hit.collider.tag == "Car1" || hit.collider.tag == "Car2" || hit.collider.tag == "Car3" || hit.collider.tag == "Car4" || hit.collider.tag == "Car5" || hit.collider.tag == "Car0") {
                // Wraps at 4 regardless of the array length, so particle_bullet needs at least
                // five entries.
                if (bulletParticleIndex < 4) {
                    bulletParticleIndex++;
                } else {
                    bulletParticleIndex = 0;
                }
                // Deactivating first lets an effect that is still active start again at the new
                // point when it is re-enabled.
                particle_bullet[bulletParticleIndex].gameObject.SetActive(false);
                particle_bullet[bulletParticleIndex].transform.position = hit.point;
                particle_bullet[bulletParticleIndex].gameObject.SetActive(true);
            }
        }
    }
}
