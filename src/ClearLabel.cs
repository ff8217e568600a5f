using UnityEngine;

/// <summary>
/// Clear label.
/// </summary>
public class ClearLabel : MonoBehaviour
{
	/// <summary>
	/// The empty.
	/// </summary>
	public GameObject empty;

	/// <summary>
	/// Raises the click event.
	/// </summary>
	void OnClick(){
		if (Global.TESTSTATE == 100) {
			empty.SetActive (false);
		} else {
			Debug.Log ("时间还没有到");

		}
	}

}
