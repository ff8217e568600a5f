using UnityEngine;
public class TeachGameOver : MonoBehaviour {
	// Use this for initialization
	void Start () {
		this.gameObject.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (EnemyMes.GAMEOVER) {
						this.gameObject.SetActive (false);
				}
	}
}
