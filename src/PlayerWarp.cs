/*
 * Moves any object tagged Player that enters this trigger to WarpPoint's position.
 */
using UnityEngine;

[System.Serializable]
public class PlayerWarp : MonoBehaviour
{
    public Transform WarpPoint;

    public void  OnTriggerEnter (Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
            other.gameObject.transform.position = WarpPoint.position;
    }

    public void  Main ()
    {
    }
}
