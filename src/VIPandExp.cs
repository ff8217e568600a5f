using UnityEngine;
using System.Collections;

public class VIPandExp : MonoBehaviour {
	public UILabel vip;
	public UILabel exp;
	public UILabel testNotice;

	// Use this for initialization
	void Start () {
		StartCoroutine(setFalse());
	}
	
	// Update is called once per frame
	void Update () {
		vip.text=string.Empty+Global.PLAYERLEVEL;
		exp.text=string.Empty+Global.EXPLEVEL;
	}

	IEnumerator setFalse()
	{
		yield return new WaitForSeconds(3);
		if(testNotice)
		{
		testNotice.gameObject.SetActive(false);
		}
	}
}
