/*
 * At start, fetches text from a web endpoint and shows it in the attached GUIText. Each Space
 * release posts a fixed name and score as form fields, logging the reply or error.
 */
using UnityEngine;
using System.Collections;


public class Json : MonoBehaviour {
    void Start()
    {
        StartCoroutine(getInformation());
    }

   void Update()
    {
        // GetKeyUp fires once per release, so holding Space sends one request.
        if ((Input.GetKeyUp(KeyCode.Space)))
        {
            StartCoroutine(sendInformation("test user ", 131313));
            Debug.Log("shang chaun le me ");
        }

    }


   
   IEnumerator getInformation()
   {
       string url = "http://203.0.113.10/information.php";
       WWW w = new WWW(url);
       yield return w;
       if (!w.isDone)
       {
           yield return w;
           Debug.Log("is done");
       }
       if (w.error != null)
       {
           Debug.Log("w error ");
       }
       else
       {

           Debug.Log("else");

           Debug.Log(w.text);

           // Shown only when the request has no error.
           gameObject.guiText.text = w.text;
       }
       yield return 0;

   }


   IEnumerator sendInformation(string name, int score)
   {
       WWWForm w = new WWWForm();
       w.AddField("name", name);
       w.AddField("score", score);

       // Passing a WWWForm makes this a POST with the fields in the body.
       WWW send = new WWW("http://203.0.113.10/informationAdd.php?", w);
       yield return send;
       if (send.error != null)
       {
           Debug.Log(send.error);
       }
       else
       {
           Debug.Log(send.text);

       }
   }
}
