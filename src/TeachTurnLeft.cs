/*
 * Tutorial step for steering. Entering pauses time and shows the turn hint and steering buttons.
 * While paused in state 1, a left tilt past -0.3 or holding A resumes time, moves to state 2 and
 * hides the buttons and this object. Leaving the trigger also hides both.
 */
using UnityEngine;

public class TeachTurnLeft : MonoBehaviour {

	bool ifTurnLeft;
	public UILabel label;
	public GameObject leftAndRight;
	
	// Use this for initialization
	void Start () {
		Global.SetTextChineseOrEnglish(label,"教学模式","Training Mode");
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0&&!ifTurnLeft)
		{
			if(Input.acceleration.x < -0.3||Input.GetKey(KeyCode.A))
			{
				if(Global.TESTSTATE==1)
				{
					Time.timeScale=1;
					ifTurnLeft=true;
					gameObject.SetActive(false);
					Global.TESTSTATE=2;
					leftAndRight.SetActive(false);
					gameObject.SetActive(false);
				}
			}
		}

	}

	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag==Global.TAG&&!ifTurnLeft)
		{
			Time.timeScale=0;
			Global.SetTextChineseOrEnglish(label,"偏转手机或点击画面左边的蓝色按钮，控制汽车的转向"," tilting phone or click left blue icon to Trun your car around ");
			leftAndRight.SetActive(true);
		}
	}

	void OnTriggerExit(Collider collider)
	{
		if(collider.tag==Global.TAG)
		{
			leftAndRight.SetActive(false);
			gameObject.SetActive(false);
		}
	}
}
