/*
 * On the player's entry, shows the closing hint and starts two timed steps: a text change with
 * state 100, and hiding the hint.
 */
using UnityEngine;
using System.Collections;

public class Teachover : MonoBehaviour {
	public GameObject show;
	public UILabel label;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag==Global.TAG)
		{
		Global.SetTextChineseOrEnglish(label,"追击和摧毁前面的陪练敌人","Destroy the enemy ");
		StartCoroutine(ChangeWord());
		StartCoroutine(closeShow());
		}
	}

	IEnumerator ChangeWord()
	{
		yield return new WaitForSeconds(1.5f);
		Global.SetTextChineseOrEnglish(label,"或退出训练模式,来一场真正的厮杀","or quit the training mode");
		Global.TESTSTATE=100;
	}
	IEnumerator closeShow()
	{
		Debug.Log("我要取消 提示了");
		yield return new WaitForSeconds(4.5f);
		show.SetActive(false);
		Debug.Log("我已经取消 提示了");
		// This comes last because deactivating stops this object's coroutines, and by 4.5 seconds
		// ChangeWord has already finished.
		gameObject.SetActive(false);
	}
}
