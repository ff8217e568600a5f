using UnityEngine;

public class LOGO : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        if (!Global.IFLOGO)
        {
            this.gameObject.SetActive(false);
        }
    }
}
