/*
 * Turns this object part of the way toward the target's rotation each frame using Slerp. The
 * fraction is Time.deltaTime times smoothTime, which defaults to 0.3.
 */
using System;
using UnityEngine;

[Serializable]
public class mantiendiyeah : MonoBehaviour
{
    public Transform target;

    public float smoothTime;

    private float yVelocity;

    private float xVelocity;

    public mantiendiyeah()
    {
        smoothTime = 0.3f;
    }

    public virtual void Update()
    {
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(target.eulerAngles.x, target.eulerAngles.y, target.eulerAngles.z), Time.deltaTime * smoothTime);
    }

    public virtual void Main()
    {
    }
}
