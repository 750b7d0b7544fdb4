/*
 * Draws a centred start menu whose buttons depend on the saved progress value, the highest scene
 * index reached so far. Progress 0 or 1 offers only a new game, which loads the scene named in
 * level. Progress 2 to 6 adds continue, which loads the scene at that saved index. Exactly 7 shows
 * one button for each scene index from 1 to 6.
 */
using UnityEngine;

[System.Serializable]
public class LoaderMenu : MonoBehaviour
{
    public string level;

    public LoaderMenu()
    {
        // Default scene name for new game; an Inspector value on the component replaces it after
        // construction.
        level = "level1";
    }
    public void  OnGUI ()
    {
        if (PlayerPrefs.GetInt("progress", 0) <= 1)
        {
            GUI.Box(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 30, 100, 50), "Loader Menu");
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 10, 80, 20), "new game"))
                Application.LoadLevel(level);
        }
        // A progress value above 7 falls in none of the three ranges, so no menu is drawn at all.
        if (PlayerPrefs.GetInt("progress", 0) > 1 && PlayerPrefs.GetInt("progress", 0) < 7)
        {
            GUI.Box(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 55, 100, 100), "Loader Menu");
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 20, 80, 20), "new game"))
                Application.LoadLevel(level);
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 + 10, 80, 20), "continue"))
                Application.LoadLevel(PlayerPrefs.GetInt("progress", 0));
        }
        if (PlayerPrefs.GetInt("progress", 0) == 7)
        {
            // The box is 220 tall to hold six buttons spaced 30 apart, running from centre minus
            // 90 to centre plus 60.
            GUI.Box(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 120, 100, 220), "Loader Menu");
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 90, 80, 20), "level 1"))
                Application.LoadLevel(1);
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 60, 80, 20), "level 2"))
                Application.LoadLevel(2);
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 30, 80, 20), "level 3"))
                Application.LoadLevel(3);
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 - 0, 80, 20), "level 4"))
                Application.LoadLevel(4);
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 + 30, 80, 20), "level 5"))
                Application.LoadLevel(5);
            if (GUI.Button(new Rect(Screen.width / 2 - 40, Screen.height / 2 + 60, 80, 20), "level 6"))
                Application.LoadLevel(6);
        }
    }   
    

    public void  Main ()
    {
    }
}
