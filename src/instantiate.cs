/*
 * On its first collision, spawns one cube at its own position, turns red and destroys itself one
 * second later.
 */
using UnityEngine;

[System.Serializable]
public class instantiate : MonoBehaviour
{
    public Transform cube;
    int limiter;

    public instantiate()
    {
        limiter = 1;
    }
    public void  OnCollisionEnter ()
    {
        if (limiter == 1)
        {
            Instantiate(cube, transform.position, Quaternion.identity);
            // Clearing limiter stops further collisions during that second from spawning more
            // cubes.
            limiter = 0;
        }
        gameObject.GetComponent<Renderer>().material.color = Color.red;
        Destroy(gameObject, 1.0f);
    }

    public void  Main ()
    {
    }
}
