/*
 * Polls touches each frame to animate a right-arrow GUITexture. A touch that begins on it shows
 * the pressed texture and sets the static flag, and a release clears the flag and plays the change
 * sound.
 */
using UnityEngine;

public class PulsarEnFlechaDerecha : MonoBehaviour {
	public GUITexture botonflechaDerecha;
	public Texture botonFlechaDerechaPulsado;
	public Texture botonFlechaDerechaSinPulsar;
	public static bool haPulsadoFlechaDerecha;
	public virtual void  Start (){
	}
	public virtual void  Update (){
		foreach (var touch  in Input.touches){
		if( touch.phase == TouchPhase.Began && botonflechaDerecha.HitTest( touch.position ))
		{
			botonflechaDerecha.guiTexture.texture = botonFlechaDerechaPulsado;
			haPulsadoFlechaDerecha = true;
		}
		if( touch.phase == TouchPhase.Moved && !botonflechaDerecha.HitTest( touch.position )&&(haPulsadoFlechaDerecha==true)){
			botonflechaDerecha.guiTexture.texture = botonFlechaDerechaPulsado;
		}
		if( touch.phase == TouchPhase.Ended&&(haPulsadoFlechaDerecha==true)){
		// A release on the button resets the flag here, so the next check runs only for a release
		// elsewhere, which also plays the sound and restores the texture.
		if(botonflechaDerecha.HitTest( touch.position ))
		{	
			GameObject.Find("Sonido Cambio").audio.Play();
			haPulsadoFlechaDerecha = false;
			botonflechaDerecha.guiTexture.texture = botonFlechaDerechaSinPulsar;
		}
		if(haPulsadoFlechaDerecha==true){
			GameObject.Find("Sonido Cambio").audio.Play();
			haPulsadoFlechaDerecha = false;
			botonflechaDerecha.guiTexture.texture = botonFlechaDerechaSinPulsar;
		}
		}}
	}//Fin Update
}
