using UnityEngine;

public class RotateItSelf : MonoBehaviour {
	
    private void Start()
    {

    }

    // Update is called once per frame
	void Update () {
        transform.Rotate(Vector3.forward * Time.deltaTime * 5f);	
	}
}
