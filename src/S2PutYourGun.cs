/*
 * Drives a weapon-selection panel: clicking one of twenty buttons picks a slot in one of four
 * weapon families and records the choice in the static Global state that other code reads. Start
 * wires each button's click callback through UIEventListener, hides every model variant of three
 * families, then resets the four per-family selection numbers to 1. For a free or already unlocked
 * slot, a handler writes the family state and hides the five variants for the current CARNUMBER
 * before showing the chosen one. For a locked slot it opens the toUnlock prompt; YesUnlock then
 * reads the RIGHTCORNERNUMBER left by that handler to decide which item to buy. Update re-applies
 * lock sprites and button captions every frame.
 */
using UnityEngine;

/// <summary>
/// Inspector references fall into families of five: B-prefixed fields are the clickable buttons,
/// and G-prefixed fields named family, car index, underscore, slot are the models shown on the car.
/// These model fields are grouped by family and car index.
/// </summary>
public class S2PutYourGun : MonoBehaviour {
	/// <summary>
	/// Buttons for the five slots of the jiqiang family, bound in Start to BJiqiang1 through
	/// BJiqiang5.
	/// </summary>
	public GameObject Bjiqiang1;
	public GameObject Bjiqiang2;
	public GameObject Bjiqiang3;
	public GameObject Bjiqiang4;
	public GameObject Bjiqiang5;
	
	/// <summary>
	/// Models for car index 0; the digit after the family name matches Global.CARNUMBER (0 to 5)
	/// and the digit after the underscore matches the slot (1 to 5).
	/// </summary>
	public  GameObject Gjiqiang0_1;
	public  GameObject Gjiqiang0_2;
	public  GameObject Gjiqiang0_3;
	public  GameObject Gjiqiang0_4;
	public  GameObject Gjiqiang0_5;
	
	public  GameObject Gjiqiang1_1;
	public  GameObject Gjiqiang1_2;
	public  GameObject Gjiqiang1_3;
	public  GameObject Gjiqiang1_4;
	public  GameObject Gjiqiang1_5;
	
	public  GameObject Gjiqiang2_1;
	public  GameObject Gjiqiang2_2;
	public  GameObject Gjiqiang2_3;
	public  GameObject Gjiqiang2_4;
	public  GameObject Gjiqiang2_5;
	
	public  GameObject Gjiqiang3_1;
	public  GameObject Gjiqiang3_2;
	public  GameObject Gjiqiang3_3;
	public  GameObject Gjiqiang3_4;
	public  GameObject Gjiqiang3_5;
	
	public  GameObject Gjiqiang4_1;
	public  GameObject Gjiqiang4_2;
	public  GameObject Gjiqiang4_3;
	public  GameObject Gjiqiang4_4;
	public  GameObject Gjiqiang4_5;
	
	public  GameObject Gjiqiang5_1;
	public  GameObject Gjiqiang5_2;
	public  GameObject Gjiqiang5_3;
	public  GameObject Gjiqiang5_4;
	public  GameObject Gjiqiang5_5;
	
	
	/// <summary>
	/// Buttons for the five rocket slots; slots 3 to 5 are gated by Global.IFR3 to IFR5.
	/// </summary>
	public GameObject Brocket1;
	public GameObject Brocket2;
	public GameObject Brocket3;
	public GameObject Brocket4;
	public GameObject Brocket5;
	
	public  GameObject Grocket0_1;
	public  GameObject Grocket0_2;
	public  GameObject Grocket0_3;
	public  GameObject Grocket0_4;
	public  GameObject Grocket0_5;
	
	public  GameObject Grocket1_1;
	public  GameObject Grocket1_2;
	public  GameObject Grocket1_3;
	public  GameObject Grocket1_4;
	public  GameObject Grocket1_5;
	
	public  GameObject Grocket2_1;
	public  GameObject Grocket2_2;
	public  GameObject Grocket2_3;
	public  GameObject Grocket2_4;
	public  GameObject Grocket2_5;
	
	public  GameObject Grocket3_1;
	public  GameObject Grocket3_2;
	public  GameObject Grocket3_3;
	public  GameObject Grocket3_4;
	public  GameObject Grocket3_5;
	
	public GameObject Grocket4_1;
	public GameObject Grocket4_2;
	public GameObject Grocket4_3;
	public GameObject Grocket4_4;
	public GameObject Grocket4_5;
	
	public GameObject Grocket5_1;
	public GameObject Grocket5_2;
	public GameObject Grocket5_3;
	public GameObject Grocket5_4;
	public GameObject Grocket5_5;
	
	/// <summary>
	/// Buttons for the five zhuanlun slots, none of which pass through an unlock check.
	/// </summary>
	public GameObject Bzhuanlun1;
	public GameObject Bzhuanlun2;
	public GameObject Bzhuanlun3;
	public GameObject Bzhuanlun4;
	public GameObject Bzhuanlun5;
	
	
	
	public  GameObject Gzhuanlun0_1;
	public  GameObject Gzhuanlun0_2;
	public  GameObject Gzhuanlun0_3;
	public  GameObject Gzhuanlun0_4;
	public  GameObject Gzhuanlun0_5;
	
	public  GameObject Gzhuanlun1_1;
	public  GameObject Gzhuanlun1_2;
	public  GameObject Gzhuanlun1_3;
	public  GameObject Gzhuanlun1_4;
	public  GameObject Gzhuanlun1_5;
	
	public GameObject Gzhuanlun2_1;
	public GameObject Gzhuanlun2_2;
	public GameObject Gzhuanlun2_3;
	public GameObject Gzhuanlun2_4;
	public GameObject Gzhuanlun2_5;
	
	public  GameObject Gzhuanlun3_1;
	public  GameObject Gzhuanlun3_2;
	public  GameObject Gzhuanlun3_3;
	public  GameObject Gzhuanlun3_4;
	public  GameObject Gzhuanlun3_5;
	
	public  GameObject Gzhuanlun4_1;
	public  GameObject Gzhuanlun4_2;
	public  GameObject Gzhuanlun4_3;
	public  GameObject Gzhuanlun4_4;
	public  GameObject Gzhuanlun4_5;
	
