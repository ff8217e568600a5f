/*
 * Runs a heads-up display for the chosen car. Start picks the player object from the car index in
 * Global, shows that car's maximum blood after a slash, and saves each car class's Blood value as
 * the full-health reference. It also records where four choice sprites start and an end point
 * 423.66 units to their left. Each frame, Update fills the gas bar, shows score and money from
 * either the live or the test counters, and sets the health bar and label from the selected car's
 * current blood.
 */
using UnityEngine;

public class EmemyMesShow : MonoBehaviour {
	public UISprite bloodRed;
	public UISprite bloodGreen;
	public UILabel _tag;
	public UILabel _blood;
	public GameObject player;
	public GameObject enemy;
	public UISprite gas;
	public static bool ifCamera=false;
	public UISprite playerBlood;

	private float timdrag2=0f;
	private bool ifdrag2=false;
	private int dragstate2;

	private float timdrag1=0f;
	private bool ifdrag1=false;
	private int dragstate1;

	private float timdrag3=0f;
	private bool ifdrag3=false;
	private int dragstate3;

	private float timdrag4=0f;
	private bool ifdrag4=false;
	private int dragstate4;

	public UISprite zhuanlunChoice;
	public UISprite zhuanlunChoice1;
	public UISprite zhuanlunChoice2;
	public UISprite zhuanlunChoice3;
	public UISprite zhuanlunChoice4;
	public UISprite zhuanlunChoice5;
	public UISprite jiqiangChoice;
	public UISprite jiqiangChoice1;
	public UISprite jiqiangChoice2;
	public UISprite jiqiangChoice3;
	public UISprite jiqiangChoice4;
	public UISprite jiqiangChoice5;
	public UISprite rocketChoice;
	public UISprite rocketChoice1;
	public UISprite rocketChoice2;
	public UISprite rocketChoice3;
	public UISprite rocketChoice4;
	public UISprite rocketChoice5;
	public UISprite youtongChoice;
	public UISprite youtongChoice1;
	public UISprite youtongChoice2;
	public UISprite youtongChoice3;
	public UISprite youtongChoice4;
	public UISprite youtongChoice5;
	public UISprite bjq1;
	public UISprite bjq2;
	public UISprite bjq3;
	public UISprite bjq4;
	public UISprite bjq5;
	public UISprite bzl1;
	public UISprite bzl2;
	public UISprite bzl3;
	public UISprite bzl4;
	public UISprite bzl5;
	public UISprite br1;
	public UISprite br2;
	public UISprite br3;
	public UISprite br4;
	public UISprite br5;
	public UISprite byt1;
	public UISprite byt2;
	public UISprite byt3;
	public UISprite byt4;
	public UISprite byt5;

	private Vector2 _position2;
	private Vector2 _endPosition2;

	private Vector2 _position1;
	private Vector2 _endPosition1;

	private Vector2 _position3;
	private Vector2 _endPosition3;

	private Vector2 _position4;
	private Vector2 _endPosition4;

	private int carnumber;

	public GameObject car0;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;

	private int Bd0;
	private int Bd1;
	private int Bd2;
	private int Bd3;
	private int Bd4;
	private int Bd5;

	public UILabel mark;
	public UILabel money;
	public UILabel myblood;
	public UILabel myBlood;

	public UISprite gjq2;
	public UISprite gjq3;
	public UISprite gjq4;
	public UISprite gjq5;
	public UISprite gzl2;
	public UISprite gzl3;
	public UISprite gzl4;
	public UISprite gzl5;
	public UISprite gr2;
	public UISprite gr3;
	public UISprite gr4;
	public UISprite gr5;
	public UISprite gyt2;
	public UISprite gyt3;
	public UISprite gyt4;
	public UISprite gyt5;
	private float jq5;
	private float zl5;
	private float r5;
	private float yt5;

	// Use this for initialization
	void Start () {
		// The index is read once and cached, so changing Global.CARNUMBER after Start does not
		// change which car Update reads. An index outside 0 to 5 falls to default: player keeps
		// whatever it was given before Start, myBlood is left as it was, and Update never
		// refreshes the health bar or label.
		carnumber = Global.CARNUMBER;
		switch (carnumber) {
		case 0:
			player = car0;
			myBlood.text=" / "+Car0.Blood;
			break;
		case 1:
			player = car1;
			myBlood.text=" / "+Car1.Blood;

			break;
		case 2:
			player = car2;
			myBlood.text=" / "+Car2.Blood;

			break;
		case 3:
			player = car3;
			myBlood.text=" / "+Car3.Blood;

			break;
		case 4:
			player = car4;
			myBlood.text=" / "+Car4.Blood;

			break;
		case 5:
			player = car5;
			myBlood.text=" / "+Car5.Blood;

			break;
		default:
			break;
		}

		// Each end point is the start shifted left by 423.66 at the same y. Assigning the Vector3
		// localPosition to a Vector2 drops z.
		_position2 = zhuanlunChoice.transform.localPosition;
		_endPosition2 = new Vector2(_position2.x - 423.66f, _position2.y);

		_position1 = jiqiangChoice.transform.localPosition;
		_endPosition1 = new Vector2(_position1.x - 423.66f, _position1.y);

		_position3 = rocketChoice.transform.localPosition;
		_endPosition3 = new Vector2(_position3.x - 423.66f, _position3.y);

		_position4 = youtongChoice.transform.localPosition;
		_endPosition4 = new Vector2(_position4.x - 423.66f, _position4.y);

		// These snapshots of the capitalised Blood value act as the maximum health for the fill
		// ratio in Update. They are taken once, so later changes to Blood do not rescale the bar.
		Bd0 = Car0.Blood;
		Bd1 = Car1.Blood;
		Bd2 = Car2.Blood;
		Bd3 = Car3.Blood;
		Bd4 = Car4.Blood;
		Bd5 = Car5.Blood;
	}
	
	// Update is called once per frame
	void Update () {

		// 20 gas is a full bar. For example, 10 gas gives a fill of 0.5.
		gas.fillAmount=Global.GAS/20f;
		// IFTEST switches both labels to the test score and test money together.
		if(!Global.IFTEST){
			mark.text=Global.MARK.ToString();
			money.text=Global.MONEY.ToString();
		}else{
			mark.text=Global.TESTMARK.ToString();
			money.text=Global.TESTMONEY.ToString();
		}

		switch (carnumber) {
		case 0:
			// The cast makes the division floating-point rather than integer. For example, 30 of
			// 120 gives 0.25, where integer division would give 0. If the snapshot was 0, the
			// result is infinity or NaN rather than an exception.
			playerBlood.fillAmount=(float)Car0.blood/Bd0;
			myblood.text=""+Car0.blood;
			break;
		case 1:
			playerBlood.fillAmount=(float)Car1.blood/Bd1;
			myblood.text=""+Car1.blood;
			break;
		case 2:
			playerBlood.fillAmount=(float)Car2.blood/Bd2;
			myblood.text=""+Car2.blood;
			break;
		case 3:
			playerBlood.fillAmount=(float)Car3.blood/Bd3;
			myblood.text=""+Car3.blood;
			break;
		case 4:
			playerBlood.fillAmount=(float)Car4.blood/Bd4;
			myblood.text=""+Car4.blood;
			break;
		case 5:
			playerBlood.fillAmount=(float)Car5.blood/Bd5;
			myblood.text=""+Car5.blood;
			break;
		default:
			break;
		}
	}
}
