using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each from a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the host's part, as example/ does: builds objects, steps frames, clicks, hands contacts.</summary>
public abstract class Host
{
    protected Host() => Engine.Reset();

    protected static T Add<T>(float x = 0, float y = 0, float z = 0, string tag = "Untagged") where T : Component
    {
        var o = new GameObject(typeof(T).Name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        return o.AddComponent<T>();
    }

    protected static void Steps(int frames)
    {
        for (int i = 0; i < frames; i++)
            Engine.Step();
    }

    protected static void Click(float x, float y)
    {
        GUI.click = (x, y);
        Engine.Step();
    }

    protected static Collision Touch(Collider other, Vector3 normal) => new Collision
    {
        collider = other,
        contacts = new[] { new ContactPoint { normal = normal, otherCollider = other } }
    };
}
