/*
 * Draws two buttons in the top-right corner. One toggles fullscreen and relabels itself. The other
 * opens a quit page or loads scene index 0, depending on quitGame.
 */
using UnityEngine;

[System.Serializable]
public class ScreenControls : MonoBehaviour
{
    public bool quitGame;
    public string textval = "return";
    public string full = "full";

    public void  OnGUI ()
    {
        if (GUI.Button(new Rect(Screen.width - 60, 10, 50, 20), full))
        {
            Screen.fullScreen = !Screen.fullScreen;
            if (Screen.fullScreen)
                full = "full";
            else
                full = "normal";
        }
        if (GUI.Button(new Rect(Screen.width - 60, 40, 50, 20), textval))
            if (quitGame)
                Application.OpenURL(@"quit.html");
            else
                Application.LoadLevel(0);
    }

    public void  Awake ()
    {
        // The label is chosen from the fullscreen state at startup.
        if (Screen.fullScreen)
            full = "normal";
        else
            full = "full";
        // quitGame also changes the second button's label from return to quit.
        if (quitGame)
            textval = "quit";
    }
}
