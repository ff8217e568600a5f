using UnityEngine;

public class ChangeColor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		renderer.material.color=Color.green;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
