/*
 * On start, shows a loading message in the attached GUIText and fetches the high-score list,
 * replacing the text with the reply or printing the error. PostScores sends name and score as a
 * GET query.
 */
using UnityEngine;
using System.Collections;

public class HSController : MonoBehaviour {

    private string secretKey = "YOUR_SECRET_KEY";  //skey设置
    public string addScoreURL = "http://203.0.113.10/addscore.php?"; //url设置
    public string highscoreURL ="http://203.0.113.10/display.php";

    void Start () {
        StartCoroutine(GetScores());
    }

    IEnumerator PostScores(string name, int score)
    {  //score为通过参数传进来的属性
        // Escaping keeps spaces or ampersands in a name from breaking the query string.
        string post_url = addScoreURL + "name=" + WWW.EscapeURL(name) + "&score=" + score;
        WWW hs_post = new WWW(post_url);
        yield return hs_post;
        if (hs_post.error != null)
        {
            print("There was an error posting the high score: " + hs_post.error);
        }
    }

    IEnumerator GetScores()
    {
        gameObject.guiText.text = "Loading Scores";
        WWW hs_get = new WWW(highscoreURL);
        // Yielding the WWW resumes the coroutine after the download finishes.
        yield return hs_get;
        if (hs_get.error != null)
        {
            print("There was an error getting the high score: " + hs_get.error);
        }
        else {
            gameObject.guiText.text = hs_get.text;
        }
    }



}
