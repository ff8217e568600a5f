/*
 * While the player stays in this ToBreakWall-tagged trigger, shows the wall hint for two seconds,
 * then hides it and resets the timer.
 */
using UnityEngine;

public class ToBreakWall : MonoBehaviour {
	public UILabel toBreak;
	public bool ifShow;
	float tim=2;

	// Update is called once per frame
	void Update () {
		if(ifShow)
		{
			tim-=Time.deltaTime;
			if(tim>0)
			{
			toBreak.gameObject.SetActive(true);
			Global.SetTextChineseOrEnglish(toBreak,"攻击前面的墙，可以打开一条通路","You may shot the wall front of you");
			}
			else
			{
				toBreak.gameObject.SetActive(false);
				ifShow=false;
				tim=2;
			}
		}
	}

	void OnTriggerStay(Collider collider)
	{
		if(gameObject.tag=="ToBreakWall"&&collider.tag==Global.TAG)
		{
			ifShow=true;
		}

	}
}
