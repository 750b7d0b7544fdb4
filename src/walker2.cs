/*
 * Drives a rigidbody player. Each physics step turns axis input into a target velocity in local
 * axes and applies the clamped velocity change needed to reach it. Collision callbacks set the
 * ground, ladder and gravity flags, which the next FixedUpdate reads and then clears, so the flags
 * hold only while contacts keep being reported. On a ladder, vertical input climbs and the custom
 * gravity is skipped.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody), typeof(CapsuleCollider))]
public class walker2 : MonoBehaviour
{
    public Transform playerCamera;
    public float speed = 10.0f;
    public float gravity = 10.0f;
    bool applyGravity = true;
    public float maxVelocityChange = 10.0f;
    public bool canJump = true;
    bool validSurface = true;
    bool climbing;
    Vector3 ladderNormal;
    public float jumpHeight = 1.0f;
    public float slopeLimit = 45f;
    public float slopeMovementModifier = 3f;
    float currentSlopeAngle;

    public void  Awake ()
    {
        GetComponent<Rigidbody>().freezeRotation = true;
        // Built-in gravity is off because FixedUpdate adds its own, which it can skip on ladders.
        GetComponent<Rigidbody>().useGravity = false;
    }

    public void  FixedUpdate ()
    {
        Vector3 relativeVelocity;
        Vector3 velocityChange;
        Vector3 targetVelocity;
        if (climbing)
        {
            float vertical = Input.GetAxis("Vertical");
            targetVelocity = new Vector3(0, vertical * speed, 0);
            // Except when moving down without ground contact, the target also shifts against
            // ladderNormal by vertical units.
            if (validSurface || !(vertical <= 0))
                targetVelocity -= ladderNormal * vertical;
        }
        else
        {
            targetVelocity = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            targetVelocity *= speed;
        }
        relativeVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
        velocityChange = targetVelocity - relativeVelocity;
        // Reversing from full speed 10 asks for a change of 20, which is clamped to 10 per step on
        // x and z.
        velocityChange.x = Mathf.Clamp(velocityChange.x, -maxVelocityChange, maxVelocityChange);
        // Vertical velocity is corrected only on a ladder, so falls and jumps keep their speed.
        if (!climbing)
            velocityChange.y = 0;
        velocityChange.z = Mathf.Clamp(velocityChange.z, -maxVelocityChange, maxVelocityChange);
        GetComponent<Rigidbody>().AddRelativeForce(velocityChange, ForceMode.VelocityChange);
        // Jump is applied on every step the button is held with ground contact; on a ladder
        // without ground contact it nudges the player 0.1 forward instead.
        if (canJump && Input.GetButton("Jump"))
            if (validSurface)
                GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, CalculateJumpVerticalSpeed(), 0), ForceMode.VelocityChange);
            else
                if (climbing)
                    GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0, 0.1f), ForceMode.VelocityChange);
        // Scaling the force by mass gives an acceleration of gravity whatever the body's mass.
        if (applyGravity)
            GetComponent<Rigidbody>().AddForce(new Vector3(0, -gravity * GetComponent<Rigidbody>().mass, 0));
        validSurface = false;
        climbing = false;
        applyGravity = true;
    }
    public void  OnCollisionStay (Collision collisionInfo)
    {
        int i = 0;
        ContactPoint[] contacts = collisionInfo.contacts;
        int contactCount = contacts.Length;
        while (i < contactCount)
        {
            ContactPoint contact = contacts[i];
            float angle = Vector3.Angle(Vector3.up, contact.normal);
            // Only contacts flatter than slopeLimit count as ground: with a limit of 45, a 30
            // degree normal qualifies but a 45 degree one does not.
            if (!(angle >= slopeLimit))
            {
                Debug.DrawRay(contact.point, contact.normal, Color.white);
                validSurface = true;
                currentSlopeAngle = angle;
                // Standing on a Mover parents the player to it, so the platform carries the
                // player.
                if (contact.otherCollider.CompareTag("Mover"))
                    transform.parent = contact.otherCollider.transform;
            }
            if (contact.otherCollider.CompareTag("Ladder"))
            {
                climbing = true;
                applyGravity = false;
                ladderNormal = contact.normal;
            }
            i++;
        }
    }

    public void  OnCollisionExit (Collision collisionInfo)
    {
        if (collisionInfo.collider.CompareTag("Mover"))
            transform.parent = null;
        if (collisionInfo.collider.CompareTag("Ladder"))
        {
            Vector3 velocity = GetComponent<Rigidbody>().velocity;
            // Leaving a ladder divides vertical speed by speed, so a climb at 10 with speed 10
            // exits at 1.
            velocity.y /= speed;
            GetComponent<Rigidbody>().velocity = velocity;
        }
    }

    public float CalculateJumpVerticalSpeed ()
    {
        // From v² = 2gh, a jumpHeight of 1 and gravity of 10 give about 4.47.
        return Mathf.Sqrt(2 * jumpHeight * gravity);
    }

    public void Main ()
    {
    }
}
