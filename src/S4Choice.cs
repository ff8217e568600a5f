/*
 * Clicking this object asynchronously loads the scene at build index 1.
 */
using UnityEngine;

public class S4Choice : MonoBehaviour {
	void OnClick () {
		Application.LoadLevelAsync(1);
	}
}
