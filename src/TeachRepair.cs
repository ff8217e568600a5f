/*
 * When the player's tagged collider enters, shows the repair hint in the chosen language and hides
 * this object, so the hint appears once.
 */
using UnityEngine;

public class TeachRepair : MonoBehaviour {
	public UILabel label;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag==Global.TAG)
		{
			Global.SetTextChineseOrEnglish(label,"点击前方带扳手的维修厂，可以恢复生命值","Click repair factory to repair your car");
			gameObject.SetActive(false);
		}
	}
}
