/*
 * Runs the weapon-store visit, entered by walking into a trigger volume. The Player entering or
 * leaving the volume switches shared static flags and the shared action button. Each frame, Update
 * watches the action-button flag, which `PulsarEnBotonAccion` holds as a static. When that flag is
 * set outside pause, `EntrarEnArmero` stops the camera following, collapses the HUD, disables the
 * joystick, removes the displayed weapon and starts moving the camera. The back-button flag
 * triggers `SalirDelArmero`, which undoes those steps and renders the selected weapon again.
 * `hePulsado` must be cleared on exit, or the store can never be re-entered.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CollArmero : MonoBehaviour {
	
	public Button botonAccion;
	public Button botonOk;
	
	/// <summary>
	/// Static so other scripts can read whether the player is in this volume; Start resets it to
	/// false.
	/// </summary>
	public static bool enCollArmero;
	public static bool estaDentroMenuArmero;
	public bool moverCamaraAMenuArmas;
	/// <summary>
	/// Blocks a second entry while the store is open. `EntrarEnArmero` sets it and `SalirDelArmero`
	/// clears it.
	/// </summary>
	public bool hePulsado;
	
	public bool haPulsadoEnBotonAccion;
	public bool haPulsadoEnBotonOk;
	
	public GameObject sonidoPuertaArmero;
	
	public GameObject Armero;
	public GameObject ArmeroPrincipal;
	public GameObject puertaDerechaArmero;
	public GameObject puertaIzquierdaArmero;
	public GameObject flecha;
	public GameObject menuArmero;
	
	public AudioClip sonidoArmeroAbriendose;
	public AudioClip sonidoArmeroCerrandose;
	
	public Transform posicionCamaraArmero;
	public Transform rotacionCamaraArmero;
	
	public Transform lookAtArmero;
	
	public Transform posicionPersonajeArmero;
	public Transform rotacionPersonajeArmero;
	
	/// <summary>
	/// Set to 1 on entering and to 0 after the back button is handled; this file never reads it.
	/// </summary>
	public static int k;
	
	/// <summary>
	/// Only colliders tagged "Player" count. Showing the shared action button is what offers the
	/// player the chance to enter.
	/// </summary>
	public void OnTriggerEnter(Collider collplayer){
		if(collplayer.gameObject.tag == "Player"){
			enCollArmero = true;
			Jugabilidad.enAlgunCollider = true;
			Jugabilidad.botonAccion.gameObject.SetActive(true);
			
		}
	}
	
	public void OnTriggerExit(Collider collplayer){
		if(collplayer.gameObject.tag == "Player"){
			enCollArmero = false;
			Jugabilidad.enAlgunCollider = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
		}
	}
	
	// Use this for initialization
	public void Start () {
		
		//Para saber si hemos pulsado la tecla que nos permite entrar en el Armero
		hePulsado = false;
		
		moverCamaraAMenuArmas = false;
		
		enCollArmero = false;
		
	}
	
	public void EntrarEnArmero(){
		
		hePulsado = true;
		
		//desactivamos que camara siga al personaje
		CamaraPersonaje.perseguirPersonaje = false;
		
		moverCamaraAMenuArmas = true;
		
		estaDentroMenuArmero = true;
		
		pulsaEnBotonAtras.botonAtras.image.enabled = false;
		
		OperacionCompraPociones.botonEntrarComprar.gameObject.SetActive(false);
		OperacionCompraPociones.botonEntrarVender.gameObject.SetActive(false);
		
		// If an equipment menu is open, it is collapsed and its flag cleared, so its next toggle
		// starts from the closed state.
		if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas){
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
		}
		
		if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos){
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
		}
		
		// Both menu timers are stopped and reset to zero so they do not fire while the store is
		// open.
		pulsaEnBotonPocion.activarCronometro = false;
		pulsaEnBotonPocion.timer = 0;
		
		sincronizarEquipo.activarCronometro = false;
		sincronizarEquipo.timer2 = 0;
		
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz Sin Menu Equipo Armas");
		
		pulsaEnBotonAtras.fondoBotonAtras.gameObject.animation.Play("Desplegar Boton Atras");
		
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active = false;
		
		
		// Removes the weapon's scene instance, found by sprite name plus "(Clone)".
		// `SalirDelArmero` restores it through `renderizarArma`.
		Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)"));
		
		
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		
		Jugabilidad.palancaJoystick.enabled = false;
		Jugabilidad.baseJoystick.enabled = false;
		
		Jugabilidad.botonMovimientosEspeciales.active = false;
		
		// Narrower than the normal view; `SalirDelArmero` sets it back to 40.
		Jugabilidad.camaraPersonaje.camera.fieldOfView = 63.0f;
		
		k = 1;
		
	}
	
	public void SalirDelArmero(){
		
		estaDentroMenuArmero = false;
		
		Jugabilidad.camaraPersonaje.camera.fieldOfView = 40.0f;
		
		hePulsado = false;
			
		moverCamaraAMenuArmas = false;
		
		pulsaEnBotonAtras.botonAtras.image.enabled = true;
		
		OperacionCompraPociones.botonEntrarComprar.gameObject.SetActive(true);
		OperacionCompraPociones.botonEntrarVender.gameObject.SetActive(true);
		
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz Sin Menu Equipo Armas");
		
		pulsaEnBotonAtras.fondoBotonAtras.gameObject.animation.Play("Recoger Boton Atras");
			
		CamaraPersonaje.perseguirPersonaje = true;
		
		Jugabilidad.botonAccion.gameObject.SetActive(true);
		
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		
		Jugabilidad.botonMovimientosEspeciales.active = true;
		
		// The arrow is shown again only for the bow sprite. The `sincronizarEquipo` on "Botones
		// Barra Vida" then renders the selected weapon again.
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active = true;
		
		((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		
	}

	
	// Update is called once per frame
	public void Update () {
		
		if(moverCamaraAMenuArmas == true){
			// A lerp factor of deltaTime × 1 covers that fraction of the remaining gap each frame.
			// At 60 fps that is about 1/60, so the camera slows as it nears the target. Rotation
			// is copied at once rather than blended.
			Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraArmero.transform.position, Time.deltaTime * 1);
			Jugabilidad.camaraPersonaje.transform.localRotation = posicionCamaraArmero.transform.rotation;
		}
		
		//Collider de entrar en armero
		if(enCollArmero == true){
			
			
		
			//Si pulsamos en el boton de accion estando en el collider de entrar a la tienda
			if(PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && menuPausa.enPausa==false && hePulsado == false){
				
				// The shared static flag is cleared below, after entering, so one press is not
				// handled again on the next frame.
				haPulsadoEnBotonAccion = false;
				
				Jugabilidad.moverPersonaje = false;
				
				EventosCortinasMenus.animCortinaMenus.enabled = true;
				
				
				EntrarEnArmero();
				
				
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
			}
			
			// The back button is only handled while the player is still inside this trigger
			// volume.
			if(pulsaEnBotonAtras.tocaBotonAtras){
				
				Jugabilidad.moverPersonaje = true;
				
				EventosCortinasMenus.animCortinaMenus.enabled = false;
				
				EventosCortinasMenus.cortinaMenus.enabled = false;
				
				pulsaEnBotonAtras.tocaBotonAtras = false;
				
				SalirDelArmero();
				
				k = 0;
				
			}
		}
	}
}
