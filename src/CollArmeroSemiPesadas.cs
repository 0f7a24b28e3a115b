/*
 * Runs the semi-heavy-weapons armourer stall with the same flow as CollArmeroPesadas, but with its
 * own static flags, camera targets and shop name. The trigger callbacks show the name prompt and
 * the action button, and Update turns an action press into EntrarEnArmero. That coroutine hides
 * the HUD, joystick and weapon model, then moves the camera to the shop view. The shared back flag
 * runs SalirDelArmero, which waits for the fold animations and then restores control, the camera
 * and the weapon. Tutorial hints read first-time flags kept on CollArmeroLigeras.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class CollArmeroSemiPesadas : MonoBehaviour {
	
	/// <summary>
	/// Static flag shared by all instances. It is true while the player stands inside the volume,
	/// and only set while the menu is closed.
	/// </summary>
	[System.NonSerialized] public static bool enCollArmeroSemiPesadas;
	/// <summary>
	/// Raised on entry and lowered half a second into the exit. While it is raised, both trigger
	/// handlers skip the player.
	/// </summary>
	[System.NonSerialized] public static bool estaDentroMenuArmeroSemiPesadas;
	public bool moverCamaraAMenuArmeroSemiPesadas;
	/// <summary>
	/// Stops the action button from starting a second entry. It is reset only at the end of
	/// SalirDelArmero.
	/// </summary>
	public bool hePulsado;
	public Transform posicionCamaraArmeroSemiPesadas;
	public Transform lookAtArmeroSemiPesadas;
	/// <summary>
	/// 1 after entry completes, 0 once the back press has been taken.
	/// </summary>
	[System.NonSerialized] public static int k;
	
	/// <summary>
	/// Runs on every physics step, so the action button is shown again when a pause ends while the
	/// player is still inside.
	/// </summary>
	void OnTriggerStay(Collider collplayer){
		if (collplayer.gameObject.tag == "Player" && !estaDentroMenuArmeroSemiPesadas){
			enCollArmeroSemiPesadas = true;
			Jugabilidad.enAlgunCollider = true;
			if (!menuPausa.enPausa) Jugabilidad.botonAccion.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// The 0.2 second gap between hiding and showing the box restarts its unfold animation with
	/// this stall's name.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider collplayer){
		if (collplayer.gameObject.tag == "Player" && !estaDentroMenuArmeroSemiPesadas){
			Jugabilidad.fondoCuadroInformativo.SetActive(false);
			yield return new WaitForSeconds(0.2f);
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero SemiPesadas", SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.fondoCuadroInformativo.SetActive(true);
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
		}
	}
	
	/// <summary>
	/// Clears the shared enAlgunCollider and hides the button even while the menu is open, since
	/// there is no menu-flag check here.
	/// </summary>
	void OnTriggerExit(Collider collplayer){
		if (collplayer.gameObject.tag == "Player"){
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
			enCollArmeroSemiPesadas = false;
			Jugabilidad.enAlgunCollider = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
		}
	}
	
	void Start () {
		hePulsado = false;
		moverCamaraAMenuArmeroSemiPesadas = false;
		enCollArmeroSemiPesadas = false;
	}
	
	IEnumerator EntrarEnArmero () {
		hePulsado = true;
		menuArmero.nombreMenuGestionarEquipo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero SemiPesadas", SeleccionDeIdiomas.indiceIdioma);
		CamaraPersonaje.perseguirPersonaje = false;
		moverCamaraAMenuArmeroSemiPesadas = true;
		estaDentroMenuArmeroSemiPesadas = true;
		tuneles.canvasMenuGestionarEquipo.SetActive(true);
		menuArmero.menuArmasArmero.SetActive(true);
		// Closes the weapon and item drawers if they are open, and resets their flags to match.
		if (sincronizarEquipo.haPulsadoEnFlechaEquipoArmas){
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
		}
		if (pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos){
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
		}
		// Halts and resets both drawer timers.
		pulsaEnBotonPocion.activarCronometro = false;
		pulsaEnBotonPocion.timer = 0;
		sincronizarEquipo.activarCronometro = false;
		sincronizarEquipo.timer2 = 0;
		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		
		// A bow in the selected slot also hides the arrow. The slot's sprite name is what
		// identifies the weapon.
		if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco") sincronizarEquipo.flecha.active = false;
		// Deletes the weapon clone found under its sprite name plus "(Clone)". The exit rebuilds
		// it with renderizarArma.
		Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name +  "(Clone)"));
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		Jugabilidad.palancaJoystick.enabled=false;
		Jugabilidad.baseJoystick.enabled=false;
		Jugabilidad.botonMovimientosEspeciales.active=false;
		
		Jugabilidad.camaraPersonaje.camera.fieldOfView = 63;
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz Sin Menu Equipo Armas");
		tuneles.canvasMenuGestionarEquipo.GetComponent<Animator>().Play("Desplegar Menu Tienda Armas");
		// Gives the shop menu 1.2 seconds to unfold before the hints appear.
		yield return new WaitForSeconds (1.2f);
		
		if (CollArmeroLigeras.primeraVezSoltarArma){
			Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Soltar Arma", SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
		}
		
		// The pick-up hint appears only after a weapon has been dropped at this stall. It replaces
		// the drop hint if both flags are set.
		if (CollArmeroLigeras.primeraVezCogerArma && CollArmeroLigeras.haSotadoElArmaEnArmeroSemiPesadas){
			Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Coger Arma", SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
		}
		
		
		k = 1;
	}
	
	IEnumerator SalirDelArmero () {
		// Fold animations are started first. The data resets below wait 0.5 seconds so the
		// animations can play.
		tuneles.canvasMenuGestionarEquipo.GetComponent<Animator>().Play("Recoger Menu Tienda Armas");
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz Sin Menu Equipo Armas");
		if (CollArmeroLigeras.primeraVezSoltarArma || CollArmeroLigeras.primeraVezCogerArma) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		yield return new WaitForSeconds (0.5f);
		estaDentroMenuArmeroSemiPesadas = false;
		Jugabilidad.camaraPersonaje.camera.fieldOfView = 40;
		hePulsado = false;
		moverCamaraAMenuArmeroSemiPesadas = false;
		tuneles.canvasMenuGestionarEquipo.SetActive(false);
		menuArmero.menuArmasArmero.SetActive(false);
		OperacionCompraPociones.botonEntrarComprar.gameObject.SetActive(true);
		OperacionCompraPociones.botonEntrarVender.gameObject.SetActive(true);
		Jugabilidad.fondoCuadroInformativo.SetActive(false);
		CamaraPersonaje.perseguirPersonaje = true;
		Jugabilidad.botonAccion.gameObject.SetActive(true);
		Jugabilidad.palancaJoystick.enabled=true;
		Jugabilidad.baseJoystick.enabled=true;
		Jugabilidad.botonMovimientosEspeciales.active=true;
		
		// Leaves the menu's pick-up and drop modes off for the next visit.
		menuArmero.cogeArmaLigera = false;
		menuArmero.estaEnSoltarArma = false;
		
		if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco") sincronizarEquipo.flecha.active = true;
		// The player is still in the volume, so the stall name is shown again.
		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero SemiPesadas", SeleccionDeIdiomas.indiceIdioma);
		Jugabilidad.fondoCuadroInformativo.SetActive(true);
		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
		GameObject.Find("Botones Barra Vida").GetComponent<sincronizarEquipo>().renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		Jugabilidad.moverPersonaje = true;
		// Returns the player to the Default layer, layer 0, from Ignore Raycast.
		tuneles.personaje.layer = 0;
	}
	
	void Update () {
		if (moverCamaraAMenuArmeroSemiPesadas == true){
			// Each frame the camera moves a Time.deltaTime share of the remaining distance, for
			// example about 1/60 of it at 60 frames per second, so the motion slows near the
			// target. The rotation closes about 4/60 of its gap per frame.
			Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraArmeroSemiPesadas.transform.position, Time.deltaTime * 1);
			Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation,Quaternion.LookRotation(lookAtArmeroSemiPesadas.transform.position-Jugabilidad.camaraPersonaje.transform.position) , Time.deltaTime * 4);
		}
		
		if (enCollArmeroSemiPesadas ==true){
			// hePulsado and clearing the press after StartCoroutine together keep one press to one
			// entry.
			if (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && !menuPausa.enPausa && !hePulsado){
				Jugabilidad.moverPersonaje = false;
				// Ignore Raycast layer, held until SalirDelArmero restores layer 0.
				tuneles.personaje.layer = 2;
				StartCoroutine(EntrarEnArmero());
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
			}
			
			// Handled only while the player is in this volume. The shared flag is cleared at once,
			// so SalirDelArmero starts a single time.
			if (menuArmero.haPulsadoEnBotonAtrasMenuGestionarEquipo) {
				StartCoroutine(SalirDelArmero());
				menuArmero.haPulsadoEnBotonAtrasMenuGestionarEquipo = false;
				k = 0;
			}
		}
	}
}
