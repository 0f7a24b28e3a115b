/*
 * Holds the back button and its background in static fields found by name in Start, hides both
 * images, and sets a static flag when pressed; in the Tutorial Final scene a press also hides the
 * health bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class pulsaEnBotonAtras : MonoBehaviour {
	public static Button botonAtras;
	public static bool tocaBotonAtras;
public static Image fondoBotonAtras;

	public virtual void  HaPulsadoEnBotonOk (){
		tocaBotonAtras = true;
		if(Application.loadedLevelName == "Tutorial Final"){
			Jugabilidad.barraVidaPersonaje.SetActive(false);
		}
	}//FIn HaPulsadoEnBotonOk
	public virtual void  Start (){
		tocaBotonAtras=false;
		botonAtras = (Button)GameObject.Find("Boton Atras").GetComponent(typeof(Button));
		fondoBotonAtras = (Image)GameObject.Find("Fondo Boton Atras").GetComponent(typeof(Image));
		fondoBotonAtras.enabled = false;
		botonAtras.image.enabled = false;
	}//FIn Start
	public virtual void  Update (){
	}//FIn Update
}//Fin pulsaEnBotonAtras
