/*
 * Debug overlay that shows the camera's field of view beside the target and lists the local X
 * values and the target's screen offset from centre.
 */
using UnityEngine;

public class STW : MonoBehaviour {
	public Camera mCamera; //实例化照相机对象
	public Transform lineTarget;  //目标的宽度
	public Transform mTarget;   //目标位置对象

	public int[] num;

	Vector3 deletePosition;
	Vector3 widthPosition;

	void Update()
	{
		deletePosition=mTarget.position-mCamera.transform.position;
		widthPosition = lineTarget.position;

	}
	void OnGUI()
	{
		// Screen.height minus y flips the bottom-up screen Y into GUI space, and -50 centres the
		// 100-pixel-wide label.
		GUI.Label(new Rect(mCamera.WorldToScreenPoint(mTarget.position).x-50, Screen.height-mCamera.WorldToScreenPoint(mTarget.position).y,100,50),mCamera.fieldOfView.ToString()); 
		GUILayout.Label(string.Empty+mTarget.localPosition.x+"      "
		                +lineTarget.localPosition.x + "      "
		                +(mCamera.WorldToScreenPoint(mTarget.position).x-Screen.width/2f)+"      "
		                +Screen.width/2f);
	}
}
