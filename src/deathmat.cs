/*
 * Each frame, moves this object back to pstart as soon as its height drops below minLimit.
 */
using UnityEngine;

[System.Serializable]
public class deathmat : MonoBehaviour
{
    public float minLimit;

    public Vector3 pstart = Vector3.zero;

    public void  Update ()
    {
        if (!(gameObject.transform.position.y >= minLimit))
            gameObject.transform.position = pstart;
    }

    public void  Main ()
    {
    }
}
