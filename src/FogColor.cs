/*
 * Sets the scene's fog color and density every frame; the three pairs of assignments run in order,
 * so rendering sees the last color and a density of 0.002.
 */
using UnityEngine;

public class FogColor : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
        RenderSettings.fogColor = new Color(0.8f, 0.9f, 1);//海面
        RenderSettings.fogDensity = 0.001f;
        RenderSettings.fogColor = new Color(0.2f, 0.75f, 1f);//陆地
        RenderSettings.fogDensity = 0.001f;
        RenderSettings.fogColor = new Color(0.98f, 0.91f, 0.75f);//沙漠
        RenderSettings.fogDensity = 0.002f;
    }
}
