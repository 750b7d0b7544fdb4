/*
 * Any collider entering this trigger loads the scene at build index level.
 */
using UnityEngine;

[System.Serializable]
public class LevelTrigger : MonoBehaviour
{
    public int level;

    public void  OnTriggerEnter (Collider other)
    {
        Application.LoadLevel(level);
    }

    public void  Main ()
    {
    }
}
