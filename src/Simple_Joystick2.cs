/*
 * A second on-screen thumbstick that works like Simple_Joystick1, with mouse or single-touch
 * tracking, a clamped knob and static axis values, but is also tied to the Jugabilidad arm and
 * strike state. Pressing it clears the strike flags, lowers valorAgilidadBrazos to 0.01 and damps
 * the two arm animator parameters toward zero. reset_joystick restores valorAgilidadBrazos to 5
 * and sets estaEnGolpe from Jugabilidad.EstaPosPrepararGolpe(). Here seEstaMovimiendo is static,
 * so code outside the instance can read whether the stick is being dragged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Simple_Joystick2 : MonoBehaviour
{
    public GameObject textx, texty, finger;

    public int IdDedo = -1;

    private float velocidad_movimiento = 100.0f;
    private object orientacion_pantalla;
    private int lastFingerId = -1;
    private float radio;
    private Vector3 delta;
    private bool haTocadoConRaton = false;
    public static bool haPulsadoEnJoystick2 = false;
    /// <summary>
    /// Static, unlike the same field in Simple_Joystick1, so it is shared by all instances.
    /// </summary>
    public static bool seEstaMovimiendo = false;
    public static bool HaSalidoDelJoystick = true;
    public static float joystick_x, joystick_y;
    public Image base_joystick;
    public Image joystick;
    
    // Funciones
    public virtual void Limitar_distancia_joystick(Vector2 TouchPos)
    {
        // Recomputed every frame, so a resolution change takes effect at once. This rounded value
        // is the one calcular_valor_movimiento divides by.
        radio = Mathf.RoundToInt(Screen.width * base_joystick.rectTransform.rect.width / 2 / 800); 
        if (!(Vector2.Distance(base_joystick.rectTransform.position, TouchPos) <= radio)
        ) {
            Vector2 desplazamiento = TouchPos - (Vector2)base_joystick.rectTransform.position;
            desplazamiento = Vector2.ClampMagnitude(desplazamiento, radio);
            TouchPos = base_joystick.rectTransform.position + (Vector3)desplazamiento;
        }
        // With t = 100 * deltaTime, any frame longer than 10 ms gives t above 1, which Lerp
        // clamps, so the knob snaps to the clamped target.
        Vector2 finalPos = Vector2.Lerp(joystick.rectTransform.position, TouchPos, velocidad_movimiento * Time.deltaTime);
        joystick.rectTransform.position = finalPos;
    }

    public virtual void reset_joystick()
    {
        joystick.transform.localPosition = base_joystick.transform.localPosition;
        lastFingerId = -1;
        joystick_x = 0;
        joystick_y = 0;
        // After release, estaEnGolpe simply mirrors what EstaPosPrepararGolpe reports at that
        // moment.
        if (Jugabilidad.EstaPosPrepararGolpe() == true) { Jugabilidad.estaEnGolpe = true; } else { Jugabilidad.estaEnGolpe = false; }
        
        // Restores the arm damping value that the press lowered to 0.01.
        Jugabilidad.valorAgilidadBrazos = 5.0f;
        haPulsadoEnJoystick2 = false;
        seEstaMovimiendo = false;
    }

    public virtual void calcular_valor_movimiento(Vector2 pos_joystick)
    {
        // Rounded pixel offset divided by radio. An offset of -50 with radio 200 gives -0.25.
        joystick_x = Mathf.Round(pos_joystick.x - base_joystick.rectTransform.position.x) / radio;
        joystick_y = Mathf.Round(pos_joystick.y - base_joystick.rectTransform.position.y) / radio;
    }
    public virtual void HaTocadoEnJoystick2()
    {
        // Both branches apply the same Jugabilidad changes. The mouse branch returns before the
        // touch scan, so IdDedo is left unchanged.
        if (Input.touchCount == 0 && Input.GetMouseButtonDown(
            0
        )) {
            haTocadoConRaton = true;
            haPulsadoEnJoystick2 = true;
            Jugabilidad.estaEnGolpe = false;
            Jugabilidad.resetearGolpe = false;
            Jugabilidad.valorAgilidadBrazos = 0.01f;
            // Called once, SetFloat with a damp time applies one damped step toward 0 for this
            // frame. The small damp time of 0.01 makes that step close to the full distance.
            Jugabilidad.animPersonaje.SetFloat("valorVelocidadBrazos", 0.0f, Jugabilidad.valorAgilidadBrazos, Time.deltaTime);
            Jugabilidad.animPersonaje.SetFloat("valorDireccionBrazos", 0.0f, Jugabilidad.valorAgilidadBrazos, Time.deltaTime);
            return;
        }
        haTocadoConRaton = false;
        haPulsadoEnJoystick2 = true; // Estado de que ha tocado en el joystick
        Jugabilidad.estaEnGolpe = false;
        Jugabilidad.resetearGolpe = false;
        Jugabilidad.valorAgilidadBrazos = 0.01f;
        Jugabilidad.animPersonaje.SetFloat("valorVelocidadBrazos", 0.0f, Jugabilidad.valorAgilidadBrazos, Time.deltaTime);
        Jugabilidad.animPersonaje.SetFloat("valorDireccionBrazos", 0.0f, Jugabilidad.valorAgilidadBrazos, Time.deltaTime);
        // De entre todos los dedos que hay detectados en ese momento, me recorro todos para ver si alguno ha tocado en la base
        var dedos = Input.touches;
        // If several touches begin together, the last one in the Began phase wins.
        for (int i = 0, len = dedos.Length; i < len; i++) {
            var dedoPulsado = dedos[i];
            if (dedoPulsado.phase == TouchPhase.Began) {
                IdDedo = dedoPulsado.fingerId;
            }
        }
    }
    public virtual void SeEstaMovimiendo()
    {
        if (haTocadoConRaton) {
            seEstaMovimiendo = true;
        } else {
            var dedos = Input.touches;
            for (int i = 0, len = dedos.Length; i < len; i++) {
                // Tracking starts only if the finger recorded at press time is still among the
                // current touches.
                if (dedos[i].fingerId == IdDedo) {
                    seEstaMovimiendo = true;
                    haTocadoConRaton = false;
                }
            }
        }
    }
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    public virtual void Start()
    {
        // Only the radius is set here. The static flags are not cleared as they are in
        // Simple_Joystick1, so they keep whatever value they already hold.
        radio = Screen.width * base_joystick.rectTransform.rect.width / 2 / 800;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (!(seEstaMovimiendo)) {
            return;
        }
        if (haTocadoConRaton) {
            delta = Input.mousePosition;
        } else {
            // If the tracked finger is gone, delta keeps its previous value.
            var dedos = Input.touches;
            for (int i = 0, len = dedos.Length; i < len; i++) {
                var dedoPulsado = dedos[i];
                if (IdDedo == dedoPulsado.fingerId) {
                    delta = dedoPulsado.position;
                }
            }
        }
        Limitar_distancia_joystick(delta);
        calcular_valor_movimiento(joystick.rectTransform.position);
    }
}
