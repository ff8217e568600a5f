/*
 * Shows detailed or low-detail floor meshes and shows or hides scenery objects, depending on how
 * far each one is from the player's car. Start picks the player Transform from Global.TAG and then
 * schedules two timed checks: ActiveOrNot every second from the start, and CheckScene every 3
 * seconds after a 10-second delay. Both checks use the same 300-unit threshold.
 */
using UnityEngine;

public class Map_Low_High : MonoBehaviour {
	public MeshRenderer[] lowMeshFloor=new MeshRenderer[16];
	public MeshRenderer[] meshFloor=new MeshRenderer[16];
	public Transform car0;
	public Transform car1;
	public Transform car2;
	public Transform car3;
	public Transform car4;
	public Transform car5;
	public Transform player;
	int i;
	float dis;
	public GameObject litterInCenter;
	int indexRock;
	int indexWarnPlane;
	public GameObject[] rock=new GameObject[15];
	public GameObject[] warnPlane=new GameObject[7];
	// Use this for initialization
	void Start () {
		// When no tag matches, only a message is logged, and player keeps whatever was assigned in
		// the Inspector.
		switch (Global.TAG) {
		case "Car0":
			player=car0;
			break;
		case "Car1":
			player=car1;
			break;
		case "Car2":
			player=car2;
			break;
		case "Car3":
			player=car3;
			break;
		case "Car4":
			player=car4;
			break;
		case "Car5":
			player=car5;
			break;
		default:
			Debug.Log ("No Player Found !");
			break;
		}
		InvokeRepeating("ActiveOrNot",0,1);
		InvokeRepeating("CheckScene",10,3);
	}

	/// <summary>
	/// Pairs lowMeshFloor[i] with meshFloor[i] by index, so meshFloor must be at least as long as
	/// lowMeshFloor. The distance is measured from the low mesh, so both versions of a tile are
	/// expected to sit at the same position.
	/// </summary>
	void ActiveOrNot () {
		for(i=0;i<lowMeshFloor.Length;i++){
			if(Vector3.Distance(lowMeshFloor[i].transform.position,player.position)>300){
				meshFloor[i].gameObject.SetActive(false);
				lowMeshFloor[i].gameObject.SetActive(true);
			}
			else{
				meshFloor[i].gameObject.SetActive(true);
				lowMeshFloor[i].gameObject.SetActive(false);
			}
		}
	}
	void CheckScene(){
		if(litterInCenter!=null){
			if(Vector3.Distance(player.transform.position,litterInCenter.transform.position)>300){
				litterInCenter.SetActive(false);
			}
			else{
				litterInCenter.SetActive(true);
			}
		}
		// The loop bounds are the fixed counts 15 and 7, not the array lengths. Null entries are
		// skipped, so empty slots are allowed.
		for(indexRock=0;indexRock<15;indexRock++){
			if(rock[indexRock]!=null){
				if(Vector3.Distance(rock[indexRock].transform.position,player.transform.position)>300){
					rock[indexRock].SetActive(false);
				}
				else{
					rock[indexRock].SetActive(true);
				}
			}
		}
		for(indexWarnPlane=0;indexWarnPlane<7;indexWarnPlane++){
			if(warnPlane[indexWarnPlane]!=null){
				if(Vector3.Distance(warnPlane[indexWarnPlane].transform.position,player.transform.position)>300){
						warnPlane[indexWarnPlane].SetActive(false);
					}
					else{
						warnPlane[indexWarnPlane].SetActive(true);
					}
			}
		}
	}
}
