/*
 * Tracks whether the hit button is held, exposing it through the static tocaBotonGolpe so that
 * every instance and other code see one value, and swaps its texture. Start looks up "Rotar
 * Camara" and resets both flags.
 */
using UnityEngine;

public class PulsarEnBotonGolpe : MonoBehaviour {
	
	public GUITexture botonGolpe;
	public GUITexture rotarCamara;
	public Texture botonGolpePulsado;
	public Texture botonGolpeSinPulsar;
	
	[System.NonSerialized]
	public static bool tocaBotonGolpe;
	[System.NonSerialized]
	public static bool tocaBotonGolpeEnModoArco;

	
	void Start () 
	{
		rotarCamara = (GUITexture)GameObject.Find ("Rotar Camara").GetComponent (typeof(GUITexture));
		tocaBotonGolpe = false;
		tocaBotonGolpeEnModoArco = false;
	}

	void Update () 
	{
		// The checks below only ask whether the button is currently held.
		
		foreach(Touch touch in Input.touches){
			if (touch.phase == TouchPhase.Began && botonGolpe.HitTest (touch.position))
			{
				botonGolpe.guiTexture.texture = botonGolpePulsado;
				tocaBotonGolpe = true;
				
			} 
			if (touch.phase == TouchPhase.Moved && tocaBotonGolpe == true) {
				botonGolpe.guiTexture.texture = botonGolpePulsado;

			}
			// A release over the camera-rotation control clears the flag and restores the
			// unpressed texture. A release over the button clears the flag but keeps the pressed
			// texture. A release anywhere else leaves the flag set.
			if (touch.phase == TouchPhase.Ended && tocaBotonGolpe == true)  {
				if (rotarCamara.HitTest (touch.position)) {
					tocaBotonGolpe = false;
					botonGolpe.guiTexture.texture = botonGolpeSinPulsar;
				}
				if(botonGolpe.HitTest (touch.position)){
					tocaBotonGolpe = false;
				}
			}
		}
	}
}
