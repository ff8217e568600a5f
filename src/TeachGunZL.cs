/*
 * On its first entry, the tagged object pauses the game, shows the minigun hint, moves empty onto
 * gunPointZL and disables this trigger. Like the rocket trigger, it spawns no enemy.
 */
using UnityEngine;
public class TeachGunZL : MonoBehaviour {
	private bool ifEnemy = false;
	public UILabel label;
	public Transform finger,gunPointZL,empty;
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
				Global.SetTextChineseOrEnglish(label, "前方出现敌人, 您可以使用转轮机枪攻击他", "Attck the enemy by minigun");
				empty.position = gunPointZL.position;
				ifEnemy = true;
				this.gameObject.SetActive(false);		
			}
			}
	}
}
