/*
 * Each GUI pass draws a texture centred on this object's screen position; at start it logs the
 * collider's size times its scale and tints the material green.
 */
using UnityEngine;

public class BeingShot : MonoBehaviour {
	public Texture tex;
	 public Camera cam;
	public Collider carBoot;

	private float offX;
	private float offY;

	// Use this for initialization
	void Start () {
		offX = carBoot.bounds.size.x * carBoot.gameObject.transform.localScale.x;
		offY = carBoot.bounds.size.y * carBoot.gameObject.transform.localScale.y;
		Debug.Log ("^^^   " + offX + "   ^^^   " + offY);
		gameObject.renderer.material.color=Color.green;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		Vector2 pos=cam.WorldToScreenPoint(gameObject.transform.position);
		// Screen.height minus pos.y turns the bottom-up Y from WorldToScreenPoint into GUI's
		// top-down Y.
		GUI.DrawTexture(new Rect(pos.x-tex.width/2,Screen.height-pos.y-tex.height/2,tex.width,tex.height),tex);
	}
}
