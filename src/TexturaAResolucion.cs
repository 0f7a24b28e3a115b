using System;
using UnityEngine;

[Serializable]
public class TexturaAResolucion : MonoBehaviour
{
    public GUITexture botonCamara;
    public int altoBotonCamara = 160;
    public int anchoBotonCamara = -350;

    public GUITexture botonBaseJoystick;
    public int altoBotonBaseJoystick = 160;
    public int anchoBotonBaseJoystick = -350;

    // Start is called before the first frame update
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // The offsets are taken from the middle of the screen; the negative default width offset
        // pushes it to the right of the middle.
        botonCamara.pixelInset = new Rect(Screen.width * 0.5f - anchoBotonCamara, Screen.height * 0.5f - altoBotonCamara, 64, 64);

        // Placed every frame so it follows resolution or orientation changes.
        botonBaseJoystick.pixelInset = new Rect(Screen.width * 0.5f - anchoBotonBaseJoystick, Screen.height * 0.5f - altoBotonBaseJoystick, 64, 64);
    }
}
