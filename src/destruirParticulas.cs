/*
 * Calls Destroy on the assigned particula object, with a one-second delay, on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class destruirParticulas : MonoBehaviour
{
    public GameObject particula;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Destroy(particula, (float)1);
    }

    public virtual void Main()
    {
    }
}
