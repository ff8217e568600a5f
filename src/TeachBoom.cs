using UnityEngine;
using System.Collections;

/// <summary>
/// Teach boom.
/// </summary>
public class TeachBoom : MonoBehaviour {
	/// <summary>
	/// The label.
	/// </summary>
	public UILabel label;
	/// <summary>
	/// The boom.
	/// </summary>
	public GameObject Boom;
	// Use this for initialization
	void Start () {
	
	}
	
	// Role寒到boom,显示字段，关掉boom
	void OnTriggerEnter(Collider collider){
		if (collider.tag == Global.TAG) {
			Global.SetTextChineseOrEnglish (label, "前方的手雷会造成200点伤害，请避开它", "dodge those grenades to save your 200 HP");
			Boom.SetActive(true);
			StartCoroutine(ClearLabel());
			this.gameObject.SetActive(false);
		}
	}
	IEnumerator ClearLabel(){
		yield return new WaitForSeconds (2);
	}
}
