using UnityEngine;

public class showPRO : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp("space"))
        {
            GetComponent<TextMesh>().text = "Hello World";
        }
		
	}
}
