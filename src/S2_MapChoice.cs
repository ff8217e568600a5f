/*
 * Runs a map and difficulty selection screen. The panel is shown by turning its sprite to zero Y
 * rotation and hidden by turning it edge-on at 90. The arrow buttons cycle the static mapNum
 * through 1..levelNum with wraparound, and Update reads it every frame to swap the preview
 * sphere's material. Difficulty buttons step Global.EASYORHARD by 2 within 1, 3, 5, and Update
 * relabels it. In tutorial mode the clicks must come in order: open map, right arrow, harder,
 * confirm, each moving Teach.pointState one step.
 */
using UnityEngine;

public class S2_MapChoice : MonoBehaviour {

	public UISprite map;
	public UISprite mapCenter;
	public GameObject confirm;
	
	public GameObject mainCam;
	public Camera cam;
	public RenderTexture camTarget;
	public UITexture camTargetTextrue;
	
	public GameObject mapChoice;
	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject mapShow;
	public GameObject sceneBall;
	public Material mDesert;
	public Material mSnow;
	public Material mNothing;
	public Material mCity;
	
	public Transform mapPosition;
	/// <summary>
	/// Static so S2_ModeChange and other scripts share it; 1 to 3 pick a textured map, and levelNum
	/// picks mNothing with mapCenter shown.
	/// </summary>
	public static int mapNum = 0;
	public static bool ifShow;
	private bool ifMapShow;
	/// <summary>
	/// Upper end of the map cycle, also used as the value of the last map.
	/// </summary>
	private int levelNum = 4;
	
	public UISprite usToChoiceCity;
	public UILabel easyOrHard;
	public UILabel labelLevel;
	public UILabel labelToChoiceCity;

	public GameObject levelLeft;
	public GameObject levelRight;

	// Use this for initialization
	void Start () {

		if (Global.IFTEST) {
			// Starts on map 2 so the city-only warning shows until the tutorial's right-arrow step
			// moves it to 3.
			mapNum = 2;
		}
		else {
			mapNum = 3;
		}
		ifShow = false;
		map.transform.localEulerAngles = new Vector3 (0, 90, 0);
		cam.targetTexture = camTarget;
		UIEventListener.Get (mapChoice).onClick = MapChoice;
		UIEventListener.Get (leftButton).onClick = LeftButton;
		UIEventListener.Get (rightButton).onClick = RightButton;
		UIEventListener.Get (confirm).onClick = Confirm;
		UIEventListener.Get (mapShow).onDrag = MapShow;
		UIEventListener.Get (mapShow).onPress = MapShowPress;

		UIEventListener.Get (levelLeft).onClick = ToEasy;
		UIEventListener.Get (levelRight).onClick = ToHard;
	}
	
	// Update is called once per frame
	void Update () {
		// MapShow's local rotations can change the roll, so Z is pinned to 180 every frame.
		cam.transform.localEulerAngles = new Vector3(cam.transform.localEulerAngles.x, cam.transform.localEulerAngles.y, 180);

		if (Global.IFTEST) {
			if(mapNum != 3)
			{
				Global.SetTextChineseOrEnglish(labelToChoiceCity,"训练模式只在城市关卡有效","Training mode only available in city level");
				usToChoiceCity.gameObject.SetActive(true);
			}
			else
				usToChoiceCity.gameObject.SetActive(false);
		}

		if (mapNum == 1) {
			sceneBall.renderer.material = mDesert;
			mapCenter.gameObject.SetActive (false);
		}
		else if (mapNum == 2) {
			sceneBall.renderer.material = mSnow;
			mapCenter.gameObject.SetActive (false);
		}
		else if (mapNum == 3) {
			sceneBall.renderer.material = mCity;
			mapCenter.gameObject.SetActive (false);
		}
		else if (mapNum == levelNum) {
			sceneBall.renderer.material = mNothing;
			mapCenter.gameObject.SetActive (true);
		}

		// Only 1, 3 and 5 are handled; any other value leaves the labels as they were.
		switch (Global.EASYORHARD) {
		case 1: 
			if(Global.IFENGLISH){
				easyOrHard.text = "Easy";
				labelLevel.text = "AI:";
			}
			else{
				easyOrHard.text="简单";
				labelLevel.text = "难度:";
			}
			break;
		case 3:
			if(Global.IFENGLISH){
				easyOrHard.text = "Normal";
				labelLevel.text = "AI:";
			}
			else{
				easyOrHard.text="普通";
				labelLevel.text = "难度:";
			}
			break;
		case 5:	
			if(Global.IFENGLISH){
				easyOrHard.text = "Hard";
				labelLevel.text = "AI:";
			}
			else{
				easyOrHard.text="困难";
				labelLevel.text = "难度:";
			}
			break;
		}
	}
	
