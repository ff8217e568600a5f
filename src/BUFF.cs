/*
 * Shows the slow-down buff icon and its seconds left while the shared nail timer is positive.
 */
using UnityEngine;

public class BUFF : MonoBehaviour {
	public UISprite buffSlow;
	public UILabel timSlow;
	void Update () {
		if (AndroidPlayer.timNailSpeedDown > 0) {
			buffSlow.fillAmount = 1;
			// The int cast truncates, so 4.7 seconds left shows as 4.
			timSlow.text = (int)(AndroidPlayer.timNailSpeedDown) + "";
		}
		else{
			buffSlow.fillAmount = 0;
			timSlow.text = "";
		}
	}
}
