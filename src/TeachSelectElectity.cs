/*
 * Tutorial step for the electric weapon. Entering during state 9 shows the equip hint and moves
 * the marker to the weapon point. Once the state reaches 10, it waits 1.5 seconds, shows the
 * attack hint, clears the finger fill, returns the marker to org and hides itself.
 */
using UnityEngine;
using System.Collections;

public class TeachSelectElectity : MonoBehaviour {
	public UILabel label;
	public Transform electityPoint;
	public Transform empty;
	public bool ifElectityGun;
	public Transform org;
	public UISprite finger;
	
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// The ifElectityGun flag keeps the coroutine from starting more than once.
		if(Global.TESTSTATE==10&&!ifElectityGun)
		{
			ifElectityGun=true;
			StartCoroutine(ChangeWorld());
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag==Global.TAG&&Global.TESTSTATE==9)
		{
			Global.SetTextChineseOrEnglish(label,"点击高压电枪，装备高压电枪"," Place high voltage weapon here");
			empty.position=electityPoint.position;
		}
	}
	IEnumerator ChangeWorld()
	{
		yield return new WaitForSeconds(1.5f);
		Global.SetTextChineseOrEnglish(label,"发射高压电击枪（30米距离内），烤焦前方敌人","Attck the enemy ahead by high voltage (within 30 meter)");
		finger.fillAmount=0;
		empty.transform.position=org.position;
		gameObject.SetActive(false);
	}
}
