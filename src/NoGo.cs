/*
 * Acts as a wall trigger. When the player's car hits it, the shared carSpeed drops by 10 if it is
 * above 10, and a warning label is shown. After one second, the car's AndroidPlayer component is
 * re-enabled and the label is hidden.
 */
using UnityEngine;

public class NoGo : MonoBehaviour {
	GameObject targetCar;
	public UILabel knockTheWall;
	bool ifControl=true;
	float fakeTim=3f;
	float tim=1;
	// Update is called once per frame
	void Update () {
		if(targetCar!=null&&!ifControl){
			Global.SetTextChineseOrEnglish(knockTheWall,"请沿着路走","Driving along the road");
			// tim counts down from 1 second and is reset to 1 only after the car is released.
			tim-=Time.deltaTime;
			if(tim<0){
				ifControl=true;
				targetCar.GetComponent<AndroidPlayer>().enabled=true;
				knockTheWall.gameObject.SetActive(false);
				tim=1f;
			}
		}
	}
	void OnTriggerEnter(Collider collider){
		if(collider.tag==Global.TAG){
			targetCar=collider.gameObject;
			if(AndroidPlayer.carSpeed>10){
				AndroidPlayer.carSpeed-=10;
			}
			ifControl=false;
			knockTheWall.gameObject.SetActive(true);
		}
	}
}
