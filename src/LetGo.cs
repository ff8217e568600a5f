using UnityEngine;

public class LetGo : MonoBehaviour {
	public WheelCollider fl,fr,bl,br; 

		// Use this for initialization
	void Start ()
	{

   }

	
	// Update is called once per frame
	void Update () {
		bl.motorTorque = 10;
		br.motorTorque = 10;
		}
}
