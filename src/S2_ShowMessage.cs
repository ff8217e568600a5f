/*
 * Fills an NGUI info panel of five labels with the name and stats of the item picked by
 * Global.RIGHTCORNERNUMBER, in English or Chinese according to Global.IFENGLISH. EnglishOrChinese
 * maps the item number to a display name and a group of Global stat fields, writes Global.PRICE,
 * and hands off to LabelCar for numbers 0–5 or LabelGun for 11–15, 21–25, 31–35 and 41–45. Those
 * helpers read IFENGLISH again to pick captions and font style. The refresh runs on Start, on
 * every Update and on a click of the language button, so the panel follows changes to either
 * global within a frame.
 */
using UnityEngine;

public class S2_ShowMessage : MonoBehaviour {
	/// <summary>
	/// label1 to label3 hold one stat line each for both kinds of item; label4 holds a fourth line
	/// for weapons and is emptied for cars.
	/// </summary>
	public UILabel label1;
	public UILabel label2;
	public UILabel label3;
	public UILabel label4;
	public UILabel labelName;
	/// <summary>
	/// Object whose NGUI click triggers an immediate relabel through LanguageChange.
	/// </summary>
	public GameObject languageChange;

	void Start() {
		// Plain assignment replaces any onClick handler already set on this object rather than
		// adding to it.
		UIEventListener.Get(languageChange).onClick = LanguageChange;
		// Resets the global time scale so the scene runs at normal speed whatever value the
		// previous scene left.
		Time.timeScale = 1.0f;
		EnglishOrChinese();
	}

	/// <summary>
	/// Polling each frame means changes to RIGHTCORNERNUMBER or IFENGLISH made elsewhere show up
	/// without any notification; the cost is a full label rewrite per frame.
	/// </summary>
	void Update() {
		EnglishOrChinese();
	}

	/// <summary>
	/// The clicked object is ignored; the handler only forces the same refresh that Update already
	/// performs.
	/// </summary>
	void LanguageChange(GameObject g) {
		EnglishOrChinese();
	}

