using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{

    public float timeScale = 0.1f;
    public float moveDistance = 2.0f;
    public object  baseHeight;

    public void  Update ()
    {
        // t wraps into [0,1), so one full up-and-down cycle lasts 1/timeScale seconds; at 0.1 that
        // is 10 s.
        float t = Mathf.Repeat(Time.time * timeScale, 1.0f);
        float f = Mathf.Lerp(0, Mathf.PI * 2, t);
        // Height swings between baseHeight - moveDistance and baseHeight + moveDistance.
        float newHeight = ((float)baseHeight) - moveDistance * Mathf.Sin(f);
        Vector3 temp_transform_position;
        float temp_yfloat;
        temp_transform_position = transform.position;
        temp_transform_position.y = temp_yfloat = newHeight;
        transform.position = temp_transform_position;
    }

    public void  Awake ()
    {
        baseHeight = transform.position.y;
    }
}
