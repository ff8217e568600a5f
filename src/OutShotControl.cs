/*
 * Every frame, eases this object's scale back toward one and spins it about its forward axis at 30
 * degrees per second.
 */
using UnityEngine;

public class OutShotControl : MonoBehaviour {
	public UISprite outShot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.localScale!=Vector3.one)
		{
		// Lerp by deltaTime*2 closes only part of the remaining gap each frame, so the scale slows
		// as it nears one.
		transform.localScale=new Vector3(Mathf.Lerp(transform.localScale.x,1f,Time.deltaTime*2),
		                                 Mathf.Lerp(transform.localScale.y,1f,Time.deltaTime*2),
		                                 Mathf.Lerp(transform.localScale.z,1f,Time.deltaTime*2));
		}
		transform.Rotate(Vector3.forward * Time.deltaTime * -30);
	}
}
