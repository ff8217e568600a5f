/*
 * On its first entry, the tagged object pauses the game, shows the rocket-launcher hint, moves
 * empty onto gunPointR and disables this trigger. Unlike the machine-gun trigger, it spawns no
 * enemy.
 */
using UnityEngine;
public class TeachGunR : MonoBehaviour {
	private bool ifEnemy = false;
	public UILabel label;
	public Transform finger,gunPointR,empty;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		if (collider.tag == Global.TAG) {
				if(!ifEnemy){
				Time.timeScale = 0;
				Global.SetTextChineseOrEnglish(label, "前方出现敌人, 您可以使用火箭炮攻击他", "Attck the enemy by rocket launcher");
				empty.position = gunPointR.position;
				ifEnemy = true;
				this.gameObject.SetActive(false);
			}
			}
	}
}
