/*
 * When the scene starts, raises saved progress to level but never lowers it.
 */
using UnityEngine;

[System.Serializable]
public class saveprogress : MonoBehaviour
{
    public int level;

    public saveprogress()
    {
        level = 1;
    }
    public void  Start ()
    {
        if (PlayerPrefs.GetInt("progress", 0) < level)
            PlayerPrefs.SetInt("progress", level);
    }

    public void  Main ()
    {
    }
}
