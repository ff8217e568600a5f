/*
 * On its first entry, the tagged object sets Global.TESTSTATE to 5, pauses the game, shows the
 * machine-gun hint with empty moved onto gunPointJQ, spawns one enemy car, and then disables this
 * trigger.
 */
using UnityEngine;
public class TeachGunJQ : MonoBehaviour {

	private bool ifEnemy =false;
	public UILabel label;
	public GameObject car2,car3;
	public Transform finger,gunPointJQ,empty;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		if (collider.tag == Global.TAG) {
			if(!ifEnemy){
				Global.TESTSTATE = 5;
				Time.timeScale = 0;
				Global.SetTextChineseOrEnglish(label, "前方出现敌人,您可以使用单管机枪攻击他", "Attck the enemy by machin gun ");
				empty.position =gunPointJQ.position;
				ifEnemy = true;
				// CARNUMBER 2 selects car3, and any other value selects car2. The chosen car is
				// activated before its NavMeshAgent is enabled.
				if(Global.CARNUMBER != 2){
					car2.SetActive(true);
					car2.GetComponent<NavMeshAgent>().enabled = true;
				}
				else
				{
					car3.SetActive(true);
					car3.GetComponent<NavMeshAgent>().enabled = true;;
				}
				this.gameObject.SetActive(false);
			}
		}
	}
}
