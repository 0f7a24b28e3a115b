/*
 * Mirrors the right-arrow handler for the left arrow: each frame it checks every touch, shows the
 * pressed texture when a touch begins on the button, and keeps that texture while the finger drags
 * off.
 */
using UnityEngine;

public class PulsarEnFlechaIzquierda : MonoBehaviour {
	public GUITexture botonflechaIzquierda;
	public Texture botonFlechaIzquierdaPulsado;
	public Texture botonFlechaIzquierdaSinPulsar;
	public static bool tocaBotonFlechaIzquierda;
	
	public virtual void  Start (){
	}
	public virtual void  Update (){
		foreach (var touch  in Input.touches){
		if( touch.phase == TouchPhase.Began && botonflechaIzquierda.HitTest( touch.position ))
		{
			botonflechaIzquierda.guiTexture.texture = botonFlechaIzquierdaPulsado;
			tocaBotonFlechaIzquierda = true;
			}
		if( touch.phase == TouchPhase.Moved && !botonflechaIzquierda.HitTest( touch.position )&&(tocaBotonFlechaIzquierda==true)){
			botonflechaIzquierda.guiTexture.texture = botonFlechaIzquierdaPulsado;
		}
		// A release anywhere while the flag is set plays the Sonido Cambio audio once and restores
		// the unpressed texture; that object is looked up by name on each release.
		if( touch.phase == TouchPhase.Ended&&(tocaBotonFlechaIzquierda==true)){
		if(botonflechaIzquierda.HitTest( touch.position ))
		{
			GameObject.Find("Sonido Cambio").audio.Play();
			tocaBotonFlechaIzquierda = false;
			botonflechaIzquierda.guiTexture.texture = botonFlechaIzquierdaSinPulsar;
		}
		if(tocaBotonFlechaIzquierda==true){
			GameObject.Find("Sonido Cambio").audio.Play();
			tocaBotonFlechaIzquierda=false;
			botonflechaIzquierda.guiTexture.texture = botonFlechaIzquierdaSinPulsar;
		}
		}
		}
	}//Fin Update
}
