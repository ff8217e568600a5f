/*
 * Static flag, cleared on Start, set when anything enters this trigger.
 */
using UnityEngine;

public class S2_StartCollider : MonoBehaviour {
	public static bool ifCollider = false;

	void Start() {
		ifCollider = false;
	}

	void OnTriggerEnter() {
		ifCollider = true;
	}
}
