using UnityEngine;

[System.Serializable]
public class force : MonoBehaviour
{
    public float addx;
    public float addy;
    public float addz;

    /// <summary>
    /// Runs every physics step while inside and replaces each velocity axis rather than adding to
    /// it, so a 0 stops motion on that axis.
    /// </summary>
    public void OnTriggerStay (Collider other)
    {
        // Colliders without a rigidbody are ignored.
        if (other.attachedRigidbody)
        {
            float temp_velocityfloat;
            Vector3 temp_otherattachedRigidbodyvelocity;
            // Each axis is written on its own, so the other two keep their current values until
            // they are overwritten.
            temp_velocityfloat = addx;
            temp_otherattachedRigidbodyvelocity = other.attachedRigidbody.velocity;
            temp_otherattachedRigidbodyvelocity.x = temp_velocityfloat;
            other.attachedRigidbody.velocity = temp_otherattachedRigidbodyvelocity;
            temp_velocityfloat = addy;
            temp_otherattachedRigidbodyvelocity = other.attachedRigidbody.velocity;
            temp_otherattachedRigidbodyvelocity.y = temp_velocityfloat;
            other.attachedRigidbody.velocity = temp_otherattachedRigidbodyvelocity;
            temp_velocityfloat = addz;
            temp_otherattachedRigidbodyvelocity = other.attachedRigidbody.velocity;
            temp_otherattachedRigidbodyvelocity.z = temp_velocityfloat;
            other.attachedRigidbody.velocity = temp_otherattachedRigidbodyvelocity;
        }
    }

    public void  Main ()
    {
    }
}
