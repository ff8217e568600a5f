/*
 * At start, logs each of the four listed characters that the fixed string contains.
 */
using UnityEngine;

public class OpenMethod : MonoBehaviour {
	
	string s = "  #@!%^&*()";
	
	void Start()
	{
		string[] vec = {" ","!","@","#"};
		for (int i = 0;i<vec.Length;i++)
		{
			if(s.Contains(vec[i]))
				Debug.Log("Error : "+vec[i]);
		}
	}
}
