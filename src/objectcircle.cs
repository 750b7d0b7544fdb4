/*
 * Each physics step, places the object on an ellipse centred on its Awake position and spanned by
 * majorVector and minorVector, one lap every 1/timeScale seconds.
 */
using UnityEngine;

[System.Serializable]
public class objectcircle : MonoBehaviour
{
    public float timeScale = 0.1f;
    public Vector3 majorVector = Vector3.zero;
    public Vector3 minorVector = Vector3.zero;
    UnityScript.Lang.Array objectsOnTop = new UnityScript.Lang.Array();
    Vector3 startPosition;

    public void  FixedUpdate ()
    {
        float t = Mathf.Repeat(Time.time * timeScale, 1.0f) * 2 * Mathf.PI;
        Vector3 majorOffset = majorVector * Mathf.Sin(t);
        Vector3 minorOffset = minorVector * Mathf.Cos(t);
        Vector3 newLocalPosition = startPosition - majorOffset - minorOffset;
        // Translate moves in local space by default, so this offset lands on the computed point
        // only while the object is unrotated.
        transform.Translate(newLocalPosition - transform.position);
    }

    public void  Awake ()
    {
        startPosition = transform.position;
    }
}
