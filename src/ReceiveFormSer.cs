/*
 * Downloads text from a fixed web page and shows it in a label for 20 seconds. The first fetch
 * happens after 60 seconds, and then one fetch every hour.
 */
using UnityEngine;
using System.Collections;

public class ReceiveFormSer : MonoBehaviour {
	public UILabel labelFromServer;
	// Use this for initialization
	void Start () {
		// The label is sized to 70% of the screen width.
		labelFromServer.width=(int)(Screen.width*0.7f);
		InvokeRepeating("ReceiveFromServer",60,3600);
	}
	void ReceiveFromServer(){
		StartCoroutine(_ReceiveFromServer());
	}
	// Update is called once per frame
	void Update () {}
	IEnumerator _ReceiveFromServer(){
		WWW w=new WWW("http://203.0.113.10/ToGame.html");
		// Yielding on the WWW object waits for the download to finish before its text is read.
		yield return w;
		labelFromServer.text=w.text;
		yield return new WaitForSeconds (20f);
		labelFromServer.text=string.Empty;
	}
}
