/*
 * Immediate-mode GUI test with two foldable groups. Each button toggles its group, and an open
 * group lists three labels under its button.
 */
using UnityEngine;

public class TestUsers : MonoBehaviour {
	private bool ifOpen1;
	private bool ifOpen2;
	private bool ifOpen3;
	private int button1X;
	private int button1Y;
	private int button2X;
	private int button2Y;
	private int button3X;
	private int button3Y;
	private int buttonHeight=35;
	private int child1;
	void Start () {
		ifOpen1=false;
		ifOpen2=false;
		ifOpen3=false;
		button1X=100;
		button1Y=100;

	}

	void Update () {

	}

	void OnGUI()
	{

		if(GUI.Button(new Rect(button1X,button1Y,100,buttonHeight),"第一组") )
		{
			if(!ifOpen1)
			{
				ifOpen1=true;
			}
			else
			{
				ifOpen1=false;
			}
		}
		if(ifOpen1)
		{
            GUI.Label(new Rect(button1X+80,button1Y+buttonHeight*1+5,100,buttonHeight),"角色1");
            GUI.Label(new Rect(button1X+80,button1Y+buttonHeight*2+5,100,buttonHeight),"角色2");
            GUI.Label(new Rect(button1X+80,button1Y+buttonHeight*3+5,100,buttonHeight),"角色3");
			// Three label rows of 35 pixels take 105, so the 120 offset leaves a small gap before
			// the second button.
			child1=120;
		}
		else
		{
			child1=0;
		}

		// The second button sits one row below the first: at y 135 when group one is closed, or
		// 255 when it is open.
		if(GUI.Button(new Rect(button1X,button1Y+child1+buttonHeight,100,buttonHeight),"第二组") )
		{
			if(!ifOpen2)
			{
				ifOpen2=true;
			}
			else
			{
				ifOpen2=false;
			}

		}
		if(ifOpen2)
		{
            // These rows start at buttonHeight*2 instead of *1 because the second button already
            // sits one row lower than the first.
            GUI.Label(new Rect(button1X+80,button1Y+child1+buttonHeight*2+5,100,buttonHeight),"角色1");
            GUI.Label(new Rect(button1X+80,button1Y+child1+buttonHeight*3+5,100,buttonHeight),"角色2");
            GUI.Label(new Rect(button1X+80,button1Y+child1+buttonHeight*4+5,100,buttonHeight),"角色3");
		}
		else
		{

		}

	}

}
