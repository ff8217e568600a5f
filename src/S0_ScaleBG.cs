/*
 * Scales this object each frame to the area marked by three corner cubes, with their distances
 * truncated to whole units. If the sprite is at least as tall as the area, the scale is width/600,
 * otherwise height/140. For example, height 700, sprite height 800 and width 1200 give a scale of
 * 2. The Vector2 converts to a Vector3 with z set to 0.
 */
using UnityEngine;

public class S0_ScaleBG : MonoBehaviour {

	public Transform cubeLT;
	public Transform cubeRT;
	public Transform cubeRB;
	float width;
	float height;
	public UISprite bg;

	// Use this for initialization
	void Start () {
		width = (int)(cubeRT.position.x - cubeLT.position.x);
		height = (int)(cubeRT.position.y-cubeRB.position .y);
		this.transform.localScale = new Vector2 (width / 150, width / 150);
		if (bg.height >= height) {
			this.transform.localScale = new Vector2 (width / 600, width / 600);
		}
		else {
			this.transform.localScale = new Vector2 (height / 140, height / 140);
		}
	}
	
	// Update is called once per frame
	void Update () {
		width = (int)(cubeRT.position.x - cubeLT.position.x);
		height = (int)(cubeRT.position.y-cubeRB.position .y);
		this.transform.localScale = new Vector2 (width / 150, width / 150);
		if (bg.height >= height) {
			this.transform.localScale = new Vector2 (width / 600, width / 600);
		}
		else {
			this.transform.localScale = new Vector2 (height / 140, height / 140);
		}
	}
}