	/// <summary>
	/// A number that matches no case, such as 6 or 10, falls through both switches, so the labels
	/// and Global.PRICE keep whatever the last matched number set.
	/// </summary>
	public void EnglishOrChinese() {
		if (Global.IFENGLISH) {
			// Case numbers come in groups: 0–5 are cars, then four weapon groups of five, each
			// numbered tens digit 1 to 4 plus a units digit 1 to 5.
			switch (Global.RIGHTCORNERNUMBER) {
			case 0:
				{
					// Cars set Global.PRICE to 0; it is a separate global from the price figure
					// LabelGun shows.
					Global.PRICE = 0;
					LabelCar("IRON FORTRESS", Global.HCAR0, Global.SCAR0, "STRONG");                       //设置字段
					break;
				}
			case 1:
				{
					Global.PRICE = 0;
					LabelCar("ANGRY SPARROW", Global.HCAR1, Global.SCAR1, "QUICK");
					break;
				}
			case 2:
				{
					Global.PRICE = 0;
					LabelCar("CORPSE RIPER", Global.HCAR2, Global.SCAR2, "PRATICAL");
					break;
				}
			case 3:
				{
					Global.PRICE = 0;
					LabelCar("DEATHTAXI", Global.HCAR3, Global.SCAR3, "PRATICAL");
					break;
				}
			case 4:
				{
					Global.PRICE = 0;
					LabelCar("ALIEN MACHINE", Global.HCAR4, Global.SCAR4, "SCI - FY");
					break;
				}
			case 5:
				{
					Global.PRICE = 0;
					LabelCar("PREDATOR", Global.HCAR5, Global.SCAR5, "MT");
					break;
				}
			// Groups 11–15 and 21–25 set Global.PRICE to 1.
			case 11:
				{
					Global.PRICE = 1;
					// Each weapon passes four Global fields in the same order: damage, fire rate,
					// capacity, price, matching LabelGun's parameters.
					LabelGun("JAGUAR CLAW", Global.DJIQIANG1, Global.FJIQIANG1, Global.CJIQIANG1, Global.PJIQIANG1);
					break;
				}
			case 12:
				{
					Global.PRICE = 1;
					LabelGun("ROCK RIPPER", Global.DJIQIANG2, Global.FJIQIANG2, Global.CJIQIANG2, Global.PJIQIANG2);
					break;
				}
			case 13:
				{
					Global.PRICE = 1;
					LabelGun("EARTH TEARER", Global.DJIQIANG3, Global.FJIQIANG3, Global.CJIQIANG3, Global.PJIQIANG3);
					break;
				}
			case 14:
				{
					Global.PRICE = 1;
					LabelGun("THUNDER MAKER", Global.DJIQIANG4, Global.FJIQIANG4, Global.CJIQIANG4, Global.PJIQIANG4);
					break;
				}
			case 15:
				{
					Global.PRICE = 1;
					LabelGun("HONEYCOMBER", Global.DJIQIANG5, Global.FJIQIANG5, Global.CJIQIANG5, Global.PJIQIANG5);
					break;
				}
			case 21:
				{
					Global.PRICE = 1;
					LabelGun("COMBUSTION - 6", Global.DZHUANLUN1, Global.FZHUANLUN1, Global.CZHUANLUN1, Global.PZHUANLUN1);
					break;
				}
			case 22:
				{
					Global.PRICE = 1;
					LabelGun("BOXER - 001", Global.DZHUANLUN2, Global.FZHUANLUN2, Global.CZHUANLUN2, Global.PZHUANLUN2);
					break;
				}
			case 23:
				{
					Global.PRICE = 1;
					LabelGun("HYDRA SCREAM", Global.DZHUANLUN3, Global.FZHUANLUN3, Global.CZHUANLUN3, Global.PZHUANLUN3);
					break;
				}
			case 24:
				{
					Global.PRICE = 1;
					LabelGun("LIFE REAPPER", Global.DZHUANLUN4, Global.FZHUANLUN4, Global.CZHUANLUN4, Global.PZHUANLUN4);
					break;
				}
			case 25:
				{
					Global.PRICE = 1;
					LabelGun("DEMON - WAKER", Global.DZHUANLUN5, Global.FZHUANLUN5, Global.CZHUANLUN5, Global.PZHUANLUN5);
					break;
				}
			case 31:
				{
					// Group 31–35 sets Global.PRICE to 50. For example, number 31 in English sets
					// PRICE to 50 and shows UPGRATED RPG with DROCKET1, FROCKET1, CROCKET1 and
					// PROCKET1.
					Global.PRICE = 50;
					LabelGun("UPGRATED RPG", Global.DROCKET1, Global.FROCKET1, Global.CROCKET1, Global.PROCKET1);
					break;
				}
			case 32:
				{
					Global.PRICE = 50;
					LabelGun("RHINO - HORN", Global.DROCKET2, Global.FROCKET2, Global.CROCKET2, Global.PROCKET2);
					break;
				}
			case 33:
				{
					Global.PRICE = 50;
					LabelGun("UNDER - TAKER", Global.DROCKET3, Global.FROCKET3, Global.CROCKET3, Global.PROCKET3);
					break;
				}
			case 34:
				{
					Global.PRICE = 50;
					LabelGun("SKY - TEARER", Global.DROCKET4, Global.FROCKET4, Global.CROCKET4, Global.PROCKET4);
					break;
				}
			case 35:
				{
					Global.PRICE = 50;
					LabelGun("TOMB - DIGGER", Global.DROCKET5, Global.FROCKET5, Global.CROCKET5, Global.PROCKET5);
					break;
				}
			case 41:
				{
					// Group 41–45 sets Global.PRICE to 100.
					Global.PRICE = 100;
					LabelGun("Air Strike", Global.DYOUTONG1, Global.FYOUTONG1, Global.CYOUTONG1, Global.PYOUTONG1);
					break;
				}
			case 42:
				{
					Global.PRICE = 100;
					LabelGun("GHOST SHIELD", Global.DYOUTONG2, Global.FYOUTONG2, Global.CYOUTONG2, Global.PYOUTONG2);
					break;
				}
			case 43:
				{
					Global.PRICE = 100;
					LabelGun("NAUGHTY RATS", Global.DYOUTONG3, Global.FYOUTONG3, Global.CYOUTONG3, Global.PYOUTONG3);
					break;
				}
			case 44:
				{
					Global.PRICE = 100;
					LabelGun("GRENADE SPILLER", Global.DYOUTONG4, Global.FYOUTONG4, Global.CYOUTONG4, Global.PYOUTONG4);
					break;
				}
			case 45:
				{
					Global.PRICE = 100;
					LabelGun("ROCK - DANCER", Global.DYOUTONG5, Global.FYOUTONG5, Global.CYOUTONG5, Global.PYOUTONG5);
					break;
				}
			}
		}
		else {                                                                                 //中文设置
			// Uses the same case numbers, stat fields and Global.PRICE values as the English
			// branch; only the display names and feature texts differ.
			switch (Global.RIGHTCORNERNUMBER) {
			case 0:
				{
					Global.PRICE = 0; LabelCar("钢铁堡垒", Global.HCAR0, Global.SCAR0, "重型装甲");
					break;
				}
			case 1:
				{
					Global.PRICE = 0; LabelCar("愤怒麻雀", Global.HCAR1, Global.SCAR1, "轻快灵敏");
					break;
				}
			case 2:
				{
					Global.PRICE = 0; LabelCar("尸体收割机", Global.HCAR2, Global.SCAR2, "性能均衡"); 
					break;
				}
			case 3:
				{
					Global.PRICE = 0; LabelCar("死亡出租车", Global.HCAR3, Global.SCAR3, "机动实用");
					break;
				}
			case 4:
				{
					Global.PRICE = 0; LabelCar("外星机器", Global.HCAR4, Global.SCAR4, "神速战车"); 
					break;
				}
			case 5:
				{
					Global.PRICE = 0; LabelCar("掠食者", Global.HCAR5, Global.SCAR5, "金刚不坏"); 
					break;
				}
			case 11:
				{
					Global.PRICE = 1; LabelGun("美洲虎之爪", Global.DJIQIANG1, Global.FJIQIANG1, Global.CJIQIANG1, Global.PJIQIANG1);
					break;
				}
			case 12:
				{
					Global.PRICE = 1; LabelGun("巨石撕裂者", Global.DJIQIANG2, Global.FJIQIANG2, Global.CJIQIANG2, Global.PJIQIANG2);
					break;
				}
			case 13:
				{
					Global.PRICE = 1; LabelGun("大地撕裂者", Global.DJIQIANG3, Global.FJIQIANG3, Global.CJIQIANG3, Global.PJIQIANG3);
					break;
				}
			case 14:
				{
					Global.PRICE = 1; LabelGun("闪电重机枪", Global.DJIQIANG4, Global.FJIQIANG4, Global.CJIQIANG4, Global.PJIQIANG4);
					break;
				}
			case 15:
				{
					Global.PRICE = 1; LabelGun("蜂窝重机枪", Global.DJIQIANG5, Global.FJIQIANG5, Global.CJIQIANG5, Global.PJIQIANG5);
					break;
				}
			case 21:
				{
					Global.PRICE = 1; LabelGun("烈火转轮机枪", Global.DZHUANLUN1, Global.FZHUANLUN1, Global.CZHUANLUN1, Global.PZHUANLUN1);
					break;
				}
			case 22:
				{
					Global.PRICE = 1; LabelGun("拳击手001", Global.DZHUANLUN2, Global.FZHUANLUN2, Global.CZHUANLUN2, Global.PZHUANLUN2);
					break;
				}
			case 23:
				{
					Global.PRICE = 1; LabelGun("骇怪咆哮", Global.DZHUANLUN3, Global.FZHUANLUN3, Global.CZHUANLUN3, Global.PZHUANLUN3);
					break;
				}
			case 24:
				{
					Global.PRICE = 1; LabelGun("生命收割机", Global.DZHUANLUN4, Global.FZHUANLUN4, Global.CZHUANLUN4, Global.PZHUANLUN4);
					break;
				}
			case 25:
				{
					Global.PRICE = 1; LabelGun("恶魔唤醒者", Global.DZHUANLUN5, Global.FZHUANLUN5, Global.CZHUANLUN5, Global.PZHUANLUN5);
					break;
				}
			case 31:
				{
					Global.PRICE = 50; LabelGun("火箭炮", Global.DROCKET1, Global.FROCKET1, Global.CROCKET1, Global.PROCKET1);
					break;
				}
			case 32:
				{
					Global.PRICE = 50; LabelGun("犀牛号角", Global.DROCKET2, Global.FROCKET2, Global.CROCKET2, Global.PROCKET2);
					break;
				}
			case 33:
				{
					Global.PRICE = 50; LabelGun("送葬者", Global.DROCKET3, Global.FROCKET3, Global.CROCKET3, Global.PROCKET3);
					break;
				}
			case 34:
				{
					Global.PRICE = 50; LabelGun("天空撕裂者", Global.DROCKET4, Global.FROCKET4, Global.CROCKET4, Global.PROCKET4);
					break;
				}
			case 35:
				{
					Global.PRICE = 50; LabelGun("坟墓挖掘者", Global.DROCKET5, Global.FROCKET5, Global.CROCKET5, Global.PROCKET5);
					break;
				}
			case 41:
				{
					Global.PRICE = 100; LabelGun("空中支援", Global.DYOUTONG1, Global.FYOUTONG1, Global.CYOUTONG1, Global.PYOUTONG1);
					break;
				}
			case 42:
				{
					Global.PRICE = 100; LabelGun("穿甲狙击枪", Global.DYOUTONG2, Global.FYOUTONG2, Global.CYOUTONG2, Global.PYOUTONG2);
					break;
				}
			case 43:
				{
					Global.PRICE = 100; LabelGun("硕鼠路钉", Global.DYOUTONG3, Global.FYOUTONG3, Global.CYOUTONG3, Global.PYOUTONG3);
					break;
				}
			case 44:
				{
					Global.PRICE = 100; LabelGun("手雷弹射器", Global.DYOUTONG4, Global.FYOUTONG4, Global.CYOUTONG4, Global.PYOUTONG4);
					break;
				}
			case 45:
				{
					Global.PRICE = 100; LabelGun("高压电击枪", Global.DYOUTONG5, Global.FYOUTONG5, Global.CYOUTONG5, Global.PYOUTONG5);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Builds each line as an NGUI colour tag, caption, value and closing [-] tag. Speed gets a "
	/// M/H" suffix, so speed 120 shows as "SPEED    : 120 M/H".
	/// </summary>
	void LabelCar(string nam, int health, int speed, string feature) {
		if (Global.IFENGLISH) {
			labelName.text = "[e3ecff]" + nam + "[-]";
			// Cars have three stats, so label4 is blanked to hide any weapon price left from an
			// earlier selection.
			label4.text = string.Empty;
			label1.text = "[aabcfe]HEALTH  : " + health + "[-]";
			label2.text = "[829bfe]SPEED    : " + speed + " M/H[-]";
			label3.text = "[5b7afd]FEATURE : " + feature + "[-]";
			// English text is shown bold on all five labels, including the empty label4.
			labelName.fontStyle = FontStyle.Bold;
			label1.fontStyle = FontStyle.Bold;
			label2.fontStyle = FontStyle.Bold;
			label3.fontStyle = FontStyle.Bold;
			label4.fontStyle = FontStyle.Bold;
		}
		else {
			labelName.text = "[e3ecff]" + nam + "[-]";
			label4.text = string.Empty;
			label1.text = "[aabcfe]生命 : " + health + "[-]";
			label2.text = "[829bfe]速度 : " + speed + " M/H[-]";
			label3.text = "[5b7afd]特点 : " + feature + "[-]";
			// Chinese text resets every label to normal weight, undoing the bold an English pass
			// may have set.
			labelName.fontStyle = FontStyle.Normal;
			label1.fontStyle = FontStyle.Normal;
			label2.fontStyle = FontStyle.Normal;
			label3.fontStyle = FontStyle.Normal;
			label4.fontStyle = FontStyle.Normal;
		}
	}
	/// <summary>
	/// The price argument comes from a weapon's P field and is shown as text; it is separate from
	/// Global.PRICE, which EnglishOrChinese writes before calling this.
	/// </summary>
	void LabelGun(string nam, int damage, int firerate, int capacity, int price) {
		if (Global.IFENGLISH) {
			labelName.text = "[ff6c01]" + nam + "[-]";
			label1.text = "[ff8606]DAMEGE  : " + damage + "[-]";
			// Fire rate gets a " /S" suffix; price below gets " $".
			label2.text = "[ffb10d]FIRERATE  : " + firerate + " /S[-]";
			label3.text = "[ffd513]CAPACITY : " + capacity + "[-]";
			label4.text = "[fff719]PRICE       : " + price + " $[-]";
			labelName.fontStyle = FontStyle.Bold;
			label1.fontStyle = FontStyle.Bold;
			label2.fontStyle = FontStyle.Bold;
			label3.fontStyle = FontStyle.Bold;
			label4.fontStyle = FontStyle.Bold;

		}
		else {
			labelName.text = "[ff6c01]" + nam + "[-]";
			label1.text = "[ff8606]伤害 : " + damage + "[-]";
			label2.text = "[ffb10d]射速 : " + firerate + " /S[-]";
			label3.text = "[ffd513]弹量 : " + capacity + "[-]";
			label4.text = "[fff719]价格 : " + price + " $[-]";
			labelName.fontStyle = FontStyle.Normal;
			label1.fontStyle = FontStyle.Normal;
			label2.fontStyle = FontStyle.Normal;
			label3.fontStyle = FontStyle.Normal;
			label4.fontStyle = FontStyle.Normal;
		}
	}
}
