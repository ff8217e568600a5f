/*
 * On its first entry, the tagged object pauses the game, fills the pointer sprite, shows the
 * weapon-change hint and moves empty onto outPoint. The trigger then disables its own object.
 */
using UnityEngine;
public class TeachChangeWeapon : MonoBehaviour {
	private bool ifChangeWeapon  = false;
	public UILabel label;
	public Transform finger,outPoint,empty;
	public UISprite sprite;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		if (collider.tag == Global.TAG) {
		if(!ifChangeWeapon){ Time.timeScale = 0;
				sprite.fillAmount = 1;
				Global.SetTextChineseOrEnglish(label,"点击这里，切换你的武器吧","To change your weapon");

				empty.position = outPoint.position;
				ifChangeWeapon = true;
				this.gameObject.SetActive(false);
			}
			}
		}
}
