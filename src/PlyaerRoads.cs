/*
 * Every 0.3 seconds, keeps track of which road waypoint this object is heading toward. The index
 * advances when the object is within 30 units of the current waypoint. When it is farther than 250
 * units, the index jumps to the nearest waypoint, and it wraps to 0 after 40.
 */
using UnityEngine;

public class PlyaerRoads : MonoBehaviour {
	public GameObject[] roads=new GameObject[100];
	float minDis=1000;
	int minNum;
	public int num;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("NumChange", 0, 0.3f);
	}
	
	// Update is called once per frame
	void Update () {
	}
	void NumChange(){
		if (Vector3.Distance (roads [num].transform.position, transform.position) < 30f) {
			num++;
		}else if(Vector3.Distance(roads [num].transform.position,transform.position)>250f){
				// Waypoints 1000 or more units away are never picked. If none is closer, minNum
				// keeps its previous value. Every roads element must be assigned.
				minDis = 1000;
				for (int a=0; a<roads.Length; a++) {
					if (Vector3.Distance (roads [a].transform.position, transform.position) < minDis) {
						minDis = Vector3.Distance (roads [a].transform.position, transform.position);
						minNum = a;
				}
			}
			num=minNum;
		}
		if (num > 40) {
			num=0;
		}
	}
}
