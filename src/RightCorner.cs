using UnityEngine;

public class RightCorner : MonoBehaviour {
	float width;
	float height;
	float num;
	// Use this for initialization
	void Start () {
		width = Screen.width;
		height = Screen.height;
		num = width / height;
			if (num < 1.3333334f) {
		}else if (num <= 1.3333334f) {
						transform.localScale = new Vector3(0.8f,0.8f,0.8f);
				}
	}
}
