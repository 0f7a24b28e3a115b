/*
 * Runs the light-weapons store, which uses a menu canvas and timed coroutines. While the Player
 * stays in the trigger volume and the menu is closed, the action button stays visible, and
 * entering shows the store name in the info box. On an action press, Update starts
 * `EntrarEnArmero`. It opens the equipment-management canvas, hides the HUD and input, and 1.2 s
 * later shows first-time hints. The back flag in `menuArmero` starts `SalirDelArmero`, which plays
 * closing animations, waits 0.5 s and then restores controls, the info box and the weapon. Inside
 * the store the player sits on layer 2 (Ignore Raycast), and leaving puts it back on layer 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class CollArmeroLigeras : MonoBehaviour {
	
	public static bool enCollArmeroLigeras;
	public static bool estaDentroMenuArmeroLigeras;
	public bool moverCamaraAMenuArmeroLigeras;
	public bool hePulsado;
	
	public Transform posicionCamaraArmeroLigeras;
	
	public Transform lookAtArmeroLigeras;
	
	/// <summary>
	/// Enable the first-time hints; Start sets them only on a save without "juego_iniciado" = 1.
	/// </summary>
	public static bool primeraVezSoltarArma;
	public static bool primeraVezCogerArma;
	
	/// <summary>
	/// Only the light-store flag is read here; it gates the "Coger Arma" hint.
	/// </summary>
	public static bool haSotadoElArmaEnArmeroLigeras;
	public static bool haSotadoElArmaEnArmeroSemiPesadas;
	public static bool haSotadoElArmaEnArmeroPesadas;
	
	public Color blanquito;
	
	public static int k;
	
	/// <summary>
	/// Runs every physics step while the volumes overlap. Once `SalirDelArmero` clears
	/// `estaDentroMenuArmeroLigeras`, the action button comes back without the player having to
	/// leave and re-enter. During pause it stays hidden.
	/// </summary>
	public void OnTriggerStay(Collider collplayer){
		if(collplayer.gameObject.tag == "Player" && estaDentroMenuArmeroLigeras == false){
			enCollArmeroLigeras = true;
			Jugabilidad.enAlgunCollider = true;
			if(menuPausa.enPausa==false) Jugabilidad.botonAccion.gameObject.SetActive(true);
			
		}
	}
	
	/// <summary>
	/// Unity allows a trigger message to be a coroutine. The box is hidden, then after 0.2 s it
	/// gets the store name and is re-enabled, so the unfold animation plays from the start.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider collplayer){
		if(collplayer.gameObject.tag == "Player" && estaDentroMenuArmeroLigeras == false){
			Jugabilidad.fondoCuadroInformativo.SetActive(false);
			yield return new WaitForSeconds(0.2f);
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero Ligeras", SeleccionDeIdiomas.indiceIdioma);
			
			
			Jugabilidad.fondoCuadroInformativo.SetActive(true);
			
			((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
		}
	}
	
	/// <summary>
	/// Unlike the other trigger handlers, this runs even while the menu is open.
	/// </summary>
	public void OnTriggerExit(Collider collplayer){
		if(collplayer.gameObject.tag == "Player"){
			((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
			enCollArmeroLigeras = false;
			Jugabilidad.enAlgunCollider = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
		}
	}
	
	// Use this for initialization
	public void Start () {
		
		//Para saber si hemos pulsado la tecla que nos permite entrar en el Armero
		hePulsado = false;
		
		moverCamaraAMenuArmeroLigeras = false;
		
		enCollArmeroLigeras = false;
		
		// `PlayerPrefs.GetInt` returns 0 for a missing key, so on a fresh save both hints are
		// enabled.
		if(PlayerPrefs.GetInt("juego_iniciado") != 1){
			primeraVezSoltarArma = true;
			primeraVezCogerArma = true;
		}
		
	}
	
	/// <summary>
	/// Everything before the yield runs inside the `StartCoroutine` call itself. `hePulsado` is
	/// therefore true before Update clears the action flag, which blocks a second start.
	/// </summary>
	IEnumerator EntrarEnArmero(){
		
		hePulsado = true;
		
		menuArmero.nombreMenuGestionarEquipo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero Ligeras", SeleccionDeIdiomas.indiceIdioma);
		
		//desactivamos que camara siga al personaje
		CamaraPersonaje.perseguirPersonaje = false;
		
		moverCamaraAMenuArmeroLigeras = true;
		
		estaDentroMenuArmeroLigeras = true;
		
		tuneles.canvasMenuGestionarEquipo.SetActive(true);
		
		menuArmero.menuArmasArmero.SetActive(true);
		
		if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas){
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
		}
		
		if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos){
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
		}
		
		pulsaEnBotonPocion.activarCronometro = false;
		pulsaEnBotonPocion.timer = 0;
		
		sincronizarEquipo.activarCronometro = false;
		sincronizarEquipo.timer2 = 0;
		
		((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
		
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active = false;
		
		
		Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)"));
		
		
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		
		Jugabilidad.palancaJoystick.enabled = false;
		Jugabilidad.baseJoystick.enabled = false;
		
		Jugabilidad.botonMovimientosEspeciales.active = false;
		
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz Sin Menu Equipo Armas");
		
		
		((Animator)tuneles.canvasMenuGestionarEquipo.GetComponent(typeof(Animator))).Play("Desplegar Menu Tienda Armas");
		
		// The hints appear 1.2 s after the menu's unfold animation is started.
		yield return new WaitForSeconds(1.2f);
		
		if(primeraVezSoltarArma){
			Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
			
			((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
			
			
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Soltar Arma", SeleccionDeIdiomas.indiceIdioma);
			
			Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
		}
		
		// The take-weapon hint needs its first-time flag and a weapon already dropped in this
		// store.
		if(primeraVezCogerArma && haSotadoElArmaEnArmeroLigeras){
			Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
			
			((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
			
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Coger Arma", SeleccionDeIdiomas.indiceIdioma);
			
			Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
		}
		
		k = 1;
	}
	
	/// <summary>
	/// Reverses `EntrarEnArmero`. Until the wait ends, `hePulsado` stays true, so an action press
	/// during the closing animation cannot reopen the store.
	/// </summary>
	IEnumerator SalirDelArmero(){
		
		((Animator)tuneles.canvasMenuGestionarEquipo.GetComponent(typeof(Animator))).Play("Recoger Menu Tienda Armas");
		
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz Sin Menu Equipo Armas");
		
		// The info box is folded only if a hint could have been shown.
		if(primeraVezSoltarArma || primeraVezCogerArma)
			((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
		
		// The canvas stays active for 0.5 s so the closing animation can play before it is
		// switched off.
		yield return new WaitForSeconds(0.5f);
		
		estaDentroMenuArmeroLigeras = false;
		
		hePulsado = false;
		
		moverCamaraAMenuArmeroLigeras = false;
		
		tuneles.canvasMenuGestionarEquipo.SetActive(false);
		
		menuArmero.menuArmasArmero.SetActive(false);
		
		OperacionCompraPociones.botonEntrarComprar.gameObject.SetActive(true);
		OperacionCompraPociones.botonEntrarVender.gameObject.SetActive(true);
		
		// The box is switched off and on again below with the store name, because the player is
		// still standing in the volume.
		Jugabilidad.fondoCuadroInformativo.SetActive(false);
		
		CamaraPersonaje.perseguirPersonaje = true;
		
		Jugabilidad.botonAccion.gameObject.SetActive(true);
		
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		
		Jugabilidad.botonMovimientosEspeciales.active = true;
		
		// These menu modes are reset so the next visit starts in the default view.
		menuArmero.cogeArmaLigera = false;
		menuArmero.estaEnSoltarArma = false;
		
		
		
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active = true;
		
		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero Ligeras", SeleccionDeIdiomas.indiceIdioma);
		
		Jugabilidad.fondoCuadroInformativo.SetActive(true);
		
		((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
		
		((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		
		Jugabilidad.moverPersonaje = true;
		// Layer 0 is Unity's Default layer, undoing the Ignore Raycast layer set on entry.
		tuneles.personaje.layer = 0;
		
	}

	// Update is called once per frame
	public void Update () {
		
		
		if(moverCamaraAMenuArmeroLigeras == true){
			Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraArmeroLigeras.transform.position, 
			Time.deltaTime * 1);
			
			// The rotation factor of deltaTime × 4 is four times the position factor, so the
			// camera faces the look-at point before it arrives.
			Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(lookAtArmeroLigeras.transform.position - Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 4);
			
		}
		
		//Collider de entrar en armero ligeras
		if(enCollArmeroLigeras == true){
			
			
		
			//Si pulsamos en el boton de accion estando en el collider de entrar a la tienda
			if(PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && menuPausa.enPausa==false && hePulsado == false){
				
				Jugabilidad.moverPersonaje = false;
				
				// Layer 2 is Unity's built-in Ignore Raycast layer; it stays set until
				// `SalirDelArmero` ends.
				tuneles.personaje.layer = 2;
				
				
				StartCoroutine(EntrarEnArmero());
				

				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
			}
			
			// The flag is cleared right after the exit coroutine starts, so only one exit runs per
			// press.
			if(menuArmero.haPulsadoEnBotonAtrasMenuGestionarEquipo){
				
				
				
				StartCoroutine(SalirDelArmero());
				
				menuArmero.haPulsadoEnBotonAtrasMenuGestionarEquipo = false;
				
				k = 0;
				
			}
			
			
		}
		
	}
	
	
}
