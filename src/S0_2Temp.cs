/*
 * Shows a loading bar while scene "2_ChoiceCar" loads in the background with activation held back.
 * The scene may activate only when the bar's own progress value _ao reaches 0.99. On a first-time
 * login, flagged by Global.IFTEST from the login scene, it also fills Global with fixed test
 * values.
 */
using UnityEngine;
using System.Collections;

public class S0_2Temp : MonoBehaviour {

	public Transform barMove;
	public UISprite barAppear;
	public Transform endPoint;
	public Transform startPoint;
	bool ifStart;
	AsyncOperation ao;
	float _ao;
	public Transform leftLabel;
	public Transform rightLabel;
	public UILabel label;

	void Awake () {

		Global.WriteData ();

		StopAllCoroutines ();

	}
	// Use this for initialization
	void Start () {
		label.gameObject.SetActive (false);
		ifStart = false;
		StartCoroutine (Loading());
		if (Global.IFTEST) {
			Global.TESTMARK = 9999;
			Global.TESTMONEY = 999;
			Global.Njq1 = 200;
			Global.Njq2 = 300;
			Global.Njq3 = 500;
			Global.Njq4 = 800;
			Global.Njq5 = 1000;
			Global.Nzl1 = 480;
			Global.Nzl2 = 600;
			Global.Nzl3 = 800;
			Global.Nzl4 = 1200;
			Global.Nzl5 = 1600;
			Global.Nr1 = 1;
			Global.Nr2 = 2;
			Global.Nr3 = 4;
			Global.Nr4 = 4;
			Global.Nr5 = 0;
			Global.Nyt1 = 1;
			Global.Nyt2 = 1;
			Global.Nyt3 = 1;
			Global.Nyt4 = 1;
			Global.Nyt5 = 1;
			Global.DXJQ1 = 1;
			Global.DXJQ2 = 1;
			Global.DXJQ3 = 1;
			Global.DXJQ4 = 1;
			Global.DXJQ5 = 1;
			Global.DXZL1 = 1;
			Global.DXZL2 = 1;
			Global.DXZL3 = 1;
			Global.DXZL4 = 1;
			Global.DXZL5 = 1;
			Global.DXR1 = 1;
			Global.DXR2 = 1;
			Global.DXR3 = 1;
			Global.DXR4 = 1;
			Global.DXR5 = 1;
			Global.DXYT1 = 1;
			Global.DXYT2 = 1;
			Global.DXYT3 = 1;
			Global.DXYT4 = 1;
			Global.DXYT5 = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Home)) {
			StartCoroutine (HomeToEnd ());
		}

		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				StartCoroutine (HomeToEnd ());
			}
		}
		// Below 0.68 both checks can add, giving 0.02 per frame, so bar speed depends on frame
		// rate. Past 0.68 the bar only follows the real progress plus 0.09. A load held back by
		// allowSceneActivation reports about 0.9, so the cap becomes 0.99, which is exactly the
		// activation threshold.
		if (_ao < 0.68f) {
			_ao += 0.01f;
		}
		if (ifStart && _ao < ao.progress+0.09) {
			_ao+=0.01f;
		}
		barMove.position = Vector3.Lerp (startPoint.position, endPoint.position, _ao);
		if (_ao >= 0.99f) {
			ao.allowSceneActivation = true;
		}
		if (_ao > 0.48f) {
			label.gameObject.SetActive (true);
			// For example, an _ao of 0.5 shows "50%".
			label.text = (100f*_ao).ToString("#")+"%";
			label.transform.position = Vector3.Lerp (leftLabel.position,rightLabel.position, 0.5f);
		}
		barAppear.fillAmount = _ao;
	}

	/// <summary>
	/// The load starts from Start, and ifStart tells Update that ao is set before it reads
	/// ao.progress.
	/// </summary>
	IEnumerator Loading () {
		ao = Application.LoadLevelAsync ("2_ChoiceCar");
		ifStart = true;
		ao.allowSceneActivation = false;
		yield return ao;
	}

	IEnumerator HomeToEnd () {
		Global.WriteData ();
		APaymentHelperDemo.onExitUI ();
		yield return new WaitForSeconds (3f);
	}

	void WriteDate () {
		Global.WriteData ();
	}
}
