/*
 * While a rigidbody stays in this trigger, every physics step overwrites its velocity with (addx,
 * addy, addz).
 */
using UnityEngine;

[System.Serializable]
public class force : MonoBehaviour
{
    public float addx;
    public float addy;
    public float addz;

    public void OnTriggerStay (Collider other)
    {
        if (other.attachedRigidbody)
        {
            Vector3 velocity;
            // Vector3 is a struct, so each axis is changed on a copy and then written back.
            velocity = other.attachedRigidbody.velocity;
            velocity.x = addx;
            other.attachedRigidbody.velocity = velocity;
            velocity = other.attachedRigidbody.velocity;
            velocity.y = addy;
            other.attachedRigidbody.velocity = velocity;
            velocity = other.attachedRigidbody.velocity;
            velocity.z = addz;
            other.attachedRigidbody.velocity = velocity;
        }
    }

    public void  Main ()
    {
    }
}
