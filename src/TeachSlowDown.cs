/*
 * Tutorial step for stopping. On the first entry it pauses time, shows the stop hint and finger,
 * and moves the marker. Later, a speed below 1 in state 3 shows the restart hint and hides this
 * object.
 */
using UnityEngine;

public class TeachSlowDown : MonoBehaviour {
	bool ifSlowDown;
	bool ifUp;
	public UILabel label;
	public Transform finger;
	public Transform slowPoint;
	public Transform empty;
	public UISprite fingerSprite;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(AndroidPlayer.carSpeed<1&&!ifUp&&Global.TESTSTATE==3)
		{
			Global.SetTextChineseOrEnglish(label,"您可以单击减速来取消停车状态，继续行驶","To restart your car");
			ifUp=true;
			gameObject.SetActive(false);
		}

		if(ifSlowDown&&!ifUp)
		{
			// Setting carSpeedMax to zero every frame keeps the car held until ifUp is set.
			AndroidPlayer.carSpeedMax=0;
		}
	}
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag==Global.TAG&&!ifSlowDown)
		{
			Time.timeScale=0;
			ifSlowDown=true;
			Global.SetTextChineseOrEnglish(label,"您可以双击减速按钮使战车完全停下来","To stop your car by double click");
			fingerSprite.gameObject.SetActive(true);
			fingerSprite.fillAmount=1;
			empty.position=slowPoint.position;
		}
	}
}
