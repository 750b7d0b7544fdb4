/*
 * Main and Update have empty bodies, so the component does nothing.
 */
using UnityEngine;

[System.Serializable]
public class forceadd : MonoBehaviour
{

    public void Main ()
    {
    }

    public void Update(){}
}
