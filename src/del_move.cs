using UnityEngine;

public class del_move : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Translate(Vector3.forward*-Time.deltaTime);
	}
}
