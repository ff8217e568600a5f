using UnityEngine;

public class MyGizmos : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	// Update is called once per frame
	void Update () {}

	void OnDrawGizmos(){
		Gizmos.color = Color.red ;
		Debug.Log ("Gizmos");
		Gizmos.DrawRay (transform.position,Vector3.forward*100f);
		Gizmos.DrawCube (transform.position, new Vector3(5,2,5));
	}
}
