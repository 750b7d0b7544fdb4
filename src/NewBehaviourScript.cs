/*
 * Bobs the object up and down on a sine wave around the height it had at Awake, completing one
 * cycle every 1/timeScale seconds.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{

    public float timeScale = 0.1f;
    public float moveDistance = 2.0f;
    public float baseHeight;

    public void  Update ()
    {
        float t = Mathf.Repeat(Time.time * timeScale, 1.0f);
        float f = Mathf.Lerp(0, Mathf.PI * 2, t);
        // Subtracting the sine makes it dip first: at t = 0.25 it sits moveDistance below base.
        float newHeight = baseHeight - moveDistance * Mathf.Sin(f);
        Vector3 position = transform.position;
        position.y = newHeight;
        transform.position = position;
    }

    public void  Awake ()
    {
        baseHeight = transform.position.y;
    }
}
