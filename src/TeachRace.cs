/*
 * Training-mode helper that mirrors a finger and label to match the tutorial step, and one second
 * after start moves one of two cars to a set spot. Awake turns the component off outside test mode
 * and puts the marker at the origin. Start then moves the marker to org and finds the player's car
 * by number.
 */
using UnityEngine;
using System.Collections;

public class TeachRace : MonoBehaviour {
	GameObject car;
	public Transform finger;
	public Transform label;
	public Transform empty;
	public Transform org;
	bool ifLeft;
	public Transform car2;
	public Transform car3;
	public Transform carPosition;

	void Awake()
	{
		if(!Global.IFTEST)
		{
			// A disabled component never gets Start or Update, so the car lookup and the coroutine
			// only happen in test mode.
			GetComponent<TeachRace>().enabled=false;
		}
		empty.position=Vector3.zero;
	}

	// Use this for initialization
	void Start () {
		empty.position=org.position;
		// A CARNUMBER outside 0 to 5 leaves car null.
		switch(Global.CARNUMBER)
		{
		case 0:
			car=GameObject.Find("AllCar/Car0");
			break;
		case 1:
			car=GameObject.Find("AllCar/Car1");
			break;
		case 2:
			car=GameObject.Find("AllCar/Car2");
			break;
		case 3:
			car=GameObject.Find("AllCar/Car3");
			break;
		case 4:
			car=GameObject.Find("AllCar/Car4");
			break;
		case 5:
			car=GameObject.Find("AllCar/Car5");
			break;
		}
		StartCoroutine(SetCarPosition());

	}
	
	// Update is called once per frame
	void Update () {
		// IfLeft reads ifLeft before SetDirection updates it, so the mirroring follows the state
		// one frame late.
		IfLeft();
		SetDirection();
	}

	void SetDirection()
	{
		// States 0 to 4 set ifLeft true and 5 to 10 set it false; any other state keeps the
		// previous value.
		switch(Global.TESTSTATE)
		{
		case 0:
			ifLeft=true;
			break;
		case 1:
			ifLeft=true;
			break;
		case 2:
			ifLeft=true;
			break;
		case 3:
			ifLeft=true;
			break;
		case 4:
			ifLeft=true;
			break;
		case 5:
			ifLeft=false;
			break;
		case 6:
			ifLeft=false;
			break;
		case 7:
			ifLeft=false;
			break;
		case 8:
			ifLeft=false;
			break;
		case 9:
			ifLeft=false;
			break;
		case 10:
			ifLeft=false;
			break;
		}
	}

	void IfLeft()
	{
		if(!ifLeft)
		{
			finger.localScale=Vector3.one;
			label.localScale=Vector3.one;
		}
		else
		{
			// A negative X scale mirrors the finger and label horizontally.
			finger.localScale=new Vector3(-1,1,1);
			label.localScale=new Vector3(-1,1,1);
		}
	}
	IEnumerator SetCarPosition()
	{
		yield return new WaitForSeconds(1f);
		// A player tag other than Car2 moves car2 to the spot; a Car2 tag moves car3 instead.
		if(Global.TAG!="Car2")
		{
			car2.position=carPosition.position;
			Debug.Log("把car2 移过去");
		}
		else
		{
			car3.position=carPosition.position;
			Debug.Log("把car3 移过去");
		}

	}
}
