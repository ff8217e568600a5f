/*
 * Hides its own object when it receives an OnClick message.
 */
using UnityEngine;

public class BoxClickFalse : MonoBehaviour
{
	void OnClick()
	{
		this.gameObject.SetActive(false);
	}
}
