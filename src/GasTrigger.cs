using UnityEngine;

public class GasTrigger : MonoBehaviour {
    public UISprite repair;

    void OnTriggerEnter(Collider collider)
    {
        repair.spriteName="N2+New";
        ButtonRepariAndGas.buttonState = 1;
        if (collider.CompareTag(Global.TAG))
        {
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