	void MapChoice (GameObject g)
	{
		if (!ifShow) {
			// Zero Y faces the panel to the camera; 90 turns it edge-on, which hides it.
			map.transform.localEulerAngles = Vector3.zero;
			ifShow = true;
		}
		else {
			map.transform.localEulerAngles = new Vector3 (0, 90, 0);
			ifShow = false;
		}

		//新手教程
		if (Global.IFTEST && Teach.pointState == Teach.POINT_LOCALTION2) {
			Teach.pointState = Teach.POINT_LOCALTION_END;
		}
	}
	
	void LeftButton (GameObject g)
	{
		// Wraps around, e.g. 1 goes to levelNum (4).
		if (mapNum > 1) {
			mapNum -- ;
		}
		else {
			mapNum = levelNum;
		}
	}
	
	void RightButton (GameObject g)
	{
		// Wraps around, e.g. 4 goes back to 1.
		if (mapNum < levelNum) {
			mapNum ++ ;
		}
		else {
			mapNum = 1;
		}
		
		//新手教程
		if (Global.IFTEST && Teach.pointState == Teach.POINT_LOCALTION_END) {
			Teach.pointState = Teach.POINT_EASY;
		}
	}
	
	void Confirm (GameObject g)
	{
		map.transform.localEulerAngles = new Vector3 (0, 90, 0);
		ifShow = false;

		//新手教程
		if (Global.IFTEST && Teach.pointState == Teach.POINT_EASY_END) {
			Teach.pointState = Teach.POINT_CHOICEMODE;
		}
	}

	void MapShow (GameObject g, Vector2 v) {
		// Horizontal drag yaws the preview camera, scaled by frame time.
		cam.transform.Rotate (Vector3.down * Time.deltaTime * v.x * 10);

		// Euler X reads as 0..360, so pitch below level shows near 360. Tilt is only applied
		// inside these bands; e.g. at x=35 a positive v.y still turns, a negative one does not.
		if(cam.transform.localEulerAngles.x < 30 && v.y < 0)
			cam.transform.Rotate (Vector3.right * Time.deltaTime * v.y * 10);
		else if(cam.transform.localEulerAngles.x < 40 && v.y > 0)
			cam.transform.Rotate (Vector3.right * Time.deltaTime * v.y * 10);
		
		if(cam.transform.localEulerAngles.x > 320 && v.y > 0)
			cam.transform.Rotate (Vector3.right * Time.deltaTime * v.y * 10);
		else if(cam.transform.localEulerAngles.x > 310 && v.y < 0)
			cam.transform.Rotate (Vector3.right * Time.deltaTime * v.y * 10);
	}

	void MapShowPress (GameObject g, bool ifP) {
		if (ifP) {
			// Turning off the main camera's orbit while pressed keeps one drag from moving both
			// cameras.
			mainCam.GetComponent<TBDragOrbit>().enabled = false;
		}
		else
			mainCam.GetComponent<TBDragOrbit>().enabled = true;
	}


	void ToEasy(GameObject g)
	{
		// Steps 5 to 3 to 1 and stops at 1.
		if (Global.EASYORHARD > 1) {
			Global.EASYORHARD -= 2;
		}
	}

	void ToHard(GameObject g)
	{
		// Steps 1 to 3 to 5 and stops at 5.
		if (Global.EASYORHARD < 5) {
			Global.EASYORHARD += 2;
		}

		//新手教程
		if (Global.IFTEST && Teach.pointState == Teach.POINT_EASY) {
			Teach.pointState = Teach.POINT_EASY_END;
		}
	}

}
