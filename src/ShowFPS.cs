/*
 * Shows a frame rate averaged over f_UpdateInterval seconds, two AndroidPlayer values and the text
 * a web request returned. Update counts frames and recomputes the rate once per interval.
 * Releasing F8 starts SQL, which stores the request in www, and OnGUI shows its text once it is done.
 */
using UnityEngine;
using System.Collections;

public class ShowFPS : MonoBehaviour
{

	public float f_UpdateInterval = 0.5f;
	private float f_LastInterval;
	private int i_Frames = 0;
	private float f_Fps;

	public WWW www;
	// Use this for initialization
	void Start()
	{
		// Real time is used so that Time.timeScale does not skew the measured rate.
		f_LastInterval = Time.realtimeSinceStartup;
		i_Frames = 0;
	}

	void OnGUI()
	{
	    GUI.Label(new Rect(Screen.width-150, 50, 200, 200), "FPS:" + f_Fps.ToString("f2") + "\n雷区：" + AndroidPlayer.roadTrigger + "\n飞机区域：" + AndroidPlayer.areaTrigger);
	    GUI.color = Color.red;
		if (www != null && www.isDone && www.text != null)
		{
			GUILayout.Label(string.Empty + www.text); //打印下从服务器获取的信息内容。
		}
    }

	void Update()
	{

		if (Input.GetKeyUp(KeyCode.F8))
		{
			StartCoroutine(SQL());
		}
		++i_Frames;  //统计帧数

		if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
		{
			// For example, 30 frames over 0.52 s gives 57.69, which "f2" shows with two decimals.
			f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);  //统计从f_UpdateInterval秒内帧数
			i_Frames = 0;
			f_LastInterval = Time.realtimeSinceStartup;
		}
	}

	IEnumerator SQL()
	{
		Debug.Log("要开始链接了。。。");
		www = new WWW("http://203.0.113.10/countTest.php");//创建www的一个强制查询服务器的连接，确切说叫做查询服务器。
		if (www.progress == 1)//通过progress来查看下下载进度，可以打印下。
		{
			Debug.Log(www.text + "怎么没有内容");
		}
		yield return www;//查询结束之后将信息返回给调用者
	}
}
