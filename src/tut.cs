/*
 * Runs a one-time tutorial. The first time bolum is 1 while the tut flag is unset, it sets the
 * flag, shows the tutorial panels, hides move after 3 s, and at 10 s nearly freezes time and shows
 * the pause hint. The two buttons then step through the remaining hint screens, ending with time
 * fully stopped.
 */
using UnityEngine;

public class tut : MonoBehaviour {
    public GameObject move;
    public GameObject geneltut;
    public GameObject pausetut;
    public GameObject genelpaused;
    public GameObject control;
    void Start () {
	if (PlayerPrefs.GetInt("bolum")==1 && PlayerPrefs.GetInt("tut")==0)
        {
            PlayerPrefs.SetInt("tut", 1);
            Invoke("movekapat", 3);
            geneltut.SetActive(true);
            move.SetActive(true);
            Invoke("pauseZamani", 10);
        }
	}
    void movekapat()
    {
        move.SetActive(false);
    }
    public void pauseZamani()
    {
        Time.timeScale =0.0001f;
        pausetut.SetActive(true);
    }
    public void pausebutonTut()
    {
        pausetut.SetActive(false);
        genelpaused.SetActive(true);
        control.SetActive(true);
    }
    public void handbutton()
    {
        geneltut.SetActive(false);
        control.SetActive(false);
        Time.timeScale = 0f;
    }
}
