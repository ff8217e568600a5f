/*
 * Tracks hit points for four walls in static fields shared by every instance, flashes this object
 * red when its own wall's value drops, and fades the red back toward 0.6. Each Start resets all
 * four walls to 1000 and marks them standing. Each frame the instance copies its wall's value by
 * tag into the shared blood field and compares it with its last seen value. IfBreak then checks
 * all four walls: the first instance to see one at 0 or below hides it, spawns the break sound and
 * a two-second debris effect, clears that wall's flag and hides the break prompt.
 */
using UnityEngine;

public class BreakWall : MonoBehaviour
{
	/// <summary>
	/// A wall counts as broken once its value is 0 or below.
	/// </summary>
	public static int blood0;
	public static int blood1;
	public static int blood2;
	public static int blood3;
	public static int blood;
	
	public GameObject wall0;
	public GameObject wall1;
	public GameObject wall2;
	public GameObject wall3;
	public GameObject boomWall;
	/// <summary>
	/// Static, so each wall's break effects run once across all instances.
	/// </summary>
	static bool ifWall0;
	static bool ifWall1;
	static bool ifWall2;
	static bool ifWall3;
	
	public UILabel toBreakWall;

	public AudioSource audioWallBreak;


	/// <summary>
	/// Last value this instance reacted to; any drop below it triggers the red flash.
	/// </summary>
	int curBlood;
	void Start () {
		blood0 = 1000;
		blood1 = 1000;
		blood2 = 1000;
		blood3 = 1000;
		ifWall0 = true;
		ifWall1 = true;
		ifWall2 = true;
		ifWall3 = true;
		if(gameObject.tag == "Wall0"){
			blood = blood0;
		}
		else if(gameObject.tag == "Wall1")
		{
			blood = blood1;
		}
		else if(gameObject.tag == "Wall2")
		{
			blood = blood2;
		}
		else if(gameObject.tag == "Wall3")
		{
			blood = blood3;
		}
		// Matches the reset value, so no flash happens on the first frame.
		curBlood = 1000;
	}
	
	void Update () {
		GetBlood();
		if(blood < curBlood){
				// Sets red to full while keeping green and blue.
				gameObject.renderer.material.color = new Color(1f,renderer.material.color.g,renderer.material.color.b);
				curBlood = blood;
		}
		else if(gameObject.renderer.material.color.r > 0.6f)
		{
			// Lerp by deltaTime closes a fraction of the gap each frame, e.g. at 60 fps red goes
			// from 1.0 to about 0.993, so it eases toward 0.6.
			gameObject.renderer.material.color = new Color(Mathf.Lerp(gameObject.renderer.material.color.r,0.6f,Time.deltaTime),renderer.material.color.g,renderer.material.color.b);
		}
		IfBreak();
	}
	
	void IfBreak(){
		// The flag stops the sound and debris from spawning again on later frames.
		if(blood0 <= 0 && ifWall0){
			Instantiate(audioWallBreak,wall0.transform.position,wall0.transform.rotation);
			wall0.SetActive(false);
			GameObject g = Instantiate(boomWall,wall0.transform.position,wall0.transform.rotation) as GameObject;
			Destroy(g,2);
			ifWall0 = false;
			toBreakWall.gameObject.SetActive(false);
		}
		if(blood1 <= 0 && ifWall1){
			Instantiate(audioWallBreak,wall1.transform.position,wall1.transform.rotation);
			wall1.SetActive(false);
			GameObject g = Instantiate(boomWall,wall1.transform.position,wall1.transform.rotation) as GameObject;
			Destroy(g,2);
			ifWall1 = false;
			toBreakWall.gameObject.SetActive(false);
		}
		if(blood2 <= 0 && ifWall2){
			Instantiate(audioWallBreak,wall2.transform.position,wall2.transform.rotation);
			wall2.SetActive(false);
			GameObject g = Instantiate(boomWall,wall2.transform.position,wall2.transform.rotation) as GameObject;
			Destroy(g,2);
			ifWall2 = false;
			toBreakWall.gameObject.SetActive(false);
		}
		if(blood3 <= 0 && ifWall3){
			Instantiate(audioWallBreak,wall3.transform.position,wall3.transform.rotation);
			wall3.SetActive(false);
			GameObject g = Instantiate(boomWall,wall3.transform.position,wall3.transform.rotation) as GameObject;
			Destroy(g,2);
			ifWall3 = false;
			toBreakWall.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// blood is static, so each instance overwrites it right before comparing in Update.
	/// </summary>
	void GetBlood(){
		if(gameObject.tag == "Wall0"){
			blood =blood0;
		}
		else if(gameObject.tag == "Wall1")
		{
			blood =blood1;
		}
		else if(gameObject.tag == "Wall2")
		{
			blood =blood2;
		}
		else if(gameObject.tag == "Wall3")
		{
			blood =blood3;
		}
	}
}
