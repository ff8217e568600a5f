/*
 * Switches this pad off as soon as a car tagged Car0 to Car5 with a tag different from the pad's
 * own touches or overlaps it. Solid collisions and trigger overlaps both count, on first contact
 * and on every later physics step of that contact.
 */
using UnityEngine;

public class SetCarDishOFF : MonoBehaviour {
	void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Car0") || collision.gameObject.CompareTag("Car1") || collision.gameObject.CompareTag("Car2") || collision.gameObject.CompareTag("Car3") || collision.gameObject.CompareTag("Car4") || collision.gameObject.CompareTag("Car5"))
        {
            // Comparing with the pad's own tag lets the matching car touch it freely: a pad tagged
            // "Car2" stays on under Car2 but switches off when Car4 touches it.
            if (collision.gameObject.tag!=this.gameObject.tag)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// While a contact lasts, this repeats the same test every physics step, so contact that did
    /// not switch the pad off on entry is tested again.
    /// </summary>
    void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.CompareTag("Car0") || collision.gameObject.CompareTag("Car1") || collision.gameObject.CompareTag("Car2") || collision.gameObject.CompareTag("Car3") || collision.gameObject.CompareTag("Car4") || collision.gameObject.CompareTag("Car5"))
        {
            if (collision.gameObject.tag != this.gameObject.tag)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// The trigger handlers read the tag from the Collider itself rather than from a Collision.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("Car0") || collider.CompareTag("Car1") || collider.CompareTag("Car2") || collider.CompareTag("Car3") || collider.CompareTag("Car4") || collider.CompareTag("Car5"))
        {
            if (collider.tag != this.gameObject.tag)
             {
                 this.gameObject.SetActive(false);
             }
        }
    }
    void OnTriggerStay(Collider collider)
    {
        if (collider.CompareTag("Car0") || collider.CompareTag("Car1") || collider.CompareTag("Car2") || collider.CompareTag("Car3") || collider.CompareTag("Car4") || collider.CompareTag("Car5"))
        {
            if (collider.tag != this.gameObject.tag)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
}
