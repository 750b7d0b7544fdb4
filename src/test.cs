/*
 * Waits ten seconds and spawns cube at this position, then destroys its own object one frame
 * later.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class test : MonoBehaviour
{
    public Transform cube;

    public IEnumerator Start ()
    {
    	yield return new WaitForSeconds(10.0f);
    	Instantiate(cube, transform.position, Quaternion.identity);
    	yield return null;
    	Destroy(gameObject);
    }

    public void  Main ()
    {
    }
}
