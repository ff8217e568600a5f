/*
 * Switches between two modes on click, and Update picks the button sprite from ifShow every frame.
 * Leaving the first mode turns five objects by 90 and shows mapShow. Returning turns them back by
 * -90, hides mapShow and clears S2_MapChoice.ifShow so that screen's toggle starts closed.
 */
using UnityEngine;

public class S2_ModeChange : MonoBehaviour {

	public UISprite uiSprite;
	private bool ifShow = true;

	public GameObject lt;
	public GameObject rt;
	public GameObject lb;
	public GameObject rb;
	public GameObject c;
		

	public GameObject mapShow;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (ifShow) {
			uiSprite.spriteName = "MODE2";
		}
		else {
			uiSprite.spriteName = "MODE1";
		}
	}

	void OnClick () {
		if (ifShow) {
			mapShow.transform.localEulerAngles = Vector3.zero;
			ifShow = false;

			// Paired with the -90 turns below, so every two clicks return these objects to their
			// start.
			lt.transform.Rotate(Vector3.up * 90);
			rt.transform.Rotate(Vector3.up * 90);
			lb.transform.Rotate(Vector3.up * 90);
			rb.transform.Rotate(Vector3.up * 90);
			c.transform.Rotate(Vector3.up * 90);
			
			//新手教程
			if (Global.IFTEST && Teach.pointState == Teach.POINT_CHOICEMODE) {
				Teach.pointState = Teach.POINT_END;
			}
		}
		else {
			mapShow.transform.localEulerAngles = new Vector3(0, 90, 0);
			S2_MapChoice.ifShow = false;
			ifShow = true;

			lt.transform.Rotate(Vector3.up * -90);
			rt.transform.Rotate(Vector3.up * -90);
			lb.transform.Rotate(Vector3.up * -90);
			rb.transform.Rotate(Vector3.up * -90);
			c.transform.Rotate(Vector3.up * -90);
		}
	}
}
