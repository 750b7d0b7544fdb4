/*
 * A button in the top-left corner resets the saved progress value to 0.
 */
using UnityEngine;

[System.Serializable]
public class resetprogress : MonoBehaviour
{

    public void  OnGUI ()
    {
        if (GUI.Button(new Rect(25, 25, 100, 40), "delete save \n progress"))
            PlayerPrefs.SetInt("progress", 0);
    }

    public void  Main ()
    {
    }
}
