/*
 * Orbits a camera around a target, with mouse drag and scroll wheel input. The camera is made a
 * child of the target and placed on a circle in the target's local Y/Z plane. Horizontal drag
 * spins the target and vertical drag tilts the camera angle.
 */
using UnityEngine;

public class MouseToShow : MonoBehaviour {

	public Transform mTarget;
	public Transform mCamera;
	
	private float rotateX=0.0f;
	private float rotateY=0.0f;
	private float mouseX=0f;
	private float mouseY=0f;
	private float camDistance;
	private float camAngle;
	private bool ifFar=false;
	// Use this for initialization
	void Start () {
		camDistance = 5.0f;
		camAngle = 0.5f;
		mCamera.parent=mTarget;
	}
	
	// Update is called once per frame
	void Update () {
		// With camDistance 5 and camAngle 0.5 rad, this places the camera at local y ≈ 2.40 and z
		// ≈ 4.39.
		mCamera.localPosition = new Vector3 (0, camDistance * Mathf.Sin (camAngle), camDistance * Mathf.Cos (camAngle));
		mCamera.LookAt (mTarget);
		
		// MatchXY runs about one frame later and records the mouse position, so mouseX minus the
		// current position is the drag since the last sample.
		if(!IsInvoking("MatchXY")){
			Invoke("MatchXY",Time.deltaTime);
		}
		if (ifFar) {
			// Scrolling down eases the distance toward 10, and scrolling up eases it back toward
			// 5, at a rate of 3 per second.
			camDistance = Mathf.Lerp (camDistance, 10f, Time.deltaTime * 3f);
		} else {
			camDistance = Mathf.Lerp (camDistance, 5f, Time.deltaTime * 3f);
		}
		if (Input.GetAxis ("Mouse ScrollWheel") < 0) {
			ifFar=true;
		} else if (Input.GetAxis ("Mouse ScrollWheel") > 0) {
			ifFar=false;
		}
		if(Input.GetKey (KeyCode.Mouse0)){
			if(mouseX-Input.mousePosition.x>0){
				rotateX=mouseX-Input.mousePosition.x;
			}else if(mouseX-Input.mousePosition.x<0){
				rotateX=mouseX-Input.mousePosition.x;
			}else{
				rotateX=Mathf.Lerp(rotateX,0,Time.deltaTime);
			}
			if(mouseY-Input.mousePosition.y>0){
				rotateY=mouseY-Input.mousePosition.y;
			}else if(mouseY-Input.mousePosition.y<0){
				rotateY=mouseY-Input.mousePosition.y;
			}else{
				rotateY=Mathf.Lerp(rotateY,0,7f*Time.deltaTime);
			}
		}else{
			rotateX=Mathf.Lerp(rotateX,0,Time.deltaTime);
			rotateY=Mathf.Lerp(rotateY,0,5f*Time.deltaTime);
		}
		mTarget.Rotate (Vector3.down * Time.deltaTime * rotateX);
		// Only vertical drag beyond 10 pixels tilts the camera, at 1 rad per second. The angle
		// stays within roughly 0.2 to 1.5 rad.
		if (rotateY > 10f) {
				if(camAngle<1.5f){camAngle+=Time.deltaTime;}
		} else if (rotateY < -10f){
				if(camAngle>0.2f){camAngle-=Time.deltaTime;}
		}
	}
	void MatchXY(){
		mouseX = Input.mousePosition.x;
		mouseY = Input.mousePosition.y;
	}
}