	public  GameObject Gzhuanlun5_1;
	public  GameObject Gzhuanlun5_2;
	public  GameObject Gzhuanlun5_3;
	public  GameObject Gzhuanlun5_4;
	public  GameObject Gzhuanlun5_5;
	
	/// <summary>
	/// Buttons for the five youtong slots, every one gated by Global.IFYT1 to IFYT5, and slot 1
	/// also by player or experience level.
	/// </summary>
	public GameObject Byoutong1;
	public GameObject Byoutong2;
	public GameObject Byoutong3;
	public GameObject Byoutong4;
	public GameObject Byoutong5;
	
	public GameObject Gyoutong0_1;
	public GameObject Gyoutong0_2;
	public GameObject Gyoutong0_3;
	public GameObject Gyoutong0_4;
	public GameObject Gyoutong0_5;
	
	public GameObject Gyoutong1_1;
	public GameObject Gyoutong1_2;
	public GameObject Gyoutong1_3;
	public GameObject Gyoutong1_4;
	public GameObject Gyoutong1_5;
	
	public GameObject Gyoutong2_1;
	public GameObject Gyoutong2_2;
	public GameObject Gyoutong2_3;
	public GameObject Gyoutong2_4;
	public GameObject Gyoutong2_5;
	
	public GameObject Gyoutong3_1;
	public GameObject Gyoutong3_2;
	public GameObject Gyoutong3_3;
	public GameObject Gyoutong3_4;
	public GameObject Gyoutong3_5;
	
	public GameObject Gyoutong4_1;
	public GameObject Gyoutong4_2;
	public GameObject Gyoutong4_3;
	public GameObject Gyoutong4_4;
	public GameObject Gyoutong4_5;
	
	public GameObject Gyoutong5_1;
	public GameObject Gyoutong5_2;
	public GameObject Gyoutong5_3;
	public GameObject Gyoutong5_4;
	public GameObject Gyoutong5_5;
	
	
	/// <summary>
	/// Confirmation popup for a locked slot; it is shown by a gated handler and hidden by
	/// YesUnlock, NoUnlock and the ungated handlers.
	/// </summary>
	public GameObject toUnlock;
	/// <summary>
	/// Prompt text filled with the unlock price in the language chosen by Global.IFENGLISH.
	/// </summary>
	public UILabel buyGun;
	public GameObject yesUnlock;
	public GameObject noUnlock;
	public UILabel buyYes;
	public UILabel buyNo;
	
	
	/// <summary>
	/// Activated by YesUnlock when Global.MONEY is below the unlock price.
	/// </summary>
	public GameObject shopMenu;
	
	/// <summary>
	/// Lock icons whose spriteName Update switches between a normal and a "_Lock" variant.
	/// </summary>
	public UISprite lockR3;
	public UISprite lockR4;
	public UISprite lockR5;
	
	public UISprite lockYT1;
	public UISprite lockYT2;
	public UISprite lockYT3;
	public UISprite lockYT4;
	public UISprite lockYT5;
	
	/// <summary>
	/// Shown by BYoutong1 when neither level threshold is met.
	/// </summary>
	public GameObject vipNotEnough;
	
	
	/// <summary>
	/// Handlers must be bound before any click can reach them, so this wiring comes first; each
	/// handler receives the clicked GameObject but ignores it.
	/// </summary>
	void Start () {
		
		UIEventListener.Get(Bjiqiang1).onClick = this.BJiqiang1;
		UIEventListener.Get(Bjiqiang2).onClick = this.BJiqiang2;
		UIEventListener.Get(Bjiqiang3).onClick = this.BJiqiang3;
		UIEventListener.Get(Bjiqiang4).onClick = this.BJiqiang4;
		UIEventListener.Get(Bjiqiang5).onClick = this.BJiqiang5;
		UIEventListener.Get(Brocket1).onClick = this.BRocket1;
		UIEventListener.Get(Brocket2).onClick = this.BRocket2;
		UIEventListener.Get(Brocket3).onClick = this.BRocket3;
		UIEventListener.Get(Brocket4).onClick = this.BRocket4;
		UIEventListener.Get(Brocket5).onClick = this.BRocket5;
		UIEventListener.Get(Bzhuanlun1).onClick = this.BZhuanlun1;
		UIEventListener.Get(Bzhuanlun2).onClick = this.BZhuanlun2;
		UIEventListener.Get(Bzhuanlun3).onClick = this.BZhuanlun3;
		UIEventListener.Get(Bzhuanlun4).onClick = this.BZhuanlun4;
		UIEventListener.Get(Bzhuanlun5).onClick = this.BZhuanlun5;
		UIEventListener.Get(Byoutong1).onClick = this.BYoutong1;
		UIEventListener.Get(Byoutong2).onClick = this.BYoutong2;
		UIEventListener.Get(Byoutong3).onClick = this.BYoutong3;
		UIEventListener.Get(Byoutong4).onClick = this.BYoutong4;
		UIEventListener.Get(Byoutong5).onClick = this.BYoutong5;
		
		UIEventListener.Get(yesUnlock).onClick = this.YesUnlock;
		UIEventListener.Get(noUnlock).onClick = this.NoUnlock;
		
		// Clears every model variant for all six car indexes of the three switchable families, so
		// nothing is visible until a button is clicked.
		SetJiQiang0 ();
		SetJiQiang1 ();
		SetJiQiang2 ();
		SetJiQiang3 ();
		SetJiQiang4 ();
		SetJiQiang5 ();
		
		Setrocket0 ();
        Setrocket1 ();
		Setrocket2 ();
		Setrocket3 ();
		Setrocket4 ();
		Setrocket5 ();
		
		Setzhuanlun0 ();
		Setzhuanlun1 ();
		Setzhuanlun2 ();
		Setzhuanlun3 ();
		Setzhuanlun4 ();
		Setzhuanlun5 ();
		
		// Each family number starts at slot 1 whenever this panel starts, regardless of what the
		// Global fields held before.
		Global.ROCKETNUMBER = 1;
		Global.JIQIANGNUMBER = 1;
		Global.ZHUANLUNNUMBER = 1;
		Global.YOUTONGNUMBER = 1;
		
	}

	
	/// <summary>
	/// Runs every frame, so a purchase made in YesUnlock or a change to Global.IFTEST or
	/// Global.IFENGLISH shows up on the next frame without any explicit refresh.
	/// </summary>
	void Update () {
		
		
		// Rocket locks exist only for slots 3 to 5, matching the only rocket handlers that check
		// ownership.
		ToShowLock (Global.IFR3 , lockR3 , "R_3" , "R_3_Lock");
		ToShowLock (Global.IFR4 , lockR4 , "R_4" , "R_4_Lock");
		ToShowLock (Global.IFR5 , lockR5 , "R_5" , "R_5_Lock");
		
		ToShowLock (Global.IFYT1 , lockYT1 , "YT_1" , "YT_1_Lock");
		ToShowLock (Global.IFYT2 , lockYT2 , "YT_2" , "YT_2_Lock");
		ToShowLock (Global.IFYT3 , lockYT3 , "YT_3" , "YT_3_Lock");
		ToShowLock (Global.IFYT4 , lockYT4 , "YT_4" , "YT_4_Lock");
		ToShowLock (Global.IFYT5 , lockYT5 , "YT_5" , "YT_5_Lock");
		
		// Rewrites the popup's button captions each frame through Global.SetTextChineseOrEnglish,
		// passing the Chinese text first and the English text second.
		Global.SetTextChineseOrEnglish (buyYes , "购买" , "Yes");
		Global.SetTextChineseOrEnglish (buyNo , "取消" , "No");
	}
	
