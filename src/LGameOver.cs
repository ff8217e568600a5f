/*
 * Draws two buttons near the bottom-right corner; each loads its scene only once the matching
 * streamed level has fully downloaded.
 */
using UnityEngine;

public class LGameOver : MonoBehaviour {
	void OnGUI() 
	{
		if(GUI.Button (new Rect(Screen.width - 140,Screen.height - 100,100,40),"重新选车"))
		{
			if (Application.GetStreamProgressForLevel(1) >= 1)
			{
				Application.LoadLevel("2_ChoiceCar");
			}
		}
		
		if(GUI.Button (new Rect(Screen.width - 140,Screen.height - 50,100,40),"重新开始"))
		{
			if (Application.GetStreamProgressForLevel(2) >= 1)
			{
				Application.LoadLevel("4_dead race scene");
			}
		}
	}

}
