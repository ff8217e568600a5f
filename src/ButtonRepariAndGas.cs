/*
 * Pulses repairPlus between scale 1 and 1.5 each frame. On click it maps buttonState 1, 2 or 3 to
 * REPAIR.triggerTag "Gas", "Repair1" or "Repair2", then hides itself.
 */
using UnityEngine;

public class ButtonRepariAndGas : MonoBehaviour {
	public static int buttonState=0;
	public Transform repairPlus;
	float scaleNum=1;
	bool ifUp=true;
	void Update () {
		if (scaleNum > 1.5f) {
			ifUp=false;
		}
		if (scaleNum < 1) {
			ifUp=true;
		}
		if (ifUp) {
			scaleNum=scaleNum+Time.deltaTime;
		}else{
			scaleNum=scaleNum-Time.deltaTime;
		}
		repairPlus.transform.localScale=new Vector3(scaleNum,scaleNum,scaleNum);
	}
	void OnClick(){
		if (buttonState == 1) {
			REPAIR.triggerTag="Gas";
		}
		else if (buttonState==2) {
			REPAIR.triggerTag="Repair1";
		}
		else if (buttonState==3) {
			REPAIR.triggerTag="Repair2";
		}
		gameObject.SetActive(false);
	}
}