	/// <summary>
	/// Sets the sprite to name1 when the item is owned and to name2 otherwise; for example, with
	/// Global.IFR3 false and Global.IFTEST false, lockR3 gets "R_3_Lock".
	/// </summary>
	void ToShowLock(bool ifTrue , UISprite us , string name1 , string name2){
		
		// Test mode makes every item look unlocked, matching the same Global.IFTEST bypass in the
		// click handlers.
		if(ifTrue || Global.IFTEST){
				us.spriteName = name1;		
		}else{
				us.spriteName = name2;

		}

		
	}
	/// <summary>
	/// Buys the item named by Global.RIGHTCORNERNUMBER, which the last gated click handler set
	/// before it opened the popup. Only the codes 33 to 35 and 41 to 45 have branches, and each
	/// branch runs only while that item is still locked. It charges the PRICER or PRICEYT field and
	/// not Global.CURRENTPRICE.
	/// </summary>
	void YesUnlock(GameObject g){
		
	
		// The code's tens digit is the family (3 rocket, 4 youtong) and the units digit is the
		// slot, so 33 is rocket slot 3.
		if(Global.RIGHTCORNERNUMBER == 33 && !Global.IFR3 ){
			
			// Equality is enough: with MONEY 500 and PRICER3 500, MONEY drops to 0 and IFR3
			// becomes true.
			if(Global.MONEY >= Global.PRICER3){
				
				Global.MONEY -= Global.PRICER3;	
				Global.IFR3 = true;
				toUnlock.SetActive(false);	
				
			}else{
				// Too little money sends the player to the shop. The popup closes, and nothing is
				// deducted or unlocked.
				shopMenu.SetActive(true);
				toUnlock.SetActive(false);	
			}
			
			
			
		}else if(Global.RIGHTCORNERNUMBER == 34 && !Global.IFR4 ){
			
			if(Global.MONEY >= Global.PRICER4){
				
				Global.MONEY -= Global.PRICER4;	
				Global.IFR4 = true;
				toUnlock.SetActive(false);
				
				
			}else{
				
				shopMenu.SetActive(true);
				toUnlock.SetActive(false);
			}
		
			
			}else if(Global.RIGHTCORNERNUMBER == 35 && !Global.IFR5 ){
				
				if(Global.MONEY >= Global.PRICER5){
					
					Global.MONEY -= Global.PRICER5;	
					Global.IFR5 = true;
					toUnlock.SetActive(false);
					
				}else{
					
					shopMenu.SetActive(true);
					toUnlock.SetActive(false);
				}		
			
			}else if(Global.RIGHTCORNERNUMBER == 41 && !Global.IFYT1 ){
				
				if(Global.MONEY >= Global.PRICEYT1){
					
					Global.MONEY -= Global.PRICEYT1;	
					Global.IFYT1 = true;
					toUnlock.SetActive(false);
					
				}else{
					
					shopMenu.SetActive(true);
					toUnlock.SetActive(false);
				}
			
				
			}else if(Global.RIGHTCORNERNUMBER == 42 && !Global.IFYT2 ){
				
				if(Global.MONEY >= Global.PRICEYT2){
					
					Global.MONEY -= Global.PRICEYT2;	
					Global.IFYT2 = true;
					toUnlock.SetActive(false);
					
				}else{
					
					shopMenu.SetActive(true);
					toUnlock.SetActive(false);
				}			
			
			}else if(Global.RIGHTCORNERNUMBER == 43 && !Global.IFYT3 ){
				
				if(Global.MONEY >= Global.PRICEYT3){
					
					Global.MONEY -= Global.PRICEYT3;	
					Global.IFYT3 = true;
					toUnlock.SetActive(false);
					
				}else{
					
					shopMenu.SetActive(true);
					toUnlock.SetActive(false);
				}		
			
				}else if(Global.RIGHTCORNERNUMBER == 44 && !Global.IFYT4 ){
					
					if(Global.MONEY >= Global.PRICEYT4){
						
						Global.MONEY -= Global.PRICEYT4;	
						Global.IFYT4 = true;
					    toUnlock.SetActive(false);
						
					}else{
						
						shopMenu.SetActive(true);
					    toUnlock.SetActive(false);
					}		
				
				}else if(Global.RIGHTCORNERNUMBER == 45 && !Global.IFYT5 ){
					
					if(Global.MONEY >= Global.PRICEYT5){
						
						Global.MONEY -= Global.PRICEYT5;	
						Global.IFYT5 = true;
						toUnlock.SetActive(false);
						
					}else{
						shopMenu.SetActive(true);
						toUnlock.SetActive(false);
					}
					
	}
		
		// Saves on every confirm, including when no branch matched or the item was already owned
		// and nothing changed.
		Global.WriteData();			
		
	}
	/// <summary>
	/// Closes the prompt without touching money, ownership or the selection state written by the
	/// handler that opened it.
	/// </summary>
	void NoUnlock(GameObject g){
		toUnlock.SetActive(false);
	}
	/// <summary>
	/// Selects jiqiang slot 1. Like the other ungated handlers, it closes any open unlock prompt,
	/// advances the tutorial if it waits at step 10, and writes the state, count, price, code and
	/// slot number to Global. It then hides all five variants for the current car and shows slot 1.
	/// If CARNUMBER is outside 0 to 5, the Global fields still change but no model is touched.
	/// </summary>
	void BJiqiang1(GameObject g){
		toUnlock.SetActive(false);
		// Passing 10 means only a tutorial sitting at step 10 moves on; any other step is left
		// alone.
		ChangeTestStep(10);
		Global.JQSTATE = 1;
		Global.CURRENTNUM = 200;
		Global.CURRENTPRICE = Global.PJIQIANG1;
		// Code 11, that is family 1 slot 1; YesUnlock has no branch for family 1, so confirming
		// after this does nothing but save.
		Global.RIGHTCORNERNUMBER = 11;
		Global.JIQIANGNUMBER = 1;
	    // The variants are hidden before one is shown, so exactly one model of this family stays
	    // active on the current car.
	    if(Global.CARNUMBER == 0){
				SetJiQiang0();
				Gjiqiang0_1.SetActive(true);
		}else if(Global.CARNUMBER == 1){
				SetJiQiang1();
				Gjiqiang1_1.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				SetJiQiang2();
				Gjiqiang2_1.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				SetJiQiang3();
				Gjiqiang3_1.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				SetJiQiang4();
				Gjiqiang4_1.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				SetJiQiang5();
				Gjiqiang5_1.SetActive(true);
		}	
	}
	
