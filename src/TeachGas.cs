/*
 * On entry of the tagged object, shows the gas-station refill hint without pausing, then disables
 * this trigger so it fires once.
 */
using UnityEngine;
public class TeachGas : MonoBehaviour {
	public UILabel label;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider collider){
		if (collider.tag == Global.TAG) {
			Global.SetTextChineseOrEnglish(label, "点击前方带气罐的加气站，可以补充氮气值", "Click gas station to refill your nitrogen tank");
			this.gameObject.SetActive (false);
		}
	}

}
