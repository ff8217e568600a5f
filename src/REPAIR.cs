/*
 * Steers the player's car onto a repair or gas point and refills health or gas. The target comes
 * from the static triggerTag, and a tagged AndroidPlayer.daodanTarget overrides it. Within 100
 * units, the car's own speed is zeroed and a NavMeshAgent drives it to the point. Within 5 units,
 * GasUp or BloodUp is scheduled again and again, one unit per call, until the stat is full or the
 * player releases the left mouse button.
 */
using UnityEngine;

public class REPAIR : MonoBehaviour {
	
	public GameObject[] AniRepair = new GameObject[6];
	public GameObject[] AniGas = new GameObject[6];
	public static string triggerTag = string.Empty;
	public Transform repairPoint1;
	public Transform repairPoint2;
	public Transform gasPoint;
	bool gasOK=false;
	Transform myTarget;
	GameObject aniRepair;
	GameObject aniGas;
	/// <summary>
	/// Global.TAG must be one of Car0–Car5 before this runs, because Update uses both animation
	/// objects on every frame.
	/// </summary>
	void Start(){
		if (Global.TAG == "Car0") {
				aniRepair = AniRepair [0];
				aniGas = AniGas [0];
		} else if (Global.TAG == "Car1") {
				aniRepair = AniRepair [1];
				aniGas = AniGas [1];
		} else if (Global.TAG == "Car2") {
				aniRepair = AniRepair [2];
				aniGas = AniGas [2];
		} else if (Global.TAG == "Car3") {
				aniRepair = AniRepair [3];
				aniGas = AniGas [3];
		} else if (Global.TAG == "Car4") {
				aniRepair = AniRepair [4];
				aniGas = AniGas [4];
		} else if (Global.TAG == "Car5") {
				aniRepair = AniRepair [5];
				aniGas = AniGas [5];
		}
	}
	void Update () {
		Debug.Log ("O O O  O" + myTarget);
		if (triggerTag == "Repair1") {
			myTarget=repairPoint1;
		} else if (triggerTag == "Repair2") {
			myTarget=repairPoint2;
		} else if (triggerTag == "Gas") {
			myTarget=gasPoint;
		}

		// This runs after the triggerTag check, so a tagged daodanTarget wins over triggerTag.
		if(AndroidPlayer.daodanTarget!=null){
			if (AndroidPlayer.daodanTarget.tag == "Gas") {
				myTarget=gasPoint;
			} else if (AndroidPlayer.daodanTarget.tag == "Repair1") {
				myTarget=repairPoint1;
			} else if (AndroidPlayer.daodanTarget.tag =="Repair2") {
				myTarget=repairPoint2;
			}
		}

		if(myTarget!=null){
			if(Vector3.Distance(myTarget.position,transform.position)<100f){
				// Setting carSpeedMax to 0 holds the player's own driving, and it is also the
				// signal that keeps the service animations visible.
				AndroidPlayer.carSpeedMax=0;
				AndroidPlayer.carSpeed=0;
				GetComponent<NavMeshAgent>().speed=20f;
				GetComponent<NavMeshAgent>().enabled=true;
				GetComponent<NavMeshAgent>().stoppingDistance=2f;
				if (myTarget.tag == "Gas") {
					GetComponent<NavMeshAgent>().SetDestination(gasPoint.position);
				} else if (myTarget.tag == "Repair1") {
					GetComponent<NavMeshAgent>().SetDestination(repairPoint1.position);
				} else if (myTarget.tag == "Repair2") {
					GetComponent<NavMeshAgent>().SetDestination(repairPoint2.position);
				}
				// Releasing the button at the point restores a top speed of 35 and clears the
				// target. This cancels the service before it completes.
				if(Input.GetKeyUp(KeyCode.Mouse0)&&Vector3.Distance(myTarget.transform.position,transform.position)<=5){
					triggerTag=string.Empty;
					AndroidPlayer.carSpeedMax=35;
					triggerTag=null;
					myTarget=null;
					GetComponent<NavMeshAgent>().speed=0f;
				}
				// The null check is needed because the release step above may have just cleared
				// myTarget.
				if(myTarget!=null&&Vector3.Distance(myTarget.transform.position,transform.position)<=5){
					// The IsInvoking checks allow one pending call at a time. Gas therefore rises
					// about one unit per second, while health rises about one unit per frame.
					if(!IsInvoking("GasUp")&&myTarget.tag=="Gas"){
						Invoke("GasUp",1f);
						aniGas.SetActive(true);
						triggerTag=null;
						GetComponent<NavMeshAgent>().speed=0f;
					}else if(!IsInvoking ("BloodUp")){
						if(myTarget.tag=="Repair1"||myTarget.tag=="Repair2"){
							Invoke ("BloodUp", 0.01f);
							aniRepair.SetActive(true);
						}
					}
					triggerTag=null;
					GetComponent<NavMeshAgent>().speed=0f;
				}
			}
		}else{
			triggerTag=null;
			if(aniGas.activeSelf){
				aniGas.SetActive(false);
			}
			if(aniRepair.activeSelf){
				aniRepair.SetActive(false);
			}
		}
		// Any nonzero top speed means servicing is over, so both animations are hidden.
		if (AndroidPlayer.carSpeedMax != 0) {
			aniGas.SetActive(false);
			aniRepair.SetActive (false);
		}
	}
	void GasUp(){
		// Gas caps at 20. On the call after that, the target is cleared and the agent is stopped.
		if (Global.GAS < 20) {
			Global.GAS++;
		}else{
			triggerTag=string.Empty;
			myTarget=null;
			GetComponent<NavMeshAgent>().speed=0f;
		}
	}
	/// <summary>
	/// Each call adds one point to the current car's blood until it reaches that car's Blood
	/// maximum. Reaching the maximum, or having no matching tag, ends servicing.
	/// </summary>
	void BloodUp(){
		if (Global.TAG == "Car0" && Car0.blood < Car0.Blood) {
			Car0.blood++;
		} else if (Global.TAG == "Car1" && Car1.blood < Car1.Blood) {
			Car1.blood++;
		} else if (Global.TAG == "Car2" && Car2.blood < Car2.Blood) {
			Car2.blood++;
		} else if (Global.TAG == "Car3" && Car3.blood < Car3.Blood) {
			Car3.blood++;
		} else if (Global.TAG == "Car4" && Car4.blood < Car4.Blood) {
			Car4.blood++;
		} else if (Global.TAG == "Car5" && Car5.blood < Car5.Blood) {
			Car5.blood++;
		}else{
			myTarget=null;
			triggerTag=string.Empty;
			GetComponent<NavMeshAgent>().speed=0f;
		}
	}
}
