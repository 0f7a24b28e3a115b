/*
 * Runs a character-selection screen. The arrow callbacks step a shared static index through
 * personajes, swap which character object is active, and refresh the counter, the
 * language-specific stats sprite and the name display. Start opens the scene with a curtain
 * animation and ambient music, then resets the index to 0. Update derives the arrow visibility
 * from the index every frame and drives the ambient volume. Confirming saves the index to
 * PlayerPrefs, waits, closes the curtain and loads the next scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class seleccionPersonajes : MonoBehaviour {
	
	public bool navegarSeleccionPersonajes;
	public bool restablecerPergamino;
	public bool restablecerTablaCaracteristicas;
	public bool haPulsadoEnflechaDerecha;
	public bool haPulsadoEnflechaIzquierda;
	public bool puedeDisminuir;
	public bool haPulsadoEnConfirmar;
	public int opc;
	[System.NonSerialized]
	public static UnityEngine.UI.Image cortina;
	/// <summary>
	/// This is static, so it outlives a single instance. Start resets it to 0, the arrow Up
	/// handlers keep it within 0..personajes.Length-1, and HaPulsadoEnListo saves it.
	/// </summary>
	[System.NonSerialized]
	public static int indicePersonaje;
	[System.NonSerialized]
	public static GameObject sonidoAmbiente;
	public int numero_maximo_personajes;
	public float fuerzaDesplazamientoPergamino;
	public float suavidadMoverPergamnino;
	public float xSmoothPergamino;
	public float xVelocityPergamino;
	public UnityEngine.UI.Text numeroPersonajeSeleccionado;
	public UnityEngine.UI.Image ok;
	public UnityEngine.Texture[] nombrePersonaje;
	public UnityEngine.Texture nombre_mecanico;
	public UnityEngine.Texture nombre_policia;
	public UnityEngine.Texture nombre_interrogacion;
	/// <summary>
	/// These arrays are indexed by indicePersonaje, so each needs at least as many sprites as
	/// personajes has entries.
	/// </summary>
	public UnityEngine.Sprite[] tablaPersonajeEsp;
	public UnityEngine.Sprite[] tablaPersonajeIng;
	public UnityEngine.Sprite[] tablaPersonajeFra;
	public UnityEngine.Sprite tablaMecanico;
	public UnityEngine.Sprite tablaPolicia;
	public UnityEngine.Sprite tablaModelo;
	public UnityEngine.Sprite tablaInterrogacion;
	public UnityEngine.Sprite pergaminoSeleccionPersonajeEsp;
	public UnityEngine.Sprite pergaminoSeleccionPersonajeIng;
	public UnityEngine.Sprite pergaminoSeleccionPersonajeFra;
	public float YVelocity;
	public float tiempo;
	public float valorScroll;
	public float valorScroll2;
	public GameObject camara;
	public GameObject botonesInterfaz;
	public GameObject conjuntoTablaPersonaje;
	public GameObject tablaNumeroPersonajeSeleccionado;
	public UnityEngine.UI.Image tablaCaracteristicas;
	public GameObject sonidoSeleccionar;
	public UnityEngine.UI.Image flechaDerecha;
	public UnityEngine.UI.Image flechaIzquierda;
	public GameObject mostrar_nombre;
	public UnityEngine.Transform puntoLookat;
	public bool haConfirmado;
	public UnityEngine.UI.Button botonListo;
	public UnityEngine.RaycastHit hit;
	public object ray;
	public GameObject[] personajes;
	public GameObject mecanico;
	public GameObject policia;
	public GameObject modelo;
	public GameObject sonidoCambio;
	public GameObject sonidoEntrar;
	public GameObject sonidoSelecciondePersonaje;
	public UnityEngine.Vector3 lastpos;
	public UnityEngine.UI.Image pergaminoSeleccionPersonaje;
	public UnityEngine.Vector3 mousePosition;
	
	public seleccionPersonajes() {
		this.numero_maximo_personajes = 2;
		this.fuerzaDesplazamientoPergamino = 0.002f;
		this.valorScroll = 0.9f;
		this.valorScroll2 = 2;
		this.lastpos = UnityEngine.Vector3.zero;
	}
	
	/// <summary>
	/// Language index 0, 1 and 2 pick the Esp, Ing and Fra sprite. Any other value leaves the
	/// current sprite as it is.
	/// </summary>
	public virtual void CargarPergaminoSeleccionSegunIdioma(int indiceIdioma) {
		switch (indiceIdioma) {
			case 0: 
			{
				this.pergaminoSeleccionPersonaje.sprite = this.pergaminoSeleccionPersonajeEsp;
				break;
			}
			case 1: 
			{
				this.pergaminoSeleccionPersonaje.sprite = this.pergaminoSeleccionPersonajeIng;
				break;
			}
			case 2: 
			{
				this.pergaminoSeleccionPersonaje.sprite = this.pergaminoSeleccionPersonajeFra;
				break;
			}
		}
	}
	
	/// <summary>
	/// Uses the same language mapping, but the chosen array is indexed by the current character.
	/// The stats sprite therefore follows both the language and indicePersonaje.
	/// </summary>
	public virtual void CargarTablaPersonajeSegunIdioma(int indiceIdioma) {
		switch (indiceIdioma) {
			case 0: 
			{
				this.tablaCaracteristicas.sprite = this.tablaPersonajeEsp[seleccionPersonajes.indicePersonaje];
				break;
			}
			case 1: 
			{
				this.tablaCaracteristicas.sprite = this.tablaPersonajeIng[seleccionPersonajes.indicePersonaje];
				break;
			}
			case 2: 
			{
				this.tablaCaracteristicas.sprite = this.tablaPersonajeFra[seleccionPersonajes.indicePersonaje];
				break;
			}
		}
	}
	
	public virtual void CargarTablaPersonajeSegunIdiomaInicial(int indiceIdioma, string nombrePersonaje) {
		switch (nombrePersonaje) {
			case "Mecanico Seleccion": 
			{
				if (indiceIdioma == 0) {
					this.tablaCaracteristicas.sprite = this.tablaPersonajeEsp[seleccionPersonajes.indicePersonaje];
				} else if (indiceIdioma == 1) {
					this.tablaCaracteristicas.sprite = this.tablaPersonajeIng[seleccionPersonajes.indicePersonaje];
				} else if (indiceIdioma == 2) {
					this.tablaCaracteristicas.sprite = this.tablaPersonajeFra[seleccionPersonajes.indicePersonaje];
				}
				break;
			}
			case "Interrogacion Selecccion": 
			{
				if (indiceIdioma == 0) {
					this.tablaCaracteristicas.sprite = this.tablaPersonajeEsp[seleccionPersonajes.indicePersonaje];
				} else if (indiceIdioma == 1) {
					this.tablaCaracteristicas.sprite = this.tablaPersonajeIng[seleccionPersonajes.indicePersonaje];
				} else if (indiceIdioma == 2) {
					this.tablaCaracteristicas.sprite = this.tablaPersonajeFra[seleccionPersonajes.indicePersonaje];
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// The Down handlers only set flags and play the click. The index itself changes in the
	/// matching Up handler.
	/// </summary>
	public virtual void PulsaEnFlechaflechaDerechaDown() {
		this.restablecerPergamino = false;
		this.restablecerTablaCaracteristicas = false;
		this.haPulsadoEnflechaDerecha = true;
		this.sonidoSeleccionar.GetComponent<UnityEngine.AudioSource>().Play();
	}
	
	public virtual void PulsaEnFlechaflechaIzquierdaDown() {
		this.restablecerPergamino = false;
		this.restablecerTablaCaracteristicas = false;
		this.haPulsadoEnflechaIzquierda = true;
		this.sonidoSeleccionar.GetComponent<UnityEngine.AudioSource>().Play();
	}
	
	/// <summary>
	/// Advances the index unless it is already on the last entry, in which case the index stays the
	/// same. The code then reads entry index-1, which needs at least two characters. With 3 entries
	/// and index 1, the index becomes 2, personajes[1] is switched off and personajes[2] on.
	/// </summary>
	public virtual void PulsaEnFlechaflechaDerechaUp() {
		if (seleccionPersonajes.indicePersonaje < this.personajes.Length - 1) {
			seleccionPersonajes.indicePersonaje++;
			this.haPulsadoEnflechaDerecha = false;
			this.restablecerTablaCaracteristicas = true;
		} else {
			this.flechaDerecha.active = false;
			this.restablecerTablaCaracteristicas = true;
		}
		// The counter is one-based, so index 1 of 3 shows 2/3.
		this.numeroPersonajeSeleccionado.text = string.Empty + (seleccionPersonajes.indicePersonaje + 1) + "/" + this.personajes.Length;
		this.PonerCaracteristicasSegunNombrePersonaje(this.personajes[seleccionPersonajes.indicePersonaje].name);
		this.personajes[seleccionPersonajes.indicePersonaje - 1].active = false;
		this.personajes[seleccionPersonajes.indicePersonaje].active = true;
	}
	
	/// <summary>
	/// At index 0 the index stays, so personajes[1] is switched off and personajes[0] stays on.
	/// This also needs at least two entries.
	/// </summary>
	public virtual void PulsaEnFlechaflechaIzquierdaUp() {
		if (seleccionPersonajes.indicePersonaje > 0) {
			seleccionPersonajes.indicePersonaje--;
			this.haPulsadoEnflechaIzquierda = false;
			this.restablecerTablaCaracteristicas = true;
		} else {
			this.restablecerTablaCaracteristicas = true;
			this.flechaIzquierda.active = false;
		}
		this.numeroPersonajeSeleccionado.text = string.Empty + (seleccionPersonajes.indicePersonaje + 1) + "/" + this.personajes.Length;
		this.PonerCaracteristicasSegunNombrePersonaje(this.personajes[seleccionPersonajes.indicePersonaje].name);
		if (seleccionPersonajes.indicePersonaje >= 0) {
			this.personajes[seleccionPersonajes.indicePersonaje + 1].active = false;
			this.personajes[seleccionPersonajes.indicePersonaje].active = true;
		}
	}
	
	public virtual void moverCamaraCuandoListo() {
		this.animation.Play("Enfocar Personaje En Seleccion de Personaje");
	}
	
	/// <summary>
	/// Matches the exact GameObject name. Every case refreshes the stats sprite. The named
	/// characters show the name object and the Ready button, while the last case hides both. An
	/// unlisted name changes nothing.
	/// </summary>
	public virtual void PonerCaracteristicasSegunNombrePersonaje(string nombrePersonaje) {
		switch (nombrePersonaje) {
			case "Mecanico Seleccion": 
			{
				this.CargarTablaPersonajeSegunIdioma(SeleccionDeIdiomas.indiceIdioma);
				this.mostrar_nombre.active = true;
				this.botonListo.gameObject.SetActive(true);
				this.mostrar_nombre.renderer.material.mainTexture = this.nombre_mecanico;
				break;
			}
			case "Policia Seleccion": 
			{
				this.CargarTablaPersonajeSegunIdioma(SeleccionDeIdiomas.indiceIdioma);
				this.mostrar_nombre.active = true;
				this.botonListo.gameObject.SetActive(true);
				this.mostrar_nombre.renderer.material.mainTexture = this.nombre_policia;
				break;
			}
			case "Modelo Seleccion": 
			{
				this.CargarTablaPersonajeSegunIdioma(SeleccionDeIdiomas.indiceIdioma);
				this.mostrar_nombre.active = true;
				this.botonListo.gameObject.SetActive(true);
				this.mostrar_nombre.renderer.material.mainTexture = this.nombre_policia;
				break;
			}
			case "Interrogacion Seleccion": 
			{
				this.CargarTablaPersonajeSegunIdioma(SeleccionDeIdiomas.indiceIdioma);
				this.botonListo.gameObject.SetActive(false);
				this.mostrar_nombre.active = false;
				break;
			}
		}
	}
	
	/// <summary>
	/// This only sets a flag. Update starts HaPulsadoEnListo on the next frame.
	/// </summary>
	public virtual void PulsarEnConfirmar() {
		this.haPulsadoEnConfirmar = true;
	}
	
	public virtual void Start() {
		// GameObject.Find returns null when no object has that name, so these lines need objects
		// named Cortina and Melodia Seleccion de Personaje in the scene.
		seleccionPersonajes.cortina = ((UnityEngine.UI.Image) GameObject.Find("Cortina").GetComponent(typeof(UnityEngine.UI.Image)));
		seleccionPersonajes.sonidoAmbiente = GameObject.Find("Melodia Seleccion de Personaje");
		seleccionPersonajes.sonidoAmbiente.GetComponent<UnityEngine.AudioSource>().Play();
		((Animator) seleccionPersonajes.cortina.GetComponent(typeof(Animator))).Play("Inicio Escena Cortina");
		this.botonListo.gameObject.SetActive(false);
		this.haConfirmado = false;
		this.CargarPergaminoSeleccionSegunIdioma(SeleccionDeIdiomas.indiceIdioma);
		// The index is static, so it keeps its value across scene loads unless it is reset here.
		seleccionPersonajes.indicePersonaje = 0;
		this.CargarTablaPersonajeSegunIdiomaInicial(SeleccionDeIdiomas.indiceIdioma, "Mecanico Seleccion");
		this.numeroPersonajeSeleccionado.text = string.Empty + (seleccionPersonajes.indicePersonaje + 1) + "/" + this.personajes.Length;
		// Update recomputes both arrows every frame, so hiding them here lasts only until then.
		this.policia.active = false;
		this.modelo.active = false;
		this.flechaDerecha.active = false;
		this.flechaIzquierda.active = false;
		this.mostrar_nombre.renderer.enabled = false;
	}
	
	/// <summary>
	/// A coroutine runs synchronously up to its first yield. haPulsadoEnConfirmar is therefore
	/// cleared in the same frame Update starts the coroutine, and it starts only once per press.
	/// Setting puedeDisminuir switches Update's volume call from Aumentar Sonido to Disminuir
	/// Sonido.
	/// </summary>
	public virtual IEnumerator HaPulsadoEnListo() {
		this.sonidoEntrar.GetComponent<UnityEngine.AudioSource>().Play();
		this.camara.animation.Stop();
		this.botonListo.gameObject.SetActive(false);
		this.botonesInterfaz.active = false;
		PlayerPrefs.SetInt("indicePersonaje", seleccionPersonajes.indicePersonaje);
		this.haConfirmado = true;
		this.haPulsadoEnConfirmar = false;
		this.puedeDisminuir = true;
		yield return new WaitForSeconds(3f);
		((Animator) seleccionPersonajes.cortina.GetComponent(typeof(Animator))).Play("Fin Escena Cortina");
		yield return new WaitForSeconds(1f);
		UnityEngine.Application.LoadLevel("Tutorial Movimientos 1");
	}
	
	/// <summary>
	/// Only HaPulsadoEnListo sets puedeDisminuir. Exactly one of the two volume calls runs each
	/// frame.
	/// </summary>
	public virtual void Update() {
		MonoBehaviour.print("puedeDisminuir" + this.puedeDisminuir);
		if (!this.puedeDisminuir) {
			Libreria.AumentarDisminuirSonido(seleccionPersonajes.sonidoAmbiente, "Aumentar Sonido", 0.4F);
		}
		// With three characters, index 0 hides the left arrow, index 2 hides the right arrow and
		// index 1 shows both.
		if (seleccionPersonajes.indicePersonaje == 0) {
			this.flechaIzquierda.active = false;
		} else {
			this.flechaIzquierda.active = true;
		}
		if (seleccionPersonajes.indicePersonaje == this.personajes.Length - 1) {
			this.flechaDerecha.active = false;
		} else {
			this.flechaDerecha.active = true;
		}
		if (this.haPulsadoEnConfirmar) {
			this.StartCoroutine_Auto(this.HaPulsadoEnListo());
		}
		if (this.puedeDisminuir) {
			Libreria.AumentarDisminuirSonido(seleccionPersonajes.sonidoAmbiente, "Disminuir Sonido", 0);
		}
		// haConfirmado is never cleared here, so the panel is hidden and moverCamaraCuandoListo
		// runs every frame after confirmation.
		if (this.haConfirmado == true) {
			this.conjuntoTablaPersonaje.SetActive(false);
			this.moverCamaraCuandoListo();
		}
	}
	
	public virtual void PulsarOK() {
		this.sonidoEntrar.GetComponent<UnityEngine.AudioSource>().Play();
		this.ok.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Reveals the name renderer, the stats panel and the Ready button, and plays the button's
	/// Animation.
	/// </summary>
	public virtual void ActivarBotonListo() {
		this.restablecerPergamino = false;
		this.restablecerTablaCaracteristicas = false;
		this.flechaDerecha.active = true;
		this.mostrar_nombre.renderer.enabled = true;
		this.conjuntoTablaPersonaje.SetActive(true);
		this.botonListo.gameObject.SetActive(true);
		this.navegarSeleccionPersonajes = true;
		this.botonListo.animation.Play();
	}
	
	public virtual void Main() {
	}
}
