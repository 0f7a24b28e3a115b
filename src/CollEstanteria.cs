/*
 * Handles a shelf area that the player enters through a trigger, opens a shelf menu with the
 * action button, and leaves with the back button. OnTriggerEnter and OnTriggerExit set the static
 * flag enEstanteria, which Update checks before it starts the EntrarEnEstanteria or
 * SalirDeEstanteria coroutine. While the menu is open the camera stops following the player and is
 * eased toward the shelf each frame, and the joystick and special-move controls are turned off.
 * The static flags are shared by every instance and are set by other components, so the order in
 * which they are set and reset matters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class CollEstanteria : MonoBehaviour {


	public bool moverCamaraAEstanteria;
	/// <summary>
	/// Static and true only while the player is inside the trigger; Update does nothing for the
	/// shelf while it is false.
	/// </summary>
	[System.NonSerialized]public static bool enEstanteria;
	public bool hePulsado;
	public bool cargarPociones;
	[System.NonSerialized]public static bool haPulsadoAcionEnEstanteriaPociones;
	[System.NonSerialized]public static bool estaDentroEstanteria;
	public bool haPulsadoEnBotonAccion;
	public bool haPulsadoEnBotonOk;
	public Transform posicionCamaraEstanteria;
	public Transform rotacionCamaraEstanteria;
	public GameObject[] arrayEstanteriasAmpliables;
	/// <summary>
	/// Static copy of the inspector array, so the static ActivarEstanteriaSegunAmpliables can reach
	/// the shelf objects without an instance.
	/// </summary>
	[System.NonSerialized]public static GameObject[] estanteriasAmpliables;
	public GameObject pocion;
	public GameObject estanteria;
	[System.NonSerialized]public static bool puedeCogerObjetoEstanteria;
	[System.NonSerialized]public static bool primeraVezSoltarObjeto;
	[System.NonSerialized]public static bool primeraVezCogerObjeto;
	[System.NonSerialized]public static int k;

	// Use this for initialization
	public void Start () {
		enEstanteria = false;
		moverCamaraAEstanteria = false;
		hePulsado = false;
		cargarPociones = true;
		// Set to true only when the "juego_iniciado" preference is not 1; otherwise this static
		// flag keeps its previous value, which is false at first load.
		if(PlayerPrefs.GetInt("juego_iniciado") != 1) primeraVezSoltarObjeto = true;	
		//Ampliable
		estanteriasAmpliables = new GameObject[3];
		// Has to run after the static array is created on the line above, because the copy writes
		// into it.
		RellenarArrayEstanteriaAmpliables();
	}
	/// <summary>
	/// Shows exactly one of three shelf sizes. The medium purchase is checked first, so if both
	/// flags are true the medium shelf (index 1) is shown, and with neither flag the small shelf
	/// (index 0) is shown.
	/// </summary>
	public static void ActivarEstanteriaSegunAmpliables (){
		if (tiendaAmpliables.haCompradoEstanteriaMediana == true){
			estanteriasAmpliables[0].SetActive(false);
			estanteriasAmpliables[1].SetActive(true);
			estanteriasAmpliables[2].SetActive(false);}
		else if (tiendaAmpliables.haCompradoEstanteriaGrande == true){
			estanteriasAmpliables[0].SetActive(false);
			estanteriasAmpliables[1].SetActive(false);
			estanteriasAmpliables[2].SetActive(true);}
		else{
			estanteriasAmpliables[0].SetActive(true);
			estanteriasAmpliables[1].SetActive(false);
			estanteriasAmpliables[2].SetActive(false);}
	}
	public void RellenarArrayEstanteriaAmpliables(){
		for(var i = 0; i < arrayEstanteriasAmpliables.Length; i++) estanteriasAmpliables[i] = arrayEstanteriasAmpliables[i];
	}

	public void OnTriggerEnter(Collider collplayer){
		if(collplayer.gameObject.tag == "Player"){
			// Fills in the info box text before showing and animating it, so the box opens with
			// the shelf name in the current language.
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Estanteria Objetos",SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.fondoCuadroInformativo.SetActive(true);
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			enEstanteria = true;
			Jugabilidad.enAlgunCollider = true;
			EventosCortinasMenus.puedeActivarBotonAccion = true;
			Jugabilidad.botonAccion.gameObject.SetActive(true);			
			}		
	}
	public void OnTriggerExit(Collider collplayer){
		if(collplayer.gameObject.tag == "Player"){		
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
			enEstanteria = false;
			Jugabilidad.enAlgunCollider = false;
			EventosCortinasMenus.puedeActivarBotonAccion = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
				}
		
	}
	/// <summary>
	/// Coroutine for opening the shelf menu. It closes any open equipment menus and stops their
	/// timers, then shows the menu, and after 1.2 seconds shows the first-time hint for dropping or
	/// taking an object.
	/// </summary>
	public IEnumerator EntrarEnEstanteria(){		
		estaDentroEstanteria = true;	
		CamaraPersonaje.perseguirPersonaje = false;			
		moverCamaraAEstanteria = true;
		hePulsado = true;
		menuArmero.nombreMenuGestionarEquipo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Estanteria Objetos",SeleccionDeIdiomas.indiceIdioma);
		tuneles.canvasMenuGestionarEquipo.SetActive(true);
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		Jugabilidad.palancaJoystick.enabled = false;
		Jugabilidad.baseJoystick.enabled = false;
		Jugabilidad.botonMovimientosEspeciales.active = false;

		//Animacion de cierre de menu equipo armas
		if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas){
		Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
		sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
		}
		//Animacion de cierre menu equipo objetos
		if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos){
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
		}
		//Animacion de cierre menu bolsa 
		pulsaEnBotonPocion.activarCronometro = false;
		pulsaEnBotonPocion.timer = 0;
		sincronizarEquipo.activarCronometro = false;
		sincronizarEquipo.timer2 = 0;

		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		// Removes the scene object whose name is the selected bag weapon's sprite name followed by
		// "(Clone)", which is the default name Unity gives to instantiated copies.
		Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name+"(Clone)"));
		haPulsadoAcionEnEstanteriaPociones = true;
		puedeCogerObjetoEstanteria = true;
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz Sin Menu Equipo Objetos");
		tuneles.canvasMenuGestionarEquipo.GetComponent<Animator>().Play("Desplegar Menu Tienda Armas");
		// The hints are shown only after the menu opening animation has had 1.2 seconds to play.
		yield return new WaitForSeconds(1.2f);
			if(primeraVezSoltarObjeto){
				Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
				Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
				Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Soltar Objeto",SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
			}
			if(primeraVezCogerObjeto){
				Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
				Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
				Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Coger Objeto",SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
			}
		}
	

	/// <summary>
	/// Coroutine for closing the menu. It plays the closing animations, waits 0.5 seconds for them,
	/// and then restores camera following, the controls and the info box.
	/// </summary>
	public IEnumerator SalirDeEstanteria(){
		//Animacion cierre menu
		tuneles.canvasMenuGestionarEquipo.GetComponent<Animator>().Play("Recoger Menu Tienda Armas");
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz Sin Menu Equipo Objetos");
		if(primeraVezSoltarObjeto || primeraVezCogerObjeto) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		yield return new WaitForSeconds(0.5f);
		estaDentroEstanteria = false;

		haPulsadoAcionEnEstanteriaPociones = false;
		moverCamaraAEstanteria = false;
		CamaraPersonaje.perseguirPersonaje = true;
		hePulsado = false;
		Jugabilidad.botonAccion.gameObject.SetActive(true);
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		Jugabilidad.botonMovimientosEspeciales.active = true;
		Jugabilidad.fondoCuadroInformativo.SetActive(false);
		tuneles.canvasMenuGestionarEquipo.SetActive(false);
		// The arrow object is turned back on only when the selected weapon's sprite is named
		// "Arco".
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
		sincronizarEquipo.flecha.active = true;
		//En lugar de restaurar texto a shop
		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Estanteria Objetos",SeleccionDeIdiomas.indiceIdioma);
		Jugabilidad.fondoCuadroInformativo.SetActive(true);
		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
		//Asignar arma seleccionada al personaje
		((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		puedeCogerObjetoEstanteria = false;
		Jugabilidad.moverPersonaje = true;
		// Puts the player back on layer 0; entering the shelf had moved it to layer 2.
		tuneles.personaje.layer = 0;
}
	public void Update () {
		// Each frame the camera covers the fraction deltaTime*2 of the remaining distance, for
		// example about 0.033 at 60 fps, so it slows as it gets close. The rotation eases toward
		// the shelf at twice that rate.
		if(moverCamaraAEstanteria == true && enEstanteria == true){
			Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition,posicionCamaraEstanteria.transform.position, Time.deltaTime * 2);
			Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(estanteria.transform.position - Jugabilidad.camaraPersonaje.transform.position),Time.deltaTime*4);
		}
		
		if(enEstanteria == true){
			// Input is ignored while paused. The action flag is cleared before the coroutine
			// starts, so one press opens the menu only once.
			if(PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && menuPausa.enPausa == false){
				Jugabilidad.moverPersonaje = false;
				tuneles.personaje.layer = 2;
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;			
				StartCoroutine(EntrarEnEstanteria());
			}	

			// The back flag is cleared after SalirDeEstanteria is started, so the exit runs once
			// per press; k is also reset to 0 here.
			if (menuArmero.haPulsadoEnBotonAtrasMenuGestionarEquipo == true){			
				StartCoroutine(SalirDeEstanteria());
				menuArmero.haPulsadoEnBotonAtrasMenuGestionarEquipo = false;
				k = 0;
			}
		}		
	}
}
