/*
 * At startup, scales this object to 0.8 based on the screen's aspect ratio.
 */
using UnityEngine;

public class RightCorner : MonoBehaviour {
	float width;
	float height;
	float whratio;
	// Use this for initialization
	void Start () {
		width = Screen.width;
		height = Screen.height;
		whratio = width / height;
			// The scaling step is reached only when the ratio is neither below nor above 4:3, so
			// only an exact 4:3 screen is scaled.
			if (whratio < 4f / 3f) {
		}else if (whratio <= 4f / 3f) {
						transform.localScale = new Vector3(0.8f,0.8f,0.8f);
				}
	}
}
