/*
 * Handles the tutorial's accept and next-text buttons and gives the accept button sprites that
 * match the chosen language. A click on accept sets a static flag, and Update then hides every
 * tutorial text and highlight, disables the button image and sets esperar. From then on Update
 * starts an Esperar coroutine on every frame until the first one finishes 0.8 s later. That run
 * re-enables the joysticks, camera rotation and character movement and clears both flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class PulsaEnAceptarBarraVida : MonoBehaviour {
	public Button botonAceptarBarraVida;
	public Button botonSiguienteTexto;
	/// <summary>
	/// Stays true from the hide step until an Esperar run ends; while it is true, each Update
	/// starts another Esperar.
	/// </summary>
	public bool esperar = false;
	 
	public Sprite botonAceptarPulsadoPergaminoESP;
	public Sprite botonAceptarSinPulsarPergaminoESP;
	
	public Sprite botonAceptarPulsadoPergaminoING;
	public Sprite botonAceptarSinPulsarPergaminoING;
	
	public Sprite botonAceptarPulsadoPergaminoFRA;
	public Sprite botonAceptarSinPulsarPergaminoFRA;

	/// <summary>
	/// Set by the click handler and cleared at the end of Esperar; being static, it is shared by
	/// every instance.
	/// </summary>
	public static bool haPulsadoEnBotonAceptarBarraVida = false;
	
	public void HaPulsadoEnBotonAceptarBarraVida() {
		haPulsadoEnBotonAceptarBarraVida = true;
		GameObject.Find("Sonido Entrar").audio.Play();
		Jugabilidad.animPersonaje.SetBool("mostrarBanner", false);
	}
	
	public void HaPulsadoEnBotonSiguienteTexto() {
		GameObject.Find("Sonido Entrar").audio.Play();
		// Restores normal time, which Esperar also depends on because WaitForSeconds counts scaled
		// time.
		Time.timeScale = 1;
		botonSiguienteTexto.gameObject.SetActive(false);
	}
	
	public void CargarIdiomaAceptarBarraVida(int indiceIdioma) {
		// SpriteState is a struct, so each state is changed on a copy that must be assigned back
		// to the button to take effect.
		SpriteState estadoSprites;
		// Index 0, 1 and 2 choose the ESP, ING or FRA sprites; any other value leaves the button
		// unchanged.
		switch (indiceIdioma) {
			case 0:
				botonAceptarBarraVida.image.sprite = botonAceptarSinPulsarPergaminoESP;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.highlightedSprite = botonAceptarSinPulsarPergaminoESP;
				botonAceptarBarraVida.spriteState = estadoSprites;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.pressedSprite = botonAceptarPulsadoPergaminoESP;
				botonAceptarBarraVida.spriteState = estadoSprites;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.disabledSprite = botonAceptarSinPulsarPergaminoESP;
				botonAceptarBarraVida.spriteState = estadoSprites;
			break;
			case 1:
				botonAceptarBarraVida.image.sprite = botonAceptarSinPulsarPergaminoING;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.highlightedSprite = botonAceptarSinPulsarPergaminoING;
				botonAceptarBarraVida.spriteState = estadoSprites;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.pressedSprite = botonAceptarPulsadoPergaminoING;
				botonAceptarBarraVida.spriteState = estadoSprites;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.disabledSprite = botonAceptarSinPulsarPergaminoING;
				botonAceptarBarraVida.spriteState = estadoSprites;
			break;
			case 2:
				botonAceptarBarraVida.image.sprite = botonAceptarSinPulsarPergaminoFRA;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.highlightedSprite = botonAceptarSinPulsarPergaminoFRA;
				botonAceptarBarraVida.spriteState = estadoSprites;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.pressedSprite = botonAceptarPulsadoPergaminoFRA;
				botonAceptarBarraVida.spriteState = estadoSprites;
				estadoSprites = botonAceptarBarraVida.spriteState;
				estadoSprites.disabledSprite = botonAceptarSinPulsarPergaminoFRA;
				botonAceptarBarraVida.spriteState = estadoSprites;
			break;
		}
	}
	
	
	void Start () {
		CargarIdiomaAceptarBarraVida(SeleccionDeIdiomas.indiceIdioma);
	}
	
		
	/// <summary>
	/// Waits 0.8 s of scaled time after the hide step, then hands control back to the player.
	/// </summary>
	IEnumerator Esperar() {
		yield return new WaitForSeconds(0.8f);
		// One-shot experience tutorial step: it enables the second joystick and the hit controls,
		// shows the hit prompt in the chosen language, then clears its flag so later runs skip it.
		if(sincronizarEquipo.estaEnTutoPuntosExp == true) {
			Jugabilidad.palancaJoystick2.enabled = true;
			Jugabilidad.baseJoystick2.enabled = true;
			Jugabilidad.baseGolpe.gameObject.SetActive(true);
			cargarTutorial.etiquetaInformativa.active = true;
			Jugabilidad.ponerJoystickGolpesATrue = true;
			Jugabilidad.botonAccion.active = true;
			cargarTutorial.textoEtiqueta.active = true;
			switch (SeleccionDeIdiomas.indiceIdioma) {
				case 0:
					cargarTutorial.textoEtiqueta.text="¡Golpea al Zombie!";
				break;
				case 1:
					cargarTutorial.textoEtiqueta.text="¡Hit the Zombie!";
				break;
				case 2:
					cargarTutorial.textoEtiqueta.text="¡Frappe le Zombie!";
				break;
				default:
				break;
			}
			sincronizarEquipo.estaEnTutoPuntosExp = false;
		}
		
		if(sincronizarEquipo.estaEnTutoCamibarAma == true) {
			Jugabilidad.botonAccion.active = true;
		}
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		cargarTutorial.activarRotarCamara = true;
		collTutoAccion.haEntradoColliderAccion = true;
		// The special moves button image is shown only while the animator bool MovimientoEnAccion
		// is false.
		if(!Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion")) {
			Jugabilidad.botonMovimientosEspeciales.image.enabled = true;
		}
		Jugabilidad.ponerJoystickGolpesATrue = true;
		Jugabilidad.moverPersonaje = true;
		// Clearing both flags here stops Update from starting further Esperar runs.
		haPulsadoEnBotonAceptarBarraVida = false;
		esperar = false;
	}
	
	void Update () {
		// Because the image is disabled at the end of this branch, the branch runs once until
		// something enables the image again.
		if(botonAceptarBarraVida.image.enabled == true && haPulsadoEnBotonAceptarBarraVida == true) {
			cargarTutorial.fondoTextoInformativos.SetActive(false);
			cargarTutorial.canvasElementosTutorialFinal.SetActive(false);
			cargarTutorial.textoInformativo1.gameObject.SetActive(false);
			cargarTutorial.textoInformativo2.gameObject.SetActive(false);
			cargarTutorial.textoInformativo3.gameObject.SetActive(false);
			cargarTutorial.textoInformativo4.gameObject.SetActive(false);
			cargarTutorial.textoInformativo5.gameObject.SetActive(false);
			cargarTutorial.textoInformativo6.gameObject.SetActive(false);
			cargarTutorial.textoInformativo7.gameObject.SetActive(false);
			cargarTutorial.textoInformativo8.gameObject.SetActive(false);
			cargarTutorial.textoInformativo9.gameObject.SetActive(false);
			cargarTutorial.textoInformativo10.gameObject.SetActive(false);
			
			cargarTutorial.resaltarVida.gameObject.SetActive(false);
			cargarTutorial.resaltarFlechasEquipos.gameObject.SetActive(false);
			cargarTutorial.resaltarEquipoArmas.gameObject.SetActive(false);
			cargarTutorial.resaltarFlechaEquipoArmas.gameObject.SetActive(false);
			cargarTutorial.resaltarBarraVidaArmayBotonArmaSeleccionada.gameObject.SetActive(false);
			cargarTutorial.resaltarBarraExperiencia.gameObject.SetActive(false);
			cargarTutorial.resaltarBotonEstadisticasPersonaje.gameObject.SetActive(false);
			botonAceptarBarraVida.image.enabled = false;
			esperar = true;
		}
		
		if(esperar == true) {
			StartCoroutine(Esperar());
		}
	}
}
