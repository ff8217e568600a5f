/*
 * Sets the unlock-requirement message in the chosen language every frame, and hides the notice
 * panel when clicked.
 */
using UnityEngine;

public class VipIsNotEnough : MonoBehaviour {
	public GameObject vipNotEnough;
	public UILabel vipIsNotEnough;
	
	void OnClick()
	{
		vipNotEnough.SetActive(false);
	}
	void Update()
	{
		Global.SetTextChineseOrEnglish(vipIsNotEnough,"您需要会员等级达到30或者经验等级达到10才可以解锁高级装备","Reach VIP level 30 or Exp level 10 to unlock the advanced");
		
	}
}
