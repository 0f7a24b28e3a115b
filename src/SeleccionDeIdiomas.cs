/*
 * Lets the player pick Spanish, English or French at the start and shares that choice through
 * static fields. The buttons set the static press flags, and Update turns each flag into a call to
 * the matching handler. Each handler stores the index in a static field and in PlayerPrefs, then
 * plays a disappear animation on the other two buttons. MostrarCargarDatos and
 * ReproducirMelodiaEntreEscenas run a separate step, swapping the language canvas for the
 * load-data canvas and starting the scene-change music.
 */
using UnityEngine;

[System.Serializable]
public class SeleccionDeIdiomas : MonoBehaviour {

	// Variabled para saber si el jugador ha seleccionado un idioma
	public static bool haPulsadoEnBotonEspanol = false;
	public static bool haPulsadoEnBotonIngles = false;
	public static bool haPulsadoEnBotonFrances = false;
	public static bool haSeleccionadoIdioma = false;
	
	public GameObject botonEspanolGameObject;
	public GameObject botonInglesGameObject;
	public GameObject botonFrancesGameObject;
	
	public Sprite texturaCargando;
	public Sprite texturaLoading;
	public Sprite texturaChargement;
	public GameObject canvasCargarDatos;
	public GameObject canvasIdioma;
	public Animator cortinaDatos;
	
	/// <summary>
	/// Holds 0 for Spanish, 1 for English or 2 for French, as set by the three handlers. Other
	/// scripts, such as tuneles, pass it to LibreriaTextos to choose text.
	/// </summary>
	public static int indiceIdioma = 0;
	public GameObject melodiaEntreEscenas;
	
	public void MostrarCargarDatos()
	{
		this.canvasIdioma.SetActive(false);
		this.cortinaDatos.Play("Inicio Escena Cortina");
		this.canvasCargarDatos.SetActive(true);
	}
	
	public void ReproducirMelodiaEntreEscenas()
	{
		this.melodiaEntreEscenas.audio.Play();
		this.melodiaEntreEscenas.animation.Play();
	}
	
	// Inicializa y establece referencias.
	public void Start () 
	{
		// Static fields keep their values across scene loads, so the selection flag is reset each
		// time this component starts.
		haSeleccionadoIdioma = false;
	}
	
	public void Update () 
	{
		// The three checks are independent, and nothing in this class clears the press flags. A
		// set flag therefore reruns its handler on every frame. If two are set, the later handler
		// wins: with Spanish and French both pressed, indiceIdioma ends at 2.
		if (haPulsadoEnBotonEspanol == true)
		{
			haSeleccionadoIdioma = true;
			HaPulsadoEnEspanol();

		}
		
		if (haPulsadoEnBotonIngles == true)
		{
			haSeleccionadoIdioma = true;
			HaPulsadoEnIngles();
		}
		
		if (haPulsadoEnBotonFrances == true)
		{
			haSeleccionadoIdioma = true;
			HaPulsadoEnFrances();
		}
	}
	
	// Método que gestiona el idioma seleccionado en el comienzo del juego.
	public void HaPulsadoEnEspanol()
	{
		SeleccionDeIdiomas.indiceIdioma = 0;
		// Stores the choice under the key "indiceIdioma" so it can be read back with
		// PlayerPrefs.GetInt outside this class.
		PlayerPrefs.SetInt("indiceIdioma", SeleccionDeIdiomas.indiceIdioma);
		this.botonInglesGameObject.animation.Play("Animacion Boton Idioma Desaparecer");
		this.botonFrancesGameObject.animation.Play("Animacion Boton Idioma Desaparecer");
	}
	
	// Método que gestiona el idioma seleccionado en el comienzo del juego.
	public void HaPulsadoEnIngles()
	{
		SeleccionDeIdiomas.indiceIdioma = 1;
		PlayerPrefs.SetInt("indiceIdioma", SeleccionDeIdiomas.indiceIdioma);
		this.botonEspanolGameObject.animation.Play("Animacion Boton Idioma Desaparecer");
		this.botonFrancesGameObject.animation.Play("Animacion Boton Idioma Desaparecer");
	}
	
	// Método que gestiona el idioma seleccionado en el comienzo del juego.
	public void HaPulsadoEnFrances()
	{
		SeleccionDeIdiomas.indiceIdioma = 2;
		PlayerPrefs.SetInt("indiceIdioma", SeleccionDeIdiomas.indiceIdioma);
		this.botonEspanolGameObject.animation.Play("Animacion Boton Idioma Desaparecer");
		this.botonInglesGameObject.animation.Play("Animacion Boton Idioma Desaparecer");
	}
}
