/*
 * Shows a localized overlay during a scene change: a loading image in the Menu scene and an
 * autosave image in any other scene. Start sets the sprite from the current language index and
 * hides the overlay, and ActivarPantallaAutoGuandando later reveals it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoGuardado : MonoBehaviour {
	
public Sprite imagenAutoGuardadoEsp;
public Sprite imagenAutoGuardadoIng;
public Sprite imagenAutoGuardadoFra;
public Sprite imagenCargandoEsp;
public Sprite imagenCargandoIng;
public Sprite imagenCargandoFra;

public Image imagenAutoGuardado;
public Image imagenCargando;

	public virtual void  ActivarPantallaAutoGuandando (){
	
		// Outside the Menu, the interstitial animation flag is set even for a dead character; only
		// the autosave image is skipped then.
		if(Application.loadedLevelName != "Menu"){ 

			Jugabilidad.animPersonaje.SetBool("mostrarIntersticial",true);
			if(!Jugabilidad.personajeMuerto){
				imagenAutoGuardado.gameObject.SetActive(true);
			}
		}
		else{
			imagenCargando.gameObject.SetActive(true);
		}
	}//FIn ActivarPantallaAutoGuandando

	public virtual void  PasarEscenaProximamente (){
		// Only the combat tutorial scene moves on to the Proximamente scene; in any other scene
		// the call does nothing.
		if(Application.loadedLevelName == "Escenario de Combate Tutorial"){
			Application.LoadLevel("Proximamente");//Cargar Escena
		}
	}//Fin PasarEscenaProximamente

	public virtual void  CambiarIdiomaImgagenAutoGuardado ( int indiceIdioma  ){
		// Any index other than 0, 1 or 2 leaves the sprite unchanged, and the loading version
		// below behaves the same way.
		switch(indiceIdioma){
			case  0:
				imagenAutoGuardado.sprite = imagenAutoGuardadoEsp;
				break;
			case  1:
				imagenAutoGuardado.sprite = imagenAutoGuardadoIng;
				break;
			case  2:
				imagenAutoGuardado.sprite = imagenAutoGuardadoFra;
				break;
		}
	}//Fin CambiarIdiomaImgagenAutoGuardado

	public virtual void  CambiarIdiomaImgagenCargando ( int indiceIdioma  ){
		switch(indiceIdioma){
			case  0:
				imagenCargando.sprite = imagenCargandoEsp;
				break;
			case  1:
				imagenCargando.sprite = imagenCargandoIng;
				break;
			case  2:
				imagenCargando.sprite = imagenCargandoFra;
				break;
		}
	}//Fin CambiarIdiomaImgagenCargando

	public virtual void  Start (){
		if(Application.loadedLevelName == "Menu"){ 
			CambiarIdiomaImgagenCargando(SeleccionDeIdiomas.indiceIdioma);
			imagenCargando.gameObject.SetActive(false);
		}
		else{
			CambiarIdiomaImgagenAutoGuardado(SeleccionDeIdiomas.indiceIdioma);
			imagenAutoGuardado.gameObject.SetActive(false);
		}
	}//Fin Start

	public virtual void  Update (){
	
	}//Fin Update
}
