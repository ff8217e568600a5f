/*
 * On entry of the tagged object, shows the road-stud warning and activates the Nail object. It
 * then empties the finger sprite with fillAmount 0 and disables this trigger.
 */
using UnityEngine;
using System.Collections;
public class TeachNail : MonoBehaviour {
	public UILabel label;
	public GameObject Nail;
	public UISprite finger;
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter(Collider collider){
		if (collider.tag == Global.TAG) {
			Global.SetTextChineseOrEnglish(label, "前方的钉子会让您的战车停在原地5秒钟，请避开它", "dodge those road studs to save your 5 seconds");
			
			Nail.SetActive(true);
			
			
			StartCoroutine(ClearLabel());
			finger.fillAmount = 0;
			this.gameObject.SetActive(false);
			
		}
	}
	
	
	IEnumerator ClearLabel(){
		yield return new WaitForSeconds (2);
	}
}
