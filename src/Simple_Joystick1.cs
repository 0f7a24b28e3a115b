/*
 * Drives an on-screen thumbstick from the mouse or from one tracked touch, and publishes how far
 * it is pushed through static fields. A press handler records the input source and the finger, and
 * SeEstaMovimiendo then starts tracking. After that, each Update reads the pointer, pulls the knob
 * toward it inside a circle around the base, and turns the knob offset into joystick_x and
 * joystick_y. reset_joystick recenters the knob and clears the values and flags.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Simple_Joystick1 : MonoBehaviour
{
    public GameObject textx, texty, finger;

    /// <summary>
    /// Finger id captured at press time. It is -1 until a touch begins, and Update follows only the
    /// touch with this id.
    /// </summary>
    public int IdDedo = -1;

    private float velocidad_movimiento = 100.0f;
    private object orientacion_pantalla;
    private int lastFingerId = -1;
    private float radio;
    private Vector3 delta;
    private bool haTocadoConRaton = false;
    /// <summary>
    /// Static, so this flag and the axis values below are shared by every instance and can be read
    /// without a reference.
    /// </summary>
    public static bool haPulsadoEnJoystick1 = false;
    private bool seEstaMovimiendo = false;
    public static float joystick_x, joystick_y;
    public Image base_joystick; 
    public Image joystick;


    // Funciones
    public virtual void Limitar_distancia_joystick(Vector2 TouchPos)
    {
        // Base half-width scaled from an 800-pixel-wide reference to the current screen and
        // rounded to whole pixels. For example, Screen.width 1600 and a base width of 200 give
        // 1600*200/2/800 = 200.
        radio = Mathf.RoundToInt(Screen.width * base_joystick.rectTransform.rect.width / 2 / 800); 
        if (!(Vector2.Distance(base_joystick.rectTransform.position, TouchPos) <= radio)
        ) {
            Vector2 desplazamiento = TouchPos - (Vector2)base_joystick.rectTransform.position;
            desplazamiento = Vector2.ClampMagnitude(desplazamiento, radio);
            TouchPos = base_joystick.rectTransform.position + (Vector3)desplazamiento;
        }
        // Lerp clamps t to 1, so at 60 fps (t about 1.67) the knob reaches the target in a single
        // frame. The easing only shows above 100 fps.
        Vector2 finalPos = Vector2.Lerp(joystick.rectTransform.position, TouchPos, velocidad_movimiento * Time.deltaTime);
        joystick.rectTransform.position = finalPos;
    }

    public virtual void reset_joystick()
    {
        joystick.transform.localPosition = base_joystick.transform.localPosition;
        lastFingerId = -1;
        joystick_x = 0;
        joystick_y = 0;
        haPulsadoEnJoystick1 = false;
        seEstaMovimiendo = false;
    }

    public virtual void calcular_valor_movimiento(Vector2 pos_joystick)
    {
        // The pixel offset is rounded before it is divided. With radio 200, an offset of 100.4
        // gives 100/200 = 0.5, and because the knob is clamped to radio the values stay near
        // -1..1.
        joystick_x = Mathf.Round(pos_joystick.x - base_joystick.rectTransform.position.x) / radio;
        joystick_y = Mathf.Round(pos_joystick.y - base_joystick.rectTransform.position.y) / radio;
    }
    public virtual void HaTocadoEnJoystick1()
    {
        // Mouse mode is used only when there are no touches and the left button went down this
        // frame. Otherwise the touch list decides the finger.
        if (Input.touchCount == 0 && Input.GetMouseButtonDown(
            0
        )) {
            haTocadoConRaton = true;
            haPulsadoEnJoystick1 = true;
            return;
        }
        haTocadoConRaton = false;
        haPulsadoEnJoystick1 = true; // Estado de que ha tocado en el joystick
        // De entre todos los dedos que hay detectados en ese momento, me recorro todos para ver si alguno ha tocado en la base
        var dedos = Input.touches;
        // If several touches begin in the same frame, the last one in the array wins.
        for (int i = 0, len = dedos.Length; i < len; i++) {
            var dedoPulsado = dedos[i];
            if (dedoPulsado.phase == TouchPhase.Began) {
                IdDedo = dedoPulsado.fingerId;
            }
        }
    }
    public virtual void SeEstaMovimiendo()
    {
        // HaTocadoEnJoystick1 must run first, because this method relies on the haTocadoConRaton
        // and IdDedo it sets.
        if (haTocadoConRaton) {
            seEstaMovimiendo = true;
        } else {
            var dedos = Input.touches;
            for (int i = 0, len = dedos.Length; i < len; i++) {
                if (dedos[i].fingerId == IdDedo) {
                    seEstaMovimiendo = true;
                    haTocadoConRaton = false;
                }
            }
        }
    }
    // Start is called before the first frame update
    public virtual void Start()
    {
        // Unrounded here. Limitar_distancia_joystick replaces it with the rounded value every
        // frame before calcular_valor_movimiento divides by it.
        radio = Screen.width * base_joystick.rectTransform.rect.width / 2 / 800;
        haPulsadoEnJoystick1 = false;
        seEstaMovimiendo = false;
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
            // If the tracked finger is no longer in the list, delta keeps its last position and
            // the knob holds still.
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
