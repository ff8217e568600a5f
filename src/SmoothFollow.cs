/*
 * Places the camera behind and above target each frame with damped yaw and height, and moves a
 * per-car transform _target between a near point _targetFrom and a far point _targetTo for
 * overview shots. Start picks that trio for the car named by Global.TAG. LateUpdate copies
 * _targetFrom's rotation onto _target, then uses AndroidPlayer.ifCamera and Global.YTSTATE to ease
 * height, distance and field of view toward wide or close values. Last, when state is true, it
 * places the camera. Because distance and height are static, every SmoothFollow shares them, and a
 * change made by one affects all. CameraOK delays the return to the close view by 4 s.
 */
using System;
using System.Collections;
using UnityEngine;

// Place the script in the Main Camera.
// It will follow the target transform smoothly, with an (optional) height that can be specified.

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{

	public	Transform	target;
	 public bool state=true;
	public static float distance = 10.0f;
	public static float height = 5.0f;
	public static float heightDamping = 2.0f;
	public static float rotationDamping = 3.0f;
	Vector3 _position;
     public Camera myCamera;
     public Transform _target;
 public Transform _target0;
 public Transform _target1;
 public Transform _target2;
 public Transform _target3;
 public Transform _target4;
 public Transform _target5;
 public Transform _targetFrom;
  public Transform _targetFrom0;
    public Transform _targetFrom1;
    public Transform _targetFrom2;
    public Transform _targetFrom3;
    public Transform _targetFrom4;
    public Transform _targetFrom5;
 public Transform _targetTo;
  public Transform _targetTo0;
 public Transform _targetTo1;
 public Transform _targetTo2;
 public Transform _targetTo3;
 public Transform _targetTo4;
 public Transform _targetTo5;
    /// <summary>
    /// Blocks the return to the close view: it is false while the view is pulled back and is set
    /// true by CameraOK 4 s after the pull ends.
    /// </summary>
    bool ifCameraOK;
	// Use this for initialization
	void Start()
	{
		Screen.sleepTimeout = -1; //设置屏幕常亮
      switch (Global.TAG)
     {
         case "Car0":
             _target=_target0;
             _targetFrom=_targetFrom0;
             _targetTo = _targetTo0;
             break;
         case "Car1":
             _target = _target1;
             _targetFrom = _targetFrom1;
             _targetTo = _targetTo1;
             break;
         case "Car2":
             _target = _target2;
             _targetFrom = _targetFrom2;
             _targetTo = _targetTo2;
             break;
         case "Car3":
             _target = _target3;
             _targetFrom = _targetFrom3;
             _targetTo = _targetTo3;
             break;
         case "Car4":
             _target = _target4;
             _targetFrom = _targetFrom4;
             _targetTo = _targetTo4;
             break;
         case "Car5":
             _target = _target5;
             _targetFrom = _targetFrom5;
             _targetTo = _targetTo5;
             break;
         default:
             break;
     }
	}
	void LateUpdate()
	{
        _target.transform.rotation=_targetFrom.transform.rotation;
       // A YTSTATE of 5 is handled like the normal view even while ifCamera is set.
       if (AndroidPlayer.ifCamera && Global.YTSTATE!=5)
       {
               // YTSTATE 1 gives a mild pull-back (height 9, distance 10, field of view 80) and
               // leaves _target in place. Any other state goes wide and slides _target toward
               // _targetTo.
               if(Global.YTSTATE!=1){
            // A rate of 0.5*deltaTime moves each value about 0.83% of the remaining gap per frame
            // at 60 fps, so height eases from 5 toward 30 over several seconds.
            height = Mathf.Lerp(height, 30, Time.deltaTime * 0.5f);
            distance = Mathf.Lerp(distance, 32, Time.deltaTime * 0.5f);
            _target.position = Vector3.Lerp(_target.position, _targetTo.position, Time.deltaTime * 0.5f);
            ifCameraOK = false;
            }else{
            myCamera.fieldOfView = Mathf.Lerp(myCamera.fieldOfView, 80, Time.deltaTime);
            height = Mathf.Lerp(height, 9, Time.deltaTime);
            distance = Mathf.Lerp(distance, 10, Time.deltaTime);
            ifCameraOK = false;
            StartCoroutine(setPlayerIfCamera());
            }
        }
        else
        {
            if (!ifCameraOK)
            {
                StartCoroutine("CameraOK");
            }
            if (ifCameraOK)
            {
                // The close view aims for field of view 60, height 1.5 and distance 5, and slides
                // _target back to _targetFrom at twice the normal rate.
                myCamera.fieldOfView = Mathf.Lerp(myCamera.fieldOfView, 60, Time.deltaTime);
                height = Mathf.Lerp(height, 1.5f, Time.deltaTime);
                distance = Mathf.Lerp(distance, 5, Time.deltaTime);
                _target.position = Vector3.Lerp(_target.position, _targetFrom.position, Time.deltaTime * 2);
            }
        }
 // When state is false the camera transform is left alone, but the _target movement above still
 // runs.
 if (state) {
		if (!target)
			return;

		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// For example, a yaw of 90 degrees turns forward into +x, so with distance 5 the camera
		// sits 5 units along -x from target.
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		_position = transform.position;
		// Height is damped separately from the yaw, so the point on the x-z plane follows the yaw
		// while y eases toward target height plus height.
		_position.y = currentHeight;
		transform.position = _position;

		// Always look at the target
		transform.LookAt(target);
      }
	}
         IEnumerator CameraOK()
         {
             yield return new WaitForSeconds(4);
             ifCameraOK = true;
         }
         IEnumerator setPlayerIfCamera()
         {
             yield return new WaitForSeconds(7);
         }
}
