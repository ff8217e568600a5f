using UnityEngine;
public class TeachElectity : MonoBehaviour {
	public Transform electityPoint,empty;
	public UILabel label;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
