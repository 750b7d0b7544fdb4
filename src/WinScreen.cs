/*
 * Draws the youwin texture at its native size, centred on screen, on every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class WinScreen : MonoBehaviour
{
    public Texture2D youwin;

    public void  OnGUI ()
    {
        GUI.Label(new Rect(Screen.width / 2 - youwin.width / 2, Screen.height / 2 - youwin.height / 2, youwin.width, youwin.height), youwin);
    }

    public void  Main ()
    {
    }
}
