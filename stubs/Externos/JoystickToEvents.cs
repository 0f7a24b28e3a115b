// Stand-in for the JoystickToEvents class of Unity's Mecanim locomotion sample, written from its
// callers: the input axes, seen from the camera, become a speed and a direction for Locomotion.
using UnityEngine;

public class JoystickToEvents : MonoBehaviour
{
    /// <summary>
    /// speed is the stick's length (0..1); direction is the signed angle from the character's
    /// forward to the stick's direction in the camera's frame, as a fraction of 180 degrees.
    /// </summary>
    public static void Do(Transform root, Transform camera, ref float speed, ref float direction)
    {
        Vector3 eje = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        speed = Mathf.Clamp(eje.magnitude, 0, 1);
        direction = 0f;
        if (speed < 0.01f) return;
        Vector3 adelante = camera.forward;
        adelante.y = 0;
        adelante.Normalize();
        Vector3 derecha = Vector3.Cross(Vector3.up, adelante);
        Vector3 deseada = adelante * eje.z + derecha * eje.x;
        Vector3 frente = root.forward;
        frente.y = 0;
        float angulo = Vector3.Angle(frente, deseada);
        if (Vector3.Cross(frente, deseada).y < 0) angulo = -angulo;
        direction = angulo / 180f;
    }
}
