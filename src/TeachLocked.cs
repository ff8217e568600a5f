/*
 * Sets Global.TESTSTATE to 11 when the tagged object enters and to 12 when it leaves. After a
 * one-second delay it then pauses the game, shows the dodge hint and disables itself.
 */
using UnityEngine;
using System.Collections;
public class TeachLocked : MonoBehaviour {

	public UILabel label;
	public UISprite finger;
	public Transform locked;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		if (collider.tag == Global.TAG) {
						Global.TESTSTATE =11;
				}
	}
	void OnTriggerExit(Collider collider){
		if (collider.tag == Global.TAG) {
			StartCoroutine(toBeLocked());	
		}
		
	}
	IEnumerator toBeLocked(){

			Global.TESTSTATE = 12;
			// WaitForSeconds runs on scaled time, so this delay elapses only while Time.timeScale
			// is above 0. The pause is applied after it.
			yield return new WaitForSeconds(1f);
				Time.timeScale = 0;
				Global.SetTextChineseOrEnglish(label, "战车已被锁定，点击画面左边红色按钮躲闪", "Dodge the rocket by red icon in the left side");
				this.gameObject.SetActive(false);

	}
}