	/// <summary>
	/// Same flow as BJiqiang1 for slot 2, writing state 2, count 300, price PJIQIANG2 and code 12.
	/// </summary>
	void BJiqiang2(GameObject g){
		
		toUnlock.SetActive(false);
		ChangeTestStep(10);
		Global.JQSTATE = 2;
		Global.CURRENTNUM = 300;
		Global.CURRENTPRICE =Global.PJIQIANG2;
		Global.RIGHTCORNERNUMBER = 12;
		Global.JIQIANGNUMBER = 2;
		
		
		if(Global.CARNUMBER == 0){
				SetJiQiang0();
				Gjiqiang0_2.SetActive(true);
		}else if(Global.CARNUMBER == 1){
				SetJiQiang1();
				Gjiqiang1_2.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				SetJiQiang2();
				Gjiqiang2_2.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				SetJiQiang3();
				Gjiqiang3_2.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				SetJiQiang4();
				Gjiqiang4_2.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				SetJiQiang5();
				Gjiqiang5_2.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Slot 3 of the same family, with count 500 and code 13.
	/// </summary>
	void BJiqiang3(GameObject g){
		
		toUnlock.SetActive(false);
		ChangeTestStep(10);
		Global.JQSTATE = 3;
		Global.CURRENTNUM = 500;
		Global.CURRENTPRICE =Global.PJIQIANG3;
		Global.RIGHTCORNERNUMBER = 13;
		Global.JIQIANGNUMBER = 3;
		if(Global.CARNUMBER == 0){
				SetJiQiang0();
				Gjiqiang0_3.SetActive(true);
		}else if(Global.CARNUMBER == 1){
				SetJiQiang1();
				Gjiqiang1_3.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				SetJiQiang2();
				Gjiqiang2_3.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				SetJiQiang3();
				Gjiqiang3_3.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				SetJiQiang4();
				Gjiqiang4_3.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				SetJiQiang5();
				Gjiqiang5_3.SetActive(true);
		}	
		
		
	}
	
	/// <summary>
	/// Slot 4, with count 300 and code 14.
	/// </summary>
	void BJiqiang4(GameObject g){
		
		toUnlock.SetActive(false);
		ChangeTestStep(10);
		Global.JQSTATE = 4;
		Global.CURRENTNUM = 300;
		Global.CURRENTPRICE =Global.PJIQIANG4;
		Global.RIGHTCORNERNUMBER = 14;
		Global.JIQIANGNUMBER = 4;
		if(Global.CARNUMBER == 0){
				SetJiQiang0();
				Gjiqiang0_4.SetActive(true);
		}else if(Global.CARNUMBER == 1){
				SetJiQiang1();
				Gjiqiang1_4.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				SetJiQiang2();
				Gjiqiang2_4.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				SetJiQiang3();
				Gjiqiang3_4.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				SetJiQiang4();
				Gjiqiang4_4.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				SetJiQiang5();
				Gjiqiang5_4.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Slot 5, with count 1000 and code 15.
	/// </summary>
	void BJiqiang5(GameObject g){
		
		toUnlock.SetActive(false);
		ChangeTestStep(10);
		Global.JQSTATE = 5;
		Global.CURRENTNUM = 1000;
		Global.CURRENTPRICE =Global.PJIQIANG5;
		Global.RIGHTCORNERNUMBER = 15;
		Global.JIQIANGNUMBER = 5;
		if(Global.CARNUMBER == 0){
				SetJiQiang0();
				Gjiqiang0_5.SetActive(true);
		}else if(Global.CARNUMBER == 1){
				SetJiQiang1();
				Gjiqiang1_5.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				SetJiQiang2();
				Gjiqiang2_5.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				SetJiQiang3();
				Gjiqiang3_5.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				SetJiQiang4();
				Gjiqiang4_5.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				SetJiQiang5();
				Gjiqiang5_5.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Selects rocket slot 1 with no unlock check, advancing a tutorial that waits at step 8 and
	/// setting code 31.
	/// </summary>
	void BRocket1(GameObject g){
		toUnlock.SetActive(false);
		ChangeTestStep(8);
		Global.RSTATE = 1;
		Global.CURRENTNUM = 1;
		Global.CURRENTPRICE =Global.PROCKET1;
		Global.RIGHTCORNERNUMBER = 31;
		Global.ROCKETNUMBER = 1;
		
		if(Global.CARNUMBER == 0)
		{
            Setrocket0();
			Grocket0_1.SetActive(true);				
		}
        if(Global.CARNUMBER == 1){
				Setrocket1();
				Grocket1_1.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				Setrocket2();
				Grocket2_1.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				Setrocket3();
				Grocket3_1.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				Setrocket4();
				Grocket4_1.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				Setrocket5();
				Grocket5_1.SetActive(true);
		}

	}
	
	/// <summary>
	/// Rocket slot 2, the same as slot 1 apart from state 2, price PROCKET2 and code 32.
	/// </summary>
	void BRocket2(GameObject g){
		toUnlock.SetActive(false);
		ChangeTestStep(8);
		Global.RSTATE = 2;
		Global.CURRENTNUM = 1;
		Global.CURRENTPRICE =Global.PROCKET2;
		Global.RIGHTCORNERNUMBER = 32;
		Global.ROCKETNUMBER = 2;
		
		if(Global.CARNUMBER == 0)
		{
            Setrocket0();
			Grocket0_2.SetActive(true);				
		}
		else if(Global.CARNUMBER == 1){
				Setrocket1();
				Grocket1_2.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				Setrocket2();
				Grocket2_2.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				Setrocket3();
				Grocket3_2.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				Setrocket4();
				Grocket4_2.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				Setrocket5();
				Grocket5_2.SetActive(true);
		}
		
	}
	
	
	/// <summary>
	/// Gated rocket slot 3. The code and price are written before the ownership test, so a later
	/// YesUnlock click knows which item the prompt refers to even though nothing else was selected.
	/// </summary>
	void BRocket3(GameObject g){
		Global.RIGHTCORNERNUMBER = 33;
		Global.CURRENTPRICE =Global.PROCKET3;
		// Either test mode or a prior purchase lets the selection go ahead exactly as in the
		// ungated handlers.
		if(Global.IFTEST || Global.IFR3){
			toUnlock.SetActive(false);
			ChangeTestStep(8);
			Global.RSTATE = 3;
			Global.CURRENTNUM = 4;
			Global.ROCKETNUMBER = 3;
			if(Global.CARNUMBER == 0)
			{
				Setrocket0();
				Grocket0_3.SetActive(true);				
			}else if(Global.CARNUMBER == 1){
				Setrocket1();
				Grocket1_3.SetActive(true);
			}else if(Global.CARNUMBER == 2){
				Setrocket2();
				Grocket2_3.SetActive(true);
			}else if(Global.CARNUMBER == 3){
				Setrocket3();
				Grocket3_3.SetActive(true);
			}else if(Global.CARNUMBER == 4){
				Setrocket4();
				Grocket4_3.SetActive(true);
			}else if(Global.CARNUMBER == 5){
				Setrocket5();
				Grocket5_3.SetActive(true);
			}
			
		}else{
			
			// A locked slot leaves RSTATE, ROCKETNUMBER and the models unchanged and only opens
			// the prompt.
			toUnlock.SetActive(true);
			
			
			// The English text is drawn bold and the Chinese text normal; the price shown is
			// PRICER3, the same field YesUnlock charges.
			if(!Global.IFENGLISH){
				buyGun.text = "是否使用"+Global.PRICER3+" 钻石解锁这把枪";	
                buyGun.fontStyle = FontStyle.Normal;
			}else{
				buyGun.text = "Unlock the gun will cost you "+Global.PRICER3+" diamonds";	
                buyGun.fontStyle = FontStyle.Bold;
			}
			
		}
		
	}
	
	/// <summary>
	/// Same as BRocket3 for slot 4, using code 34, IFR4 and PRICER4.
	/// </summary>
	void BRocket4(GameObject g){
		Global.RIGHTCORNERNUMBER = 34;
		Global.CURRENTPRICE =Global.PROCKET4;
		if(Global.IFTEST || Global.IFR4){
			toUnlock.SetActive(false);
			ChangeTestStep(8);
			Global.RSTATE = 4;
			Global.CURRENTNUM = 4;
			Global.ROCKETNUMBER = 4;
			if(Global.CARNUMBER == 0)
			{
				Setrocket0();
				Grocket0_4.SetActive(true);				
			}else if(Global.CARNUMBER == 1){
				Setrocket1();
				Grocket1_4.SetActive(true);
			}else if(Global.CARNUMBER == 2){
				Setrocket2();
				Grocket2_4.SetActive(true);
			}else if(Global.CARNUMBER == 3){
				Setrocket3();
				Grocket3_4.SetActive(true);
			}else if(Global.CARNUMBER == 4){
				Setrocket4();
				Grocket4_4.SetActive(true);
			}else if(Global.CARNUMBER == 5){
				Setrocket5();
				Grocket5_4.SetActive(true);
			}
			
		}else{
			
			toUnlock.SetActive(true);
			
			
			if(!Global.IFENGLISH){
				buyGun.text = "是否使用"+Global.PRICER4+" 钻石解锁这把枪";	
                buyGun.fontStyle = FontStyle.Normal;
			}else{
				buyGun.text = "Unlock the gun will cost you "+Global.PRICER4+" diamonds";	
                buyGun.fontStyle = FontStyle.Bold;
			}
			
		}
	
	}
	/// <summary>
	/// Same as BRocket3 for slot 5, using code 35, IFR5 and PRICER5, with count 1.
	/// </summary>
	void BRocket5(GameObject g){
		Global.RIGHTCORNERNUMBER = 35;
		Global.CURRENTPRICE =Global.PROCKET5;
		if(Global.IFTEST || Global.IFR5){
			toUnlock.SetActive(false);
			ChangeTestStep(8);
			Global.RSTATE = 5;
			Global.CURRENTNUM = 1;
			Global.ROCKETNUMBER = 5;
			if(Global.CARNUMBER == 0)
			{
				Setrocket0();
				Grocket0_5.SetActive(true);				
			}else if(Global.CARNUMBER == 1){
				Setrocket1();
				Grocket1_5.SetActive(true);
			}else if(Global.CARNUMBER == 2){
				Setrocket2();
				Grocket2_5.SetActive(true);
			}else if(Global.CARNUMBER == 3){
				Setrocket3();
				Grocket3_5.SetActive(true);
			}else if(Global.CARNUMBER == 4){
				Setrocket4();
				Grocket4_5.SetActive(true);
			}else if(Global.CARNUMBER == 5){
				Setrocket5();
				Grocket5_5.SetActive(true);
			}
		}else{
			
			toUnlock.SetActive(true);
			
			
			if(!Global.IFENGLISH){
				buyGun.text = "是否使用"+Global.PRICER5+" 钻石解锁这把枪";	
                buyGun.fontStyle = FontStyle.Normal;
			}else{
				buyGun.text = "Unlock the gun will cost you "+Global.PRICER5+" diamonds";	
                buyGun.fontStyle = FontStyle.Bold;
			}
			
		}

	}
	
	/// <summary>
	/// Advances the tutorial step only in test mode and only when the step equals num. Steps below
	/// 10 go up by one and step 10 wraps to 6. For example, step 8 plus a rocket click gives 9, and
	/// step 10 plus a jiqiang click gives 6.
	/// </summary>
	void ChangeTestStep(int num){
		if(Global.IFTEST && Teach.pointState == num){
			if(Teach.pointState<10){
				Teach.pointState++;
			}else{
				Teach.pointState=6;	
			}
		}else{
			return;	
		}
	}
	
	/// <summary>
	/// Selects zhuanlun slot 1, ungated, advancing a tutorial waiting at step 9 and setting code
	/// 21.
	/// </summary>
	void BZhuanlun1(GameObject g){
		toUnlock.SetActive(false);
		ChangeTestStep(9);
		Global.ZLSTATE = 1;
		Global.CURRENTNUM = 480;
		Global.CURRENTPRICE =Global.PZHUANLUN1;
		Global.RIGHTCORNERNUMBER = 21;
		Global.ZHUANLUNNUMBER = 1;
		if(Global.CARNUMBER == 0)
		{
            Setzhuanlun0 ();
			Gzhuanlun0_1.SetActive(true);				
		}		
		else if(Global.CARNUMBER == 1){
				Setzhuanlun1();
				Gzhuanlun1_1.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				Setzhuanlun2();
				Gzhuanlun2_1.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				Setzhuanlun3();
				Gzhuanlun3_1.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				Setzhuanlun4();
				Gzhuanlun4_1.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				Setzhuanlun5();
				Gzhuanlun5_1.SetActive(true);
		}
			
	}
	
	/// <summary>
	/// Zhuanlun slot 2, with count 600 and code 22.
	/// </summary>
	void BZhuanlun2(GameObject g){
		toUnlock.SetActive(false);
		ChangeTestStep(9);
		Global.ZLSTATE = 2;
		Global.CURRENTNUM = 600;
		Global.CURRENTPRICE =Global.PZHUANLUN2;
		Global.RIGHTCORNERNUMBER = 22;
		Global.ZHUANLUNNUMBER = 2;
		if(Global.CARNUMBER == 0)
		{
            Setzhuanlun0 ();
			Gzhuanlun0_2.SetActive(true);				
		}		
		else if(Global.CARNUMBER == 1){
				Setzhuanlun1();
				Gzhuanlun1_2.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				Setzhuanlun2();
				Gzhuanlun2_2.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				Setzhuanlun3();
				Gzhuanlun3_2.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				Setzhuanlun4();
				Gzhuanlun4_2.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				Setzhuanlun5();
				Gzhuanlun5_2.SetActive(true);
		}
	}
	
	/// <summary>
	/// Zhuanlun slot 3, with count 800 and code 23.
	/// </summary>
	void BZhuanlun3(GameObject g){
		toUnlock.SetActive(false);
		ChangeTestStep(9);
		Global.ZLSTATE = 3;
		Global.CURRENTNUM = 800;
		Global.CURRENTPRICE =Global.PZHUANLUN3;
		Global.RIGHTCORNERNUMBER = 23;
		Global.ZHUANLUNNUMBER = 3;
		if(Global.CARNUMBER == 0)
		{
            Setzhuanlun0 ();
			Gzhuanlun0_3.SetActive(true);				
		}		
		else if(Global.CARNUMBER == 1){
				Setzhuanlun1();
				Gzhuanlun1_3.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				Setzhuanlun2();
				Gzhuanlun2_3.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				Setzhuanlun3();
				Gzhuanlun3_3.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				Setzhuanlun4();
				Gzhuanlun4_3.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				Setzhuanlun5();
				Gzhuanlun5_3.SetActive(true);
		}
	}
	/// <summary>
	/// Zhuanlun slot 4, with count 1200 and code 24.
	/// </summary>
	void BZhuanlun4(GameObject g){
		toUnlock.SetActive(false);
		ChangeTestStep(9);
		Global.ZLSTATE = 4;
		Global.CURRENTNUM = 1200;
		Global.CURRENTPRICE =Global.PZHUANLUN4;
		Global.RIGHTCORNERNUMBER = 24;
		Global.ZHUANLUNNUMBER = 4;
		if(Global.CARNUMBER == 0)
		{
            Setzhuanlun0 ();
			Gzhuanlun0_4.SetActive(true);				
		}		
		else if(Global.CARNUMBER == 1){
				Setzhuanlun1();
				Gzhuanlun1_4.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				Setzhuanlun2();
				Gzhuanlun2_4.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				Setzhuanlun3();
				Gzhuanlun3_4.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				Setzhuanlun4();
				Gzhuanlun4_4.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				Setzhuanlun5();
				Gzhuanlun5_4.SetActive(true);
		}
	}
	/// <summary>
	/// Zhuanlun slot 5, with count 1600 and code 25.
	/// </summary>
	void BZhuanlun5(GameObject g){
		toUnlock.SetActive(false);
		ChangeTestStep(9);
		Global.ZLSTATE = 5;
		Global.CURRENTNUM = 1600;
		Global.CURRENTPRICE =Global.PZHUANLUN5;
		Global.RIGHTCORNERNUMBER = 25;
		Global.ZHUANLUNNUMBER = 5;
		if(Global.CARNUMBER == 0)
		{
            Setzhuanlun0 ();
			Gzhuanlun0_5.SetActive(true);				
		}
		
		else if(Global.CARNUMBER == 1){
				Setzhuanlun1();
				Gzhuanlun1_5.SetActive(true);
		}else if(Global.CARNUMBER == 2){
				Setzhuanlun2();
				Gzhuanlun2_5.SetActive(true);
		}else if(Global.CARNUMBER == 3){
				Setzhuanlun3();
				Gzhuanlun3_5.SetActive(true);
		}else if(Global.CARNUMBER == 4){
				Setzhuanlun4();
				Gzhuanlun4_5.SetActive(true);
		}else if(Global.CARNUMBER == 5){
				Setzhuanlun5();
				Gzhuanlun5_5.SetActive(true);
		}
	}
	
	/// <summary>
	/// Youtong slot 1. Unlike the other handlers, a successful pick here never advances the
	/// tutorial or switches a model; it only writes the Global fields and closes the prompt.
	/// </summary>
	void BYoutong1(GameObject g){
		// Either threshold is enough: PLAYERLEVEL 30 with EXPLEVEL 0 passes, as does EXPLEVEL 10
		// at any player level.
		if(Global.PLAYERLEVEL >= 30 || Global.EXPLEVEL >= 10){
		Global.RIGHTCORNERNUMBER = 41;
		Global.CURRENTPRICE =Global.PYOUTONG1;
		if(Global.IFTEST || Global.IFYT1){
			Global.YTSTATE  =1;
			Global.CURRENTNUM = 1;
			Global.YOUTONGNUMBER = 1;
			toUnlock.SetActive(false);
		}else{
			toUnlock.SetActive(true);
			
			if(!Global.IFENGLISH){
					buyGun.text = "是否使用"+Global.PRICEYT1+" 钻石解锁这把枪";	
				    buyGun.fontStyle = FontStyle.Normal;
			}else{
					buyGun.text = "Unlock the gun will cost you "+Global.PRICEYT1+" diamonds";	
				    buyGun.fontStyle = FontStyle.Bold;
			}
		}
		}else{
			// Failing both thresholds leaves RIGHTCORNERNUMBER unchanged, so a prompt still open
			// from an earlier click keeps its earlier target.
			vipNotEnough.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Youtong slot 2, with code 42 and IFYT2; it has no level threshold.
	/// </summary>
	void BYoutong2(GameObject g){
		Global.RIGHTCORNERNUMBER = 42;
		Global.CURRENTPRICE =Global.PYOUTONG2;
		if(Global.IFTEST || Global.IFYT2){
			Global.YTSTATE  =2;
			Global.CURRENTNUM = 1;
			Global.YOUTONGNUMBER = 2;
			toUnlock.SetActive(false);
		}else{
			toUnlock.SetActive(true);
			
				if(!Global.IFENGLISH){
					buyGun.text = "是否使用"+Global.PRICEYT2+" 钻石解锁这把枪";	
				    buyGun.fontStyle = FontStyle.Normal;
				}else{
					buyGun.text = "Unlock the gun will cost you "+Global.PRICEYT2+" diamonds";	
				    buyGun.fontStyle = FontStyle.Bold;
				}
			
		}
	
	}
	
	/// <summary>
	/// Youtong slot 3, with code 43, IFYT3 and PRICEYT3 in the prompt.
	/// </summary>
	void BYoutong3(GameObject g){
		Global.RIGHTCORNERNUMBER = 43;
		Global.CURRENTPRICE =Global.PYOUTONG3;
		if(Global.IFTEST || Global.IFYT3){
			Global.YTSTATE  =3;
			Global.CURRENTNUM = 1;
			Global.YOUTONGNUMBER = 3;
			toUnlock.SetActive(false);
		}else{
			toUnlock.SetActive(true);
			
				if(!Global.IFENGLISH){
					buyGun.text = "是否使用"+Global.PRICEYT3+" 钻石解锁这把枪";	
				    buyGun.fontStyle = FontStyle.Normal;
				}else{
					buyGun.text = "Unlock the gun will cost you "+Global.PRICEYT3+" diamonds";	
				    buyGun.fontStyle = FontStyle.Bold;
				}
			
		}

	}
	
	/// <summary>
	/// Youtong slot 4, with code 44, IFYT4 and PRICEYT4 in the prompt.
	/// </summary>
	void BYoutong4(GameObject g){
		Global.RIGHTCORNERNUMBER = 44;
		Global.CURRENTPRICE =Global.PYOUTONG4;
		if(Global.IFTEST || Global.IFYT4){
			Global.YTSTATE  =4;
			Global.CURRENTNUM = 1;
			Global.YOUTONGNUMBER = 4;
			toUnlock.SetActive(false);
		}else{
			toUnlock.SetActive(true);
			
				if(!Global.IFENGLISH){
					buyGun.text = "是否使用"+Global.PRICEYT4+" 钻石解锁这把枪";	
				    buyGun.fontStyle = FontStyle.Normal;
				}else{
					buyGun.text = "Unlock the gun will cost you "+Global.PRICEYT4+" diamonds";	
				    buyGun.fontStyle = FontStyle.Bold;
				}
			
		}

	}
	/// <summary>
	/// Youtong slot 5, with code 45, IFYT5 and PRICEYT5 in the prompt.
	/// </summary>
	void BYoutong5(GameObject g){
		Global.RIGHTCORNERNUMBER = 45;
		Global.CURRENTPRICE =Global.PYOUTONG5;
		if(Global.IFTEST || Global.IFYT5){
			Global.YTSTATE  =5;
			Global.CURRENTNUM = 1;
			Global.YOUTONGNUMBER = 5;
			toUnlock.SetActive(false);
		}else{
			toUnlock.SetActive(true);
			
				if(!Global.IFENGLISH){
					buyGun.text = "是否使用"+Global.PRICEYT5+" 钻石解锁这把枪";	
				    buyGun.fontStyle = FontStyle.Normal;
				}else{
					buyGun.text = "Unlock the gun will cost you "+Global.PRICEYT5+" diamonds";	
				    buyGun.fontStyle = FontStyle.Bold;
				}
		
		
		
		}
	}
	
	/// <summary>
	/// Deactivates all five jiqiang variants for car index 0; the handlers call this before
	/// activating one so that the previous pick disappears.
	/// </summary>
	void SetJiQiang0(){
        Gjiqiang0_1.SetActive(false);
	 	Gjiqiang0_2.SetActive(false);		
		Gjiqiang0_3.SetActive(false);		
		Gjiqiang0_4.SetActive(false);		
		Gjiqiang0_5.SetActive(false);		

	}
	
	void SetJiQiang1(){
        Gjiqiang1_1.SetActive(false);
	 	Gjiqiang1_2.SetActive(false);		
		Gjiqiang1_3.SetActive(false);		
		Gjiqiang1_4.SetActive(false);		
		Gjiqiang1_5.SetActive(false);		

	}
	
	void SetJiQiang2(){
        Gjiqiang2_1.SetActive(false);
	 	Gjiqiang2_2.SetActive(false);		
		Gjiqiang2_3.SetActive(false);		
		Gjiqiang2_4.SetActive(false);		
		Gjiqiang2_5.SetActive(false);		

	}
	
	void SetJiQiang3(){
        Gjiqiang3_1.SetActive(false);
	 	Gjiqiang3_2.SetActive(false);		
		Gjiqiang3_3.SetActive(false);		
		Gjiqiang3_4.SetActive(false);		
		Gjiqiang3_5.SetActive(false);		

	}
	
	void SetJiQiang4(){
        Gjiqiang4_1.SetActive(false);
	 	Gjiqiang4_2.SetActive(false);		
		Gjiqiang4_3.SetActive(false);		
		Gjiqiang4_4.SetActive(false);		
		Gjiqiang4_5.SetActive(false);		

	}
	
	void SetJiQiang5(){
        Gjiqiang5_1.SetActive(false);
	 	Gjiqiang5_2.SetActive(false);		
		Gjiqiang5_3.SetActive(false);		
		Gjiqiang5_4.SetActive(false);		
		Gjiqiang5_5.SetActive(false);		

	}
	
	
	/// <summary>
	/// Deactivates all five rocket variants for car index 0, called by Start and by each rocket
	/// handler for car 0.
	/// </summary>
	void Setrocket0()
	{
        Grocket0_1.SetActive(false);
		Grocket0_2.SetActive(false);
		Grocket0_3.SetActive(false);
		Grocket0_4.SetActive(false);
		Grocket0_5.SetActive(false);

	}
    
	void Setrocket1()
	{
        Grocket1_1.SetActive(false);
        Grocket1_2.SetActive(false);
		Grocket1_3.SetActive(false);
		Grocket1_4.SetActive(false);
		Grocket1_5.SetActive(false);

	}
	
	void Setrocket2()
	{

		Grocket2_1.SetActive(false);
		Grocket2_2.SetActive(false);
		Grocket2_3.SetActive(false);
		Grocket2_4.SetActive(false);
		Grocket2_5.SetActive(false);


	}
	void Setrocket3()
	{

		Grocket3_1.SetActive(false);
		Grocket3_2.SetActive(false);
		Grocket3_3.SetActive(false);
		Grocket3_4.SetActive(false);
		Grocket3_5.SetActive(false);


	}
	void Setrocket4()
	{
		
		Grocket4_1.SetActive(false);
		Grocket4_2.SetActive(false);
		Grocket4_3.SetActive(false);
		Grocket4_4.SetActive(false);
		Grocket4_5.SetActive(false);
		
	}

	/// <summary>
	/// Hides the rocket variants for car index 5, the last index the handlers' CARNUMBER chains
	/// reach.
	/// </summary>
	void Setrocket5()
	{
		
		Grocket5_1.SetActive(false);
		Grocket5_2.SetActive(false);
		Grocket5_3.SetActive(false);
		Grocket5_4.SetActive(false);
		Grocket5_5.SetActive(false);
	}
	
	/// <summary>
	/// Deactivates all five zhuanlun variants for car index 0, called from Start and the zhuanlun
	/// handlers when CARNUMBER is 0.
	/// </summary>
	void Setzhuanlun0()
	{
		Gzhuanlun0_1.SetActive(false);
		Gzhuanlun0_2.SetActive(false);
		Gzhuanlun0_3.SetActive(false);
		Gzhuanlun0_4.SetActive(false);
		Gzhuanlun0_5.SetActive(false);
		
	}
	
	void Setzhuanlun1()
	{
		Gzhuanlun1_1.SetActive(false);
		Gzhuanlun1_2.SetActive(false);
		Gzhuanlun1_3.SetActive(false);
		Gzhuanlun1_4.SetActive(false);
		Gzhuanlun1_5.SetActive(false);
		
	}
	
	void Setzhuanlun2()
	{
		Gzhuanlun2_1.SetActive(false);
		Gzhuanlun2_2.SetActive(false);
		Gzhuanlun2_3.SetActive(false);
		Gzhuanlun2_4.SetActive(false);
		Gzhuanlun2_5.SetActive(false);
		
	}
	
	void Setzhuanlun3()
	{
		Gzhuanlun3_1.SetActive(false);
		Gzhuanlun3_2.SetActive(false);
		Gzhuanlun3_3.SetActive(false);
		Gzhuanlun3_4.SetActive(false);
		Gzhuanlun3_5.SetActive(false);
		
	}
	
	void Setzhuanlun4()
	{
		Gzhuanlun4_1.SetActive(false);
		Gzhuanlun4_2.SetActive(false);
		Gzhuanlun4_3.SetActive(false);
		Gzhuanlun4_4.SetActive(false);
		Gzhuanlun4_5.SetActive(false);
		
	}
	
	/// <summary>
	/// Hides the zhuanlun variants for car index 5; like the other hide methods, it assumes every
	/// referenced model is assigned in the inspector.
	/// </summary>
	void Setzhuanlun5()
	{
		Gzhuanlun5_1.SetActive(false);
		Gzhuanlun5_2.SetActive(false);
		Gzhuanlun5_3.SetActive(false);
		Gzhuanlun5_4.SetActive(false);
		Gzhuanlun5_5.SetActive(false);
		
	}
}
