// Stand-ins for the payment SDKs (APaymentHelperDemo and Soomla's store example): billing is not rebuilt.
// Every purchase answers unpaid, so no diamond is ever credited.
using System;
using UnityEngine;

public class APaymentHelperDemo : MonoBehaviour
{
	/// <summary>Purchases asked for, in order; none is ever paid.</summary>
	public static int Requests { get; private set; }
	/// <summary>How many times the SDK's exit dialog was asked for.</summary>
	public static int ExitDialogs { get; private set; }

	/// <summary>Asks for the small diamond pack: answered unpaid.</summary>
	public static void ToPayInChina1 () { Requests++; Debug.Log ("Payment 1: unpaid"); }
	/// <summary>Asks for the large diamond pack: answered unpaid.</summary>
	public static void ToPayInChina2 () { Requests++; Debug.Log ("Payment 2: unpaid"); }
	/// <summary>Stands for the SDK's exit dialog; the player stays in the game.</summary>
	public static void onExitUI () { ExitDialogs++; Debug.Log ("Exit dialog"); }
}

namespace Soomla.Store.Example
{
	public class ExampleWindow
	{
		public static int Requests { get; private set; }
		/// <summary>Opens the store's purchase: answered unpaid.</summary>
		public static void GetCode () { Requests++; Debug.Log ("Store purchase: unpaid"); }
	}
}
