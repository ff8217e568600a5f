/*
 * While a collider tagged Global.TAG is inside this trigger, the repair sprite is shown; when it
 * leaves, the sprite is hidden.
 */
using UnityEngine;

public class GasTrigger : MonoBehaviour {
    public UISprite repair;

    void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag(Global.TAG))
        {
            repair.spriteName="N2+New";
            // Static state shared with ButtonRepariAndGas; exit does not reset it and only hides
            // the sprite.
            ButtonRepariAndGas.buttonState = 1;
            repair.gameObject.SetActive(true);
        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (collider.CompareTag(Global.TAG))
        {
            repair.gameObject.SetActive(false);
        }
    }
}
