/*
 * Launches the given object upward, replacing its whole velocity, horizontal motion included.
 */
using UnityEngine;

public class BoomOnRoad : MonoBehaviour
{
	public static void BOOM(GameObject g)
	{
		g.rigidbody.velocity=new Vector3(0,3,0);
	}
}
