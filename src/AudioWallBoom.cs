/*
 * Destroys its own object one second after the wall-break sound stops.
 */
using UnityEngine;

public class AudioWallBoom : MonoBehaviour
{
	public AudioSource wallBreak;
	void Update()
	{
		if (!wallBreak.isPlaying)
		{
			Destroy(gameObject,1);
		}
	}
}
