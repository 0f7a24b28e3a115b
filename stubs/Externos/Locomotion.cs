// Stand-in for the Locomotion class of Unity's Mecanim locomotion sample, written from its
// callers: it feeds the character's Animator with a speed and a direction.
using UnityEngine;

public class Locomotion
{
    const float amortiguarVelocidad = 0.1f;
    const float amortiguarDireccion = 0.25f;
    readonly Animator animator;

    public Locomotion(Animator animator) { this.animator = animator; }

    /// <summary>Sets "Speed" and "Direction" (degrees) on the animator, damped over the frame.</summary>
    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed, amortiguarVelocidad, Time.deltaTime);
        animator.SetFloat("Direction", direction, amortiguarDireccion, Time.deltaTime);
    }
}
