/*
 * On the player's first entry, pauses time, shows the boost hint, moves the marker to the boost
 * point and hides this object.
 */
using UnityEngine;

public class TeachSpeedUp : MonoBehaviour {
	bool ifSpeedUp;
	public UILabel label;
	public Transform finger;
	public Transform upPoint;
	public Transform empty;
	
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag==Global.TAG&&!ifSpeedUp)
		{
			Time.timeScale=0;
			Global.SetTextChineseOrEnglish(label,"您可以点击氮气加速按钮，来提高战车速度","To boost your car");
			empty.position=upPoint.position;
			ifSpeedUp=true;
            gameObject.SetActive(false);
		}
	}
}
