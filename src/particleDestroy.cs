using UnityEngine;

public class particleDestroy : MonoBehaviour {
	float tim;

	// Use this for initialization
	void Start () {
		tim=1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		tim-=Time.deltaTime;
		if(tim<0)
		{
			tim=1.5f;
			this.gameObject.SetActive(false);
		}
	}
}
