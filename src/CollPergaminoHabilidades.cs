/*
 * Runs a skill-point statue: when the player stands in its trigger and presses the action button,
 * the camera glides to a scroll and a menu opens where one shared pool of points is spent on three
 * stats (vida, fuerza, agilidad) with left and right arrows. Stats live in static counters, each
 * with a floor (valorMin*) that the left arrows cannot go below. While the menu is open, Update
 * refreshes arrow visibility and the confirm button every frame. Confirming writes the counters
 * and pool to PlayerPrefs and raises the floors, while leaving through the back button rolls
 * unconfirmed changes back. Button callbacks mostly just raise flags, and Update acts on them on a
 * later frame.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CollPergaminoHabilidades : MonoBehaviour
{
	/// <summary>
	/// Static and true only between OnTriggerEnter and OnTriggerExit for the Player tag. While it
	/// is false, Update does nothing beyond the camera move, so the action, back and confirm flags
	/// wait until the player is inside.
	/// </summary>
	[NonSerialized]
	public static bool enCollPergaminoHabilidades;

	/// <summary>
	/// Set when the menu opens and cleared near the end of SalirDeMenuHabilidades; the arrow
	/// handlers change no stat while it is false.
	/// </summary>
	[NonSerialized]
	public static bool estaEnMenuHabilidades;

	/// <summary>
	/// Turns on the per-frame camera glide in Update; EntrarEnPergaminoHabilidades sets it and
	/// SalirDeMenuHabilidades clears it.
	/// </summary>
	public bool moverCamaraAPergaminoHabilidades;

	/// <summary>
	/// True while the yes/no confirm panel is shown; Update then calls
	/// AsignacionPuntosMenuHabilidades every frame until a yes or no flag is handled.
	/// </summary>
	public bool enMenuConfirmarHabilidadesAsignadas;

	/// <summary>
	/// Static, cleared in Start and set after a confirmed assignment. While set, opening the menu
	/// reads stats and pool back from PlayerPrefs instead of from the character defaults.
	/// </summary>
	[NonSerialized]
	public static bool guardadoProHabilidades;

	/// <summary>
	/// Gates the per-frame arrow and confirm-button refresh in Update; cleared when the back press
	/// is handled.
	/// </summary>
	public bool enMenuPergaminoHabilidades;

	[NonSerialized]
	public static GameObject cortinaMenuHabilidades;

	[NonSerialized]
	public static GameObject tarjetaMenuHabilidades;

	/// <summary>
	/// Static flag raised by the back button callback and cleared by Update when it starts the
	/// exit.
	/// </summary>
	[NonSerialized]
	public static bool haPulsadoEnBotonAtrasMenuHabilidades;

	[NonSerialized]
	public static GameObject botonAtrasMenuAmpliables;

	public bool haPulsadoEnFlechaDerechaVida;

	public bool haPulsadoEnFlechaIzquierdaVida;

	public bool haPulsadoEnFlechaDerechaFuerza;

	public bool haPulsadoEnFlechaIzquierdaFuerza;

	public bool haPulsadoEnFlechaDerechaAgilidad;

	public bool haPulsadoEnFlechaIzquierdaAgilidad;

	public bool haPulsadoEnSiConfirmarAsignacionHabilidades;

	public bool haPulsadoEnNoConfirmarAsignacionHabilidades;

	public Transform posicionCamaraPergaminoHabilidades;

	public Transform lookAtPergaminoHabilidades;

	public GameObject pergaminoHabilidades;

	public GameObject menuPergaminoHabilidades;

	public GameObject menuPrincipalPergaminoHabilidades;

	public GameObject menuConfirmarHabilidades;

	public Text vida;

	public Text fuerza;

	public Text agilidad;

	public Text puntosHabilidadObtenidos;

	public Text nombreMenuHabilidades;

	public Button flechaDerechaVida;

	public Button flechaDerechaFuerza;

	public Button flechaDerechaAgilidad;

	public Button flechaIzquierdaVida;

	public Button flechaIzquierdaFuerza;

	public Button flechaIzquierdaAgilidad;

	public GameObject botonConfirmarAsignacionHabilidades;

	/// <summary>
	/// Tint written on a stat label whenever its counter changes. ActivarAnimacionBotonConfirmar
	/// compares the label colors against it and against white, so the color doubles as the record
	/// of which stats differ from their floors.
	/// </summary>
	public Color colorPuntosHabilidad;

	public GameObject luzEstatua;

	public GameObject pilarEstatua;

	public AudioClip sonidoEntrarColiderHabilidades;

	public AudioClip sonidoSalirColiderHabilidades;

	public GameObject particulasEstatua;

	public GameObject particulasEstatuaEntraEnCollider;

	public GameObject camaraPer;

	/// <summary>
	/// One-shot guards that make the confirm button's show and hide animations play once per
	/// transition instead of every frame. The right arrows arm the show guard on the first raise,
	/// and any left press arms the hide guard.
	/// </summary>
	public bool PuedeDesplegarBotonConfirmar;

	public bool PuedeRecogerBotonConfirmar;

	/// <summary>
	/// True until the first right-arrow press after Start, after the confirm button is hidden, or
	/// after an exit; only that press arms PuedeDesplegarBotonConfirmar.
	/// </summary>
	public bool primeraVez;

	/// <summary>
	/// Floors for the three counters. The left arrows stop at them, and SalirDeMenuHabilidades
	/// resets the counters to them. They come from the character's base stats or from PlayerPrefs
	/// when the menu opens. A confirm raises them to the current values, so spent points cannot be
	/// taken back afterwards.
	/// </summary>
	public int valorMinVida;

	public int valorMinFuerza;

	public int valorMinAgilidad;

	public int valorMaximo;

	/// <summary>
	/// Current stat values, static so that the static CargarHabilidadesSegunPersoanjeInicial can
	/// seed them from Start.
	/// </summary>
	[NonSerialized]
	public static int contVida;

	[NonSerialized]
	public static int contFuerza;

	[NonSerialized]
	public static int contAgilidad;

	/// <summary>
	/// Unspent points shared by all three stats: each raise takes one, and each lowering returns
	/// one.
	/// </summary>
	[NonSerialized]
	public static int valorPuntosHabilidadObtenidos;

	/// <summary>
	/// Snapshot of the pool taken on entry and on a yes confirm; SalirDeMenuHabilidades restores
	/// the pool to it.
	/// </summary>
	public int valorPuntosAlEntrarHabilidadObtenidos;

	/// <summary>
	/// GameObject.Find returns only active objects, so the two lookups run first and the menu
	/// canvas is switched off only after the 0.1 s wait.
	/// </summary>
	public virtual IEnumerator BucarElementosMenuHabilidades()
	{
		cortinaMenuHabilidades = GameObject.Find("Cortina Menu Habilidades");
		botonAtrasMenuAmpliables = GameObject.Find("Boton Atras Menu Ampliables");
		yield return new WaitForSeconds(0.1f);
		tuneles.canvasMenuHabilidades.SetActive(false);
	}

	/// <summary>
	/// Spends one point on vida. A raise is allowed at or above the floor only while points remain.
	/// For example, floor 3, counter 3 and pool 8 give counter 4 and pool 7; with pool 0 the press
	/// only plays the sound. The first raise since primeraVez was reset arms the confirm button's
	/// show animation.
	/// </summary>
	public virtual void HaPulsadoEnFlechaDerechaVida()
	{
		haPulsadoEnFlechaDerechaVida = true;
		if (estaEnMenuHabilidades == true)
		{
			if (primeraVez)
			{
				PuedeDesplegarBotonConfirmar = true;
				primeraVez = false;
			}
			GameObject.Find("Sonido Cambio").audio.Play();
			if (contVida >= valorMinVida && valorPuntosHabilidadObtenidos > 0)
			{
				contVida += 1;
				valorPuntosHabilidadObtenidos--;
				puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
				vida.color = colorPuntosHabilidad;
				vida.text = RuntimeServices.op_Addition(string.Empty, contVida);
			}
		}
	}

	/// <summary>
	/// Returns one point from vida, never going below the floor. With floor 3, counter 4 and pool
	/// 7, a press gives counter 3 and pool 8, and a second press changes nothing. The label is
	/// tinted even when the counter lands back on the floor; SubirBajarVida turns it white again on
	/// the next frame. Every press inside the menu arms the hide animation.
	/// </summary>
	public virtual void HaPulsadoEnFlechaIzquierdaVida()
	{
		haPulsadoEnFlechaIzquierdaVida = true;
		if (estaEnMenuHabilidades == true)
		{
			PuedeRecogerBotonConfirmar = true;
			GameObject.Find("Sonido Cambio").audio.Play();
			if (contVida > valorMinVida && valorPuntosHabilidadObtenidos >= 0)
			{
				contVida--;
				valorPuntosHabilidadObtenidos++;
				puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
				vida.color = colorPuntosHabilidad;
				vida.text = RuntimeServices.op_Addition(string.Empty, contVida);
			}
		}
	}

	/// <summary>
	/// Same rule as the vida raise, applied to fuerza and the shared pool.
	/// </summary>
	public virtual void HaPulsadoEnFlechaDerechaFuerza()
	{
		haPulsadoEnFlechaDerechaFuerza = true;
		if (estaEnMenuHabilidades == true)
		{
			if (primeraVez)
			{
				PuedeDesplegarBotonConfirmar = true;
				primeraVez = false;
			}
			GameObject.Find("Sonido Cambio").audio.Play();
			if (contFuerza >= valorMinFuerza && valorPuntosHabilidadObtenidos > 0)
			{
				contFuerza += 1;
				valorPuntosHabilidadObtenidos--;
				puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
				fuerza.color = colorPuntosHabilidad;
				fuerza.text = RuntimeServices.op_Addition(string.Empty, contFuerza);
			}
		}
	}

	/// <summary>
	/// Same rule as the vida lowering, applied to fuerza.
	/// </summary>
	public virtual void HaPulsadoEnFlechaIzquierdaFuerza()
	{
		haPulsadoEnFlechaIzquierdaFuerza = true;
		if (estaEnMenuHabilidades == true)
		{
			PuedeRecogerBotonConfirmar = true;
			GameObject.Find("Sonido Cambio").audio.Play();
			if (contFuerza > valorMinFuerza && valorPuntosHabilidadObtenidos >= 0)
			{
				contFuerza--;
				valorPuntosHabilidadObtenidos++;
				puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
				fuerza.color = colorPuntosHabilidad;
				fuerza.text = RuntimeServices.op_Addition(string.Empty, contFuerza);
			}
		}
	}

	/// <summary>
	/// Same rule as the other raises, for agilidad; here the primeraVez check runs before the menu
	/// check.
	/// </summary>
	public virtual void HaPulsadoEnFlechaDerechaAgilidad()
	{
		if (primeraVez)
		{
			PuedeDesplegarBotonConfirmar = true;
			primeraVez = false;
		}
		if (estaEnMenuHabilidades == true)
		{
			GameObject.Find("Sonido Cambio").audio.Play();
			if (contAgilidad >= valorMinAgilidad && valorPuntosHabilidadObtenidos > 0)
			{
				contAgilidad += 1;
				valorPuntosHabilidadObtenidos--;
				puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
				agilidad.color = colorPuntosHabilidad;
				agilidad.text = RuntimeServices.op_Addition(string.Empty, contAgilidad);
			}
		}
	}

	/// <summary>
	/// Same rule as the vida lowering, applied to agilidad.
	/// </summary>
	public virtual void HaPulsadoEnFlechaIzquierdaAgilidad()
	{
		haPulsadoEnFlechaIzquierdaAgilidad = true;
		if (estaEnMenuHabilidades == true)
		{
			PuedeRecogerBotonConfirmar = true;
			GameObject.Find("Sonido Cambio").audio.Play();
			if (contAgilidad > valorMinAgilidad && valorPuntosHabilidadObtenidos >= 0)
			{
				contAgilidad--;
				valorPuntosHabilidadObtenidos++;
				puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
				agilidad.color = colorPuntosHabilidad;
				agilidad.text = RuntimeServices.op_Addition(string.Empty, contAgilidad);
			}
		}
	}

	/// <summary>
	/// Folds the stat panel and the confirm button and opens the yes/no panel. The back button is
	/// switched off while the panel is open. Setting enMenuConfirmarHabilidadesAsignadas makes
	/// Update poll AsignacionPuntosMenuHabilidades.
	/// </summary>
	public virtual void HaPulsadoEnBotonComfirmar()
	{
		GameObject.Find("Sonido Entrar").audio.Play();
		menuPrincipalPergaminoHabilidades.animation.Play("Recoger Menu Habilidades");
		botonConfirmarAsignacionHabilidades.animation.Play("Recoger Boton Confirmar Menu Habilidades");
		botonAtrasMenuAmpliables.SetActive(false);
		menuConfirmarHabilidades.SetActive(true);
		enMenuConfirmarHabilidadesAsignadas = true;
	}

	/// <summary>
	/// Only raises the static flag; Update starts the exit on a later frame while the player is in
	/// the trigger.
	/// </summary>
	public virtual void HaPulsadoEnAtrasMenuHabilidades()
	{
		haPulsadoEnBotonAtrasMenuHabilidades = true;
	}

	/// <summary>
	/// Takes the current pool as the exit snapshot, so leaving keeps the spent points. It then
	/// raises the yes flag that AsignacionPuntosMenuHabilidades consumes to save.
	/// </summary>
	public virtual void HaPulsadoEnSi()
	{
		GameObject.Find("Sonido Entrar").audio.Play();
		valorPuntosAlEntrarHabilidadObtenidos = valorPuntosHabilidadObtenidos;
		botonAtrasMenuAmpliables.SetActive(true);
		PuedeDesplegarBotonConfirmar = true;
		haPulsadoEnSiConfirmarAsignacionHabilidades = true;
	}

	/// <summary>
	/// Brings the confirm button back and raises the no flag. The counters keep their unsaved
	/// values, so they can still be changed, saved later, or rolled back on exit.
	/// </summary>
	public virtual void HaPulsadoEnNo()
	{
		GameObject.Find("Sonido Entrar").audio.Play();
		botonConfirmarAsignacionHabilidades.animation.Play("Desplegar Boton Confirmar Menu Habilidades");
		botonAtrasMenuAmpliables.SetActive(true);
		haPulsadoEnNoConfirmarAsignacionHabilidades = true;
	}

	/// <summary>
	/// Seeds the static counters from a character index as stored under indicePersonaje. The values
	/// 0, 1 and 2 pick one of three base stat sets from AtributosPersonaje, and any other value
	/// leaves the counters as they were. Floors are not touched here.
	/// </summary>
	public static void CargarHabilidadesSegunPersoanjeInicial(int jugador)
	{
		int num = jugador;
		if (num == 0)
		{
			contVida = AtributosPersonaje.vidaMecanico;
			contFuerza = AtributosPersonaje.fuerzaMecanico;
			contAgilidad = AtributosPersonaje.agilidadMecanico;
		}
		else if (num == 1)
		{
			contVida = AtributosPersonaje.vidaPolicia;
			contFuerza = AtributosPersonaje.fuerzaPolicia;
			contAgilidad = AtributosPersonaje.agilidadPolicia;
		}
		else if (num == 2)
		{
			contVida = AtributosPersonaje.vidaModelo;
			contFuerza = AtributosPersonaje.fuerzaModelo;
			contAgilidad = AtributosPersonaje.agilidadModelo;
		}
	}

	/// <summary>
	/// Seeds floors, counters and labels from the player object's name, matching the names Unity
	/// gives instantiated prefabs, which end in (Clone). A name that matches none of the three
	/// leaves everything unchanged.
	/// </summary>
	public virtual void CargarHabilidadesSegunPersoanje(GameObject jugador)
	{
		string text = jugador.name;
		if (text == "Mecanico(Clone)")
		{
			valorMinVida = AtributosPersonaje.vidaMecanico;
			valorMinFuerza = AtributosPersonaje.fuerzaMecanico;
			valorMinAgilidad = AtributosPersonaje.agilidadMecanico;
			contVida = AtributosPersonaje.vidaMecanico;
			contFuerza = AtributosPersonaje.fuerzaMecanico;
			contAgilidad = AtributosPersonaje.agilidadMecanico;
			vida.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.vidaMecanico);
			fuerza.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.fuerzaMecanico);
			agilidad.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.agilidadMecanico);
		}
		else if (text == "Policia(Clone)")
		{
			valorMinVida = AtributosPersonaje.vidaPolicia;
			valorMinFuerza = AtributosPersonaje.fuerzaPolicia;
			valorMinAgilidad = AtributosPersonaje.agilidadPolicia;
			contVida = AtributosPersonaje.vidaPolicia;
			contFuerza = AtributosPersonaje.fuerzaPolicia;
			contAgilidad = AtributosPersonaje.agilidadPolicia;
			vida.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.vidaPolicia);
			fuerza.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.fuerzaPolicia);
			agilidad.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.agilidadPolicia);
		}
		else if (text == "Modelo(Clone)")
		{
			valorMinVida = AtributosPersonaje.vidaModelo;
			valorMinFuerza = AtributosPersonaje.fuerzaModelo;
			valorMinAgilidad = AtributosPersonaje.agilidadModelo;
			contVida = AtributosPersonaje.vidaModelo;
			contFuerza = AtributosPersonaje.fuerzaModelo;
			contAgilidad = AtributosPersonaje.agilidadModelo;
			vida.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.vidaModelo);
			fuerza.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.fuerzaModelo);
			agilidad.text = RuntimeServices.op_Addition(string.Empty, AtributosPersonaje.agilidadModelo);
		}
	}

	/// <summary>
	/// When an object tagged Player enters, shows the localized info box and marks the player as
	/// inside, both for Update and for Jugabilidad. It also shows the action button and plays the
	/// statue's light animation, then the entry sound on the pillar's AudioSource after swapping
	/// its clip.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
		{
			Jugabilidad.fondoCuadroInformativo.SetActive(true);
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Puntos de Habilidad", SeleccionDeIdiomas.indiceIdioma);
			((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
			enCollPergaminoHabilidades = true;
			Jugabilidad.enAlgunCollider = true;
			Jugabilidad.botonAccion.gameObject.SetActive(true);
			luzEstatua.animation.Play("Animacion Luz Estatua Entrar En Colider");
			pilarEstatua.audio.clip = sonidoEntrarColiderHabilidades;
			pilarEstatua.audio.Play();
		}
	}

	/// <summary>
	/// Mirror of OnTriggerEnter: folds the info box, hides the action button, clears both inside
	/// flags, and plays the exit light animation and sound.
	/// </summary>
	public virtual void OnTriggerExit(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
		{
			((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
			enCollPergaminoHabilidades = false;
			Jugabilidad.enAlgunCollider = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
			luzEstatua.animation.Play("Animacion Luz Estatua Salir del Colider");
			pilarEstatua.audio.clip = sonidoSalirColiderHabilidades;
			pilarEstatua.audio.Play();
		}
	}

	/// <summary>
	/// Opens the menu as a coroutine. Before the first yield it hands the camera to Update,
	/// snapshots the pool and blocks the joystick and special moves. It also destroys the equipped
	/// weapon's scene instance, found by its sprite name plus (Clone), folds any open equipment
	/// menu and stops their timers. Then it plays the canvas animation, waits 1.2 s, opens the
	/// curtain, waits 0.5 s and unfolds the stat panel.
	/// </summary>
	public virtual IEnumerator EntrarEnPergaminoHabilidades()
	{
		CamaraPersonaje.perseguirPersonaje = false;
		moverCamaraAPergaminoHabilidades = true;
		estaEnMenuHabilidades = true;
		nombreMenuHabilidades.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Puntos de Habilidad", SeleccionDeIdiomas.indiceIdioma);
		particulasEstatua.SetActive(true);
		particulasEstatuaEntraEnCollider.SetActive(false);
		posicionCamaraPergaminoHabilidades.animation.Play("Animacion Transform Pergamino Habilidades");
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		valorPuntosAlEntrarHabilidadObtenidos = valorPuntosHabilidadObtenidos;
		puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
		Jugabilidad.palancaJoystick.enabled = false;
		Jugabilidad.baseJoystick.enabled = false;
		Jugabilidad.botonMovimientosEspeciales.active = false;
		// When the bow is equipped, its arrow object is hidden too; SalirDeMenuHabilidades shows
		// it again under the same check.
		if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
		{
			sincronizarEquipo.flecha.active = false;
		}
		UnityEngine.Object.Destroy(GameObject.Find(RuntimeServices.op_Addition(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name, "(Clone)")));
		enMenuPergaminoHabilidades = true;
		tuneles.canvasMenuHabilidades.SetActive(true);
		tuneles.menuHabilidades.SetActive(true);
		menuPergaminoHabilidades.SetActive(true);
		menuPrincipalPergaminoHabilidades.SetActive(true);
		if (sincronizarEquipo.haPulsadoEnFlechaEquipoArmas)
		{
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
		}
		if (pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos)
		{
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
		}
		pulsaEnBotonPocion.activarCronometro = false;
		pulsaEnBotonPocion.timer = 0;
		sincronizarEquipo.activarCronometro = false;
		sincronizarEquipo.timer2 = 0;
		((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
		((Animator)tuneles.canvasMenuHabilidades.GetComponent(typeof(Animator))).Play("Desplegar Menu Tienda Armas");
		yield return new WaitForSeconds(1.2f);
		((Animator)cortinaMenuHabilidades.GetComponent(typeof(Animator))).Play("Abrir Cortina Menus");
		yield return new WaitForSeconds(0.5f);
		menuPrincipalPergaminoHabilidades.animation.Play("Desplegar Menu Habilidades");
	}

	/// <summary>
	/// Closes the menu as a coroutine. The folding animations start at once. After 1.2 s the
	/// counters roll back and the menu objects are hidden, and movement, camera follow, the action
	/// button, the info box and the equipped weapon are restored.
	/// </summary>
	public virtual IEnumerator SalirDeMenuHabilidades()
	{
		menuPrincipalPergaminoHabilidades.animation.Play("Recoger Menu Habilidades");
		((Animator)tuneles.canvasMenuHabilidades.GetComponent(typeof(Animator))).Play("Recoger Menu Tienda Armas");
		((Animator)cortinaMenuHabilidades.GetComponent(typeof(Animator))).Play("Cerrar Cortina Menus");
		// Because && binds tighter than ||, this folds the confirm button when points remain and
		// vida is tinted, or whenever fuerza or agilidad is tinted.
		if (valorPuntosHabilidadObtenidos != 0 && vida.color != Color.white || (fuerza.color != Color.white || agilidad.color != Color.white))
		{
			botonConfirmarAsignacionHabilidades.animation.Play("Recoger Boton Confirmar Menu Habilidades");
		}
		yield return new WaitForSeconds(1.2f);
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
		estaEnMenuHabilidades = false;
		// Rolls back the pool and the three stats (to their floors) to what they held on entering
		// or at the last confirm.
		valorPuntosHabilidadObtenidos = valorPuntosAlEntrarHabilidadObtenidos;
		contVida = valorMinVida;
		contFuerza = valorMinFuerza;
		contAgilidad = valorMinAgilidad;
		// Re-arms the first-raise trigger so that the next visit can show the confirm button
		// again.
		primeraVez = true;
		tuneles.canvasMenuHabilidades.SetActive(false);
		tuneles.menuHabilidades.SetActive(false);
		particulasEstatua.SetActive(false);
		particulasEstatuaEntraEnCollider.SetActive(true);
		posicionCamaraPergaminoHabilidades.animation.Stop();
		Jugabilidad.botonAccion.gameObject.SetActive(true);
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		Jugabilidad.botonMovimientosEspeciales.active = true;
		if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
		{
			sincronizarEquipo.flecha.active = true;
		}
		moverCamaraAPergaminoHabilidades = false;
		Jugabilidad.fondoCuadroInformativo.SetActive(true);
		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Puntos de Habilidad", SeleccionDeIdiomas.indiceIdioma);
		((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
		Jugabilidad.moverPersonaje = true;
		((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		CamaraPersonaje.perseguirPersonaje = true;
	}

	/// <summary>
	/// Runs every frame while the menu is open. A counter back on its floor gets a white label,
	/// which ActivarAnimacionBotonConfirmar reads as unchanged. The left arrow shows only above the
	/// floor, and the right arrow only while points remain. For example, a counter at its floor
	/// with pool 0 hides both arrows.
	/// </summary>
	public virtual void SubirBajarVida()
	{
		if (contVida == valorMinVida)
		{
			vida.color = Color.white;
		}
		if (valorPuntosHabilidadObtenidos != 0)
		{
			if (contVida == valorMinVida)
			{
				flechaDerechaVida.image.enabled = true;
				flechaIzquierdaVida.image.enabled = false;
			}
			else if (contVida > valorMinVida)
			{
				flechaDerechaVida.image.enabled = true;
				flechaIzquierdaVida.image.enabled = true;
			}
		}
		else if (valorPuntosHabilidadObtenidos == 0)
		{
			if (contVida == valorMinVida)
			{
				flechaIzquierdaVida.image.enabled = false;
			}
			else if (contVida > valorMinVida)
			{
				flechaIzquierdaVida.image.enabled = true;
			}
			flechaDerechaVida.image.enabled = false;
		}
	}

	/// <summary>
	/// Same arrow and color rules as SubirBajarVida, for fuerza.
	/// </summary>
	public virtual void SubirBajarFuerza()
	{
		if (contFuerza == valorMinFuerza)
		{
			fuerza.color = Color.white;
		}
		if (valorPuntosHabilidadObtenidos != 0)
		{
			if (contFuerza == valorMinFuerza)
			{
				flechaDerechaFuerza.image.enabled = true;
				flechaIzquierdaFuerza.image.enabled = false;
			}
			else if (contFuerza > valorMinFuerza)
			{
				flechaDerechaFuerza.image.enabled = true;
				flechaIzquierdaFuerza.image.enabled = true;
			}
		}
		else if (valorPuntosHabilidadObtenidos == 0)
		{
			if (contFuerza == valorMinFuerza)
			{
				flechaIzquierdaFuerza.image.enabled = false;
			}
			else if (contFuerza > valorMinFuerza)
			{
				flechaIzquierdaFuerza.image.enabled = true;
			}
			flechaDerechaFuerza.image.enabled = false;
		}
	}

	/// <summary>
	/// Same arrow and color rules as SubirBajarVida, for agilidad.
	/// </summary>
	public virtual void SubirBajarAgilidad()
	{
		if (contAgilidad == valorMinAgilidad)
		{
			agilidad.color = Color.white;
		}
		if (valorPuntosHabilidadObtenidos != 0)
		{
			if (contAgilidad == valorMinAgilidad)
			{
				flechaDerechaAgilidad.image.enabled = true;
				flechaIzquierdaAgilidad.image.enabled = false;
			}
			else if (contAgilidad > valorMinAgilidad)
			{
				flechaDerechaAgilidad.image.enabled = true;
				flechaIzquierdaAgilidad.image.enabled = true;
			}
		}
		else if (valorPuntosHabilidadObtenidos == 0)
		{
			if (contAgilidad == valorMinAgilidad)
			{
				flechaIzquierdaAgilidad.image.enabled = false;
			}
			else if (contAgilidad > valorMinAgilidad)
			{
				flechaIzquierdaAgilidad.image.enabled = true;
			}
			flechaDerechaAgilidad.image.enabled = false;
		}
	}

	/// <summary>
	/// Runs every frame after the arrow refresh. If all three labels are white, nothing differs
	/// from the floors: the button folds once if a left press armed it, and primeraVez is reset so
	/// the next raise can arm the show. If any label carries the tint and a first raise armed the
	/// show, the button unfolds once. Each guard is cleared after its animation plays, so the
	/// animation does not restart every frame.
	/// </summary>
	public virtual void ActivarAnimacionBotonConfirmar()
	{
		if (vida.color == Color.white && fuerza.color == Color.white && agilidad.color == Color.white)
		{
			if (PuedeRecogerBotonConfirmar)
			{
				print("Recoger");
				primeraVez = true;
				botonConfirmarAsignacionHabilidades.animation.Play("Recoger Boton Confirmar Menu Habilidades En Menu");
				PuedeRecogerBotonConfirmar = false;
			}
		}
		else if ((vida.color == colorPuntosHabilidad || fuerza.color == colorPuntosHabilidad || agilidad.color == colorPuntosHabilidad) && PuedeDesplegarBotonConfirmar)
		{
			print("desplegar");
			botonConfirmarAsignacionHabilidades.animation.Play("Desplegar Boton Confirmar Menu Habilidades En Menu");
			PuedeDesplegarBotonConfirmar = false;
		}
	}

	/// <summary>
	/// Polled every frame while the yes/no panel is open, so it does nothing until HaPulsadoEnSi or
	/// HaPulsadoEnNo raises a flag. Both branches close the panel and unfold the stat panel again.
	/// </summary>
	public virtual void AsignacionPuntosMenuHabilidades()
	{
		if (haPulsadoEnSiConfirmarAsignacionHabilidades == true)
		{
			haPulsadoEnSiConfirmarAsignacionHabilidades = false;
			menuConfirmarHabilidades.SetActive(false);
			enMenuConfirmarHabilidadesAsignadas = false;
			menuPrincipalPergaminoHabilidades.SetActive(true);
			menuPrincipalPergaminoHabilidades.animation.Play("Desplegar Menu Habilidades");
			// On yes, saves the three counters and the pool under fixed PlayerPrefs keys. It then
			// raises the floors to the saved values, so the left arrows cannot undo the purchase
			// and an exit keeps it. guardadoProHabilidades makes later entries reload these keys.
			PlayerPrefs.SetInt("vida", contVida);
			PlayerPrefs.SetInt("fuerza", contFuerza);
			PlayerPrefs.SetInt("agilidad", contAgilidad);
			PlayerPrefs.SetInt("valorPuntosHabilidadObtenidos", valorPuntosHabilidadObtenidos);
			valorMinVida = contVida;
			valorMinFuerza = contFuerza;
			valorMinAgilidad = contAgilidad;
			vida.text = RuntimeServices.op_Addition(string.Empty, contVida);
			fuerza.text = RuntimeServices.op_Addition(string.Empty, contFuerza);
			agilidad.text = RuntimeServices.op_Addition(string.Empty, contAgilidad);
			guardadoProHabilidades = true;
		}
		if (haPulsadoEnNoConfirmarAsignacionHabilidades == true)
		{
			haPulsadoEnNoConfirmarAsignacionHabilidades = false;
			menuConfirmarHabilidades.SetActive(false);
			enMenuConfirmarHabilidadesAsignadas = false;
			menuPrincipalPergaminoHabilidades.SetActive(true);
			menuPrincipalPergaminoHabilidades.animation.Play("Desplegar Menu Habilidades");
		}
	}

	/// <summary>
	/// Only waits; a caller that starts it with StartCoroutine is not delayed itself.
	/// </summary>
	public virtual IEnumerator Esperar(int segundos)
	{
		yield return new WaitForSeconds((float)segundos);
	}

	/// <summary>
	/// Resets the per-scene flags. With juego_iniciado at 0, the counters take the chosen
	/// character's base stats; otherwise they keep whatever the static fields already hold until
	/// the menu is opened.
	/// </summary>
	public virtual void Start()
	{
		enCollPergaminoHabilidades = false;
		enMenuPergaminoHabilidades = false;
		PuedeRecogerBotonConfirmar = false;
		PuedeDesplegarBotonConfirmar = false;
		primeraVez = true;
		guardadoProHabilidades = false;
		// The pool starts at 8 on every scene load. It is replaced from PlayerPrefs when the hub
		// loads a saved game (gestionarPartida.CargarElementosPersonaje) and on entering after a
		// confirm in this session or in a resumed game.
		valorPuntosHabilidadObtenidos = 8;
		puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
		StartCoroutine(BucarElementosMenuHabilidades());
		if (PlayerPrefs.GetInt("juego_iniciado") == 0)
		{
			CargarHabilidadesSegunPersoanjeInicial(PlayerPrefs.GetInt("indicePersonaje"));
		}
	}

	/// <summary>
	/// Each frame, first eases the camera toward the scroll. Only while the player is in the
	/// trigger does it then handle the action, back and confirm flags and refresh the arrows and
	/// confirm button.
	/// </summary>
	public virtual void Update()
	{
		if (moverCamaraAPergaminoHabilidades == true)
		{
			// Covers a fixed fraction of the remaining gap each frame, so the camera slows as it
			// arrives. At 60 fps, Time.deltaTime * 2 is about 0.033, which moves the camera about
			// 3% of the distance per frame. The rotation eases toward lookAtPergaminoHabilidades
			// at half that rate.
			Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraPergaminoHabilidades.transform.position, Time.deltaTime * 2);
			Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(lookAtPergaminoHabilidades.transform.position - Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 1);
		}
		if (enCollPergaminoHabilidades == true)
		{
			// On an action press, the stat source is chosen from the save state in this order: a
			// confirm in this session comes first, then a resumed game (juego_iniciado 1), and a
			// new game (0) uses the player's base stats. The pool label is refreshed here only in
			// the first case, but EntrarEnPergaminoHabilidades rewrites it in every case.
			if (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true)
			{
				Jugabilidad.moverPersonaje = false;
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
				if (guardadoProHabilidades == true)
				{
					contVida = PlayerPrefs.GetInt("vida");
					contFuerza = PlayerPrefs.GetInt("fuerza");
					contAgilidad = PlayerPrefs.GetInt("agilidad");
					valorPuntosHabilidadObtenidos = PlayerPrefs.GetInt("valorPuntosHabilidadObtenidos");
					valorMinVida = PlayerPrefs.GetInt("vida");
					valorMinFuerza = PlayerPrefs.GetInt("fuerza");
					valorMinAgilidad = PlayerPrefs.GetInt("agilidad");
					puntosHabilidadObtenidos.text = RuntimeServices.op_Addition(string.Empty, valorPuntosHabilidadObtenidos);
					vida.text = RuntimeServices.op_Addition(string.Empty, contVida);
					fuerza.text = RuntimeServices.op_Addition(string.Empty, contFuerza);
					agilidad.text = RuntimeServices.op_Addition(string.Empty, contAgilidad);
				}
				else if (PlayerPrefs.GetInt("juego_iniciado") == 1)
				{
					contVida = PlayerPrefs.GetInt("vida");
					contFuerza = PlayerPrefs.GetInt("fuerza");
					contAgilidad = PlayerPrefs.GetInt("agilidad");
					valorPuntosHabilidadObtenidos = PlayerPrefs.GetInt("valorPuntosHabilidadObtenidos");
					valorMinVida = PlayerPrefs.GetInt("vida");
					valorMinFuerza = PlayerPrefs.GetInt("fuerza");
					valorMinAgilidad = PlayerPrefs.GetInt("agilidad");
					vida.text = RuntimeServices.op_Addition(string.Empty, contVida);
					fuerza.text = RuntimeServices.op_Addition(string.Empty, contFuerza);
					agilidad.text = RuntimeServices.op_Addition(string.Empty, contAgilidad);
				}
				else if (PlayerPrefs.GetInt("juego_iniciado") == 0)
				{
					CargarHabilidadesSegunPersoanje(GameObject.FindWithTag("Player"));
				}
				StartCoroutine(EntrarEnPergaminoHabilidades());
			}
			// When the condition fails, the back flag is not cleared. A press made while a yes is
			// pending is therefore carried over, and the exit starts on the frame after
			// AsignacionPuntosMenuHabilidades clears the yes flag.
			if (haPulsadoEnBotonAtrasMenuHabilidades && !haPulsadoEnSiConfirmarAsignacionHabilidades)
			{
				enMenuPergaminoHabilidades = false;
				haPulsadoEnBotonAtrasMenuHabilidades = false;
				StartCoroutine(SalirDeMenuHabilidades());
			}
			if (enMenuConfirmarHabilidadesAsignadas == true)
			{
				AsignacionPuntosMenuHabilidades();
			}
			// The arrows are refreshed before the confirm button because the button logic reads
			// label colors that the arrow refresh may just have reset to white.
			if (enMenuPergaminoHabilidades == true)
			{
				SubirBajarVida();
				SubirBajarFuerza();
				SubirBajarAgilidad();
				ActivarAnimacionBotonConfirmar();
			}
		}
	}

	public virtual void Main()
	{
	}
}
