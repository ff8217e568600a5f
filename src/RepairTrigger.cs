/*
 * When the player's car enters, sets ButtonRepariAndGas.buttonState from this object's name (2 for
 * "repair", 3 for "repair2") and shows the repair sprite. Leaving hides the sprite but does not
 * reset buttonState.
 */
using UnityEngine;

public class RepairTrigger : MonoBehaviour {
	public UISprite repair;
	void OnTriggerEnter(Collider collider){
		if (collider.CompareTag (Global.TAG)) {
				if (gameObject.name == "repair") {
						ButtonRepariAndGas.buttonState=2;
				} else if (gameObject.name == "repair2") {
						ButtonRepariAndGas.buttonState=3;
				}
				repair.spriteName = "Repair+";
				repair.gameObject.SetActive (true);
		}
	}
	void OnTriggerExit(Collider collider){
		if (collider.CompareTag (Global.TAG)) {
				repair.gameObject.SetActive (false);
		}
	}
}
