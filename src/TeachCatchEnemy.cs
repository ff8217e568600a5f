/*
 * When the tagged object first enters this trigger, the game is paused with Time.timeScale 0, an
 * enemy warning is shown, and one enemy car is switched on with navigation enabled.
 */
using UnityEngine;
public class TeachCatchEnemy : MonoBehaviour {
	
	/// <summary>
	/// Keeps the trigger one-shot, since this object stays active after firing.
	/// </summary>
	private bool ifEnemy =false;
	public UILabel label;
	public GameObject car2,car3;
	public Transform finger,gunPointJQ,gunPointZL,gunPointR,empty;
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
					Global.SetTextChineseOrEnglish(label,"前方出现敌人,你可以使用武器攻击他","Enemy ahead, attack it with your weapons");
					ifEnemy = true;
					// car3 is spawned when Global.CARNUMBER is 2 and car2 for any other value. Its
					// NavMeshAgent is enabled after activation.
					if(Global.CARNUMBER != 2){
						car2.SetActive(true);
						car2.GetComponent<NavMeshAgent>().enabled = true;
						}
					else
					{
						car3.SetActive(true);
						car3.GetComponent<NavMeshAgent>().enabled = true;;
					}
				}
			}

	}
}
