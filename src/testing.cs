/*
 * While a body stays in this trigger, applies a horizontal force based on the body's bearing in
 * the trigger's local space, and holds the body's upward speed at upwardSpeed.
 */
using UnityEngine;

[System.Serializable]
public class testing : MonoBehaviour
{
    public int horizontalForce;
    public int upwardSpeed;

    public testing()
    {
        horizontalForce = 20;
        upwardSpeed = 5;
    }
    public void OnTriggerStay (Collider target)
    {
        Vector3 localTarget = transform.InverseTransformPoint(target.transform.position);
        float angle = Mathf.Atan2(localTarget.x, localTarget.z);
        // Adding 90 degrees turns the bearing into a force pointing back toward the centre: a body
        // straight ahead, at angle 0, gets (0, 0, -horizontalForce).
        angle += Mathf.PI / 2;
        target.attachedRigidbody.AddForce(new Vector3(Mathf.Cos(angle) * horizontalForce, 0, -Mathf.Sin(angle) * horizontalForce));
        Vector3 velocity = target.attachedRigidbody.velocity;
        velocity.y = upwardSpeed;
        target.attachedRigidbody.velocity = velocity;
    }

    public void  Main ()
    {
    }
}
