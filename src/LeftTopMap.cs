using UnityEngine;

public class LeftTopMap : MonoBehaviour {
	public Camera cam;
	public RenderTexture tex;

	// Use this for initialization
	void Start () {
		cam.targetTexture = tex;
	}
}
