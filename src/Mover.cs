/*
 * Measures this object's own velocity each frame from its change in position. When a rigidbody
 * leaves contact, it receives that velocity as an instant change, so it keeps the momentum it was
 * carried with.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Collider))]
public class Mover : MonoBehaviour
{
    Vector3 previousPosition;
    Vector3 myVelocity;

    public void  LateUpdate ()
    {
        myVelocity = (transform.position - previousPosition) / Time.deltaTime;
        previousPosition = transform.position;
    }

    public void  OnCollisionExit (Collision collisionInfo)
    {
        if (collisionInfo.rigidbody)
        {
            Debug.Log("Applying inertia: " + myVelocity);
            collisionInfo.rigidbody.AddForce(myVelocity, ForceMode.VelocityChange);
        }
    }

    public void  Main ()
    {
    }
}
