/*
 * Runs a loading screen while the race scene chosen earlier loads in the background. Start
 * launches Loading, which begins the async load with activation held back, and Update advances a
 * shown fraction _ao that drives the bar position, the fill and the percent label. The bar creeps
 * to 0.68 on its own, then stays at most 0.09 ahead of the real progress, and reaching 0.99 lets
 * the scene activate.
 */
using UnityEngine;
using System.Collections;

public class S2_4Temp : MonoBehaviour {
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
	void Awake(){
		Global.WriteData();
		StopAllCoroutines();	
	}
	void Start(){
		label.gameObject.SetActive(false);
		ifStart = false;
		StartCoroutine(Loading());
	}
	void Update(){
		if (Input.GetKeyDown (KeyCode.Home)) {
			StartCoroutine(HomeToEnd());
		}
		if (Application.platform == RuntimePlatform.Android) {//判定是否为安卓平台
			if (Input.GetKeyDown (KeyCode.Escape)) { //手机界面返回键
				StartCoroutine(HomeToEnd());
			}
		}//if(Application.platform == RuntimePlatform.Android)
		if(_ao < 0.68f){
			_ao +=0.01f;
		}
		// While activation is off, Unity holds progress at 0.9, so this lets _ao climb to about
		// 0.99, which is just the threshold that allows activation below.
		if(ifStart&&_ao<ao.progress+0.09){
			_ao +=0.01f;
		}
		barMove.position = Vector3.Lerp(startPoint.position,endPoint.position,_ao);
		
		
		if(_ao >= 0.99f){
			ao.allowSceneActivation = true;
		}
		if(_ao>0.48f){
			label.gameObject.SetActive(true);
			// For example, _ao of 0.5 shows "50%".
			label.text = (100f*_ao).ToString("#")+"%";
			label.transform.position = Vector3.Lerp(leftLabel.position,rightLabel.position,0.5f);
		}
		barAppear.fillAmount = _ao;
	}
	IEnumerator Loading(){
		if(Global.IFTEST == false){
		if(S2_MapChoice.mapNum == 1){
		 ao = Application.LoadLevelAsync("4_dead race scene");
		}
			else if(S2_MapChoice.mapNum ==2){
				ao = Application.LoadLevelAsync("5_SnowMountain");
			}
		else if(S2_MapChoice.mapNum ==3){
				ao = Application.LoadLevelAsync("6_City");
			}
		else {
			ao = Application.LoadLevelAsync("4_dead race scene");
		}
		}
		else{
			ao = Application.LoadLevelAsync("0_Teach");
			Global.TESTSTATE = 1;
		}
		// ifStart is set only after ao has a value, so Update never reads progress from a null
		// operation.
		ifStart = true;
		ao.allowSceneActivation = false;
		yield return ao;
		System.GC.Collect();
	}
	IEnumerator HomeToEnd(){
		Global.WriteData();
		APaymentHelperDemo.onExitUI();
		yield return new WaitForSeconds(3);
	}
	void WriteDate(){
		Global.WriteData();
	}
}
