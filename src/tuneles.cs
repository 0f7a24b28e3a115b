/*
 * Sets up the tunnels scene. Awake spawns the chosen character. Start looks up the menu canvases
 * by name into static fields, hides them, and reads whether a game was already started. Update
 * then uses one-shot static flags for the rest. On a first entry it hides the rooms after a delay
 * and runs the explanation panel, whose text is typed out one character at a time and can be
 * skipped with two taps. On a returning entry it calls gestionarPartida.cargarPartida once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class tuneles : MonoBehaviour {

	// CREACION DE OBJETOS PARA UTILIZAR EN TODO EL SCRIPT
	public int personajeSeleccinado = 0;
	public static GameObject canvasMenuTiendaArmas;
	public static GameObject canvasMenuTiendaPociones;
	public static GameObject canvasMenuTiendaAmpliables;
	public static GameObject canvasMenuHabilidades;
	public static GameObject canvasMenuGestionarEquipo;
	public static GameObject canvasMenuGuardar;
	public static GameObject canvasMenuRecompensa;
	public static GameObject canvasSeleccionColiseo;
	public static GameObject canvasExplicacionTuneles;
	public static GameObject menuComprarVenderObjetos;
	public static GameObject menuComprarVenderArmas;
	public static GameObject menuCogerSoltarArmasArmero;
	public static GameObject menuComprarAmpliables;
	public static GameObject menuHabilidades;
	public static GameObject conjuntoEquipoArmas;
	public static GameObject conjuntoEquipoObjetos;
	public static GameObject tarjetaCompraVentaArmas;
	public static GameObject tarjetaCompraVentaObjetos;
	public static GameObject cortina;
	public static GameObject personaje;
	public static int pociones_bolsa;
	public static int pocionesBolsaRoja;
	public static int pocionesBolsaVerde;
	public static int pocionesBolsaAzul;
	/// <summary>
	/// Start sets these one-shot flags and Update clears them, so each action runs in a single
	/// frame.
	/// </summary>
	public static bool cargarPartida = false;
	public static bool desactivarHabitaciones = false;
	public static bool haPulsadoEnBotonOk = false;
	
	/// <summary>
	/// A value of 0 means a first entry: the interface is collapsed and the explanation is shown. A
	/// value of 1 means a saved game is loaded.
	/// </summary>
	public static int juegoIniciado = 0;
	
	public GameObject habitacionPesonaje;
	public GameObject habitacionTiendaArmas;
	public GameObject habitacionTiendaPociones;
	public GameObject habitacionTiendaAmpliables;
	public GameObject habitacionPracticaTutorial;
	public GameObject habitacionPuntosExperiencia;
	
	public ClothRenderer Cortina_Tela_1;
	public ClothRenderer Cortina_Tela_2;
	public MeshRenderer CuboFisica1;
	public MeshRenderer arcosHabitacionPersonaje;
	public MeshRenderer CuboFisica2;
	public MeshRenderer escalerasHabitacionPuntosExperiencia;
	public MeshRenderer bordilloHabitacionPuntosExperiencia;
	public MeshRenderer arcosHabitacionPractiva;
	public Transform posicionPersonaje;
	public Transform rotacionPersonaje;
	
	public GameObject mecanico;
	public GameObject policia;
	public GameObject modelo;
	
	public static bool permitirExplicacionTuneles = false;
	public static bool mostrarExplicacion = false;
	public static bool activarElementosExplicacionTuneles = false;
	public static bool estaEnExplicacion = false;
	

	public static bool haPulsaEnBotonAceptarExplicacionTuneles = false;
	
	public Text tituloExplicacionTuneles;
	public Text textoExplicacionTuneles;
	public GameObject cortinaExplicacionTuneles;
	public Button botonAceptarExplicacionTuneles;
	public float tiempoEsperarTexto;
	/// <summary>
	/// Set by Update after two taps. Once set, TextoProgresivo skips the remaining typing delays.
	/// </summary>
	public bool quitarTexto = false;
	/// <summary>
	/// Counts taps while text is being typed. TextoProgresivo resets it at the start and at the
	/// end.
	/// </summary>
	public static int contadorDeToques = 0;
	
	public static bool estaEnTueneles = false;
	public static bool estaEnHabitacionTutorial = false;
	
	public bool estaEnTexto = false;
	
	public GUIText p;
	
	// MUESTRA EN PATNALLA TEXTO PROGRESIVO
	public IEnumerator TextoProgresivo(Text Objecto, string texto, float tiempo)
	{
		Objecto.text =string.Empty;
		string message = texto;
		yield return new WaitForSeconds (0.2f);
		//Cuando acabe de imprimir el texto en pantalla pasara el mensaje y las funciones pertinetes
		contadorDeToques = 0;
		foreach (char i in message.ToCharArray())
		{
			if (quitarTexto == false)
			{
				Objecto.text += i;
				estaEnTexto = true;
				yield return new WaitForSeconds(tiempo);
			}
			else
			{
				Objecto.text = string.Empty;
				mostrarExplicacion = false;
				botonAceptarExplicacionTuneles.gameObject.SetActive(true);
				Objecto.text = texto;
			}
		}
		
		// Shows the accept button and sets estaEnTexto to false so that Update stops counting
		// taps.
		mostrarExplicacion = false;
		botonAceptarExplicacionTuneles.gameObject.SetActive(true);
		contadorDeToques = 0;
		estaEnTexto = false;
	}
	
	public void PulsaEnBotonAceptar()
	{
		haPulsaEnBotonAceptarExplicacionTuneles = true;
	}
	
	/// <summary>
	/// Update calls this on every frame while permitirExplicacionTuneles is true. The first block
	/// clears its own flag, so the title is set and the typing coroutine starts only once.
	/// </summary>
	public void EmpezarExplicacion()
	{
		// Muesta la explicacion.
		if (activarElementosExplicacionTuneles == true)
		{	
			canvasExplicacionTuneles.SetActive(true);
			tituloExplicacionTuneles.text = LibreriaTextos.DameTextosExplicacionTunelesIdioma("Titulo", SeleccionDeIdiomas.indiceIdioma);
			
			tituloExplicacionTuneles.gameObject.SetActive(true);
			textoExplicacionTuneles.gameObject.SetActive(true);
			StartCoroutine(TextoProgresivo(textoExplicacionTuneles, LibreriaTextos.DameTextosExplicacionTunelesIdioma("Texto Explicacion", SeleccionDeIdiomas.indiceIdioma), 0.05f));
			activarElementosExplicacionTuneles = false;
		}
		
		if (mostrarExplicacion == true)
		{
			estaEnExplicacion = true;
		}
		
		// Clearing permitirExplicacionTuneles stops Update from calling this method. The character
		// interface and controls are restored, and the accept flag is reset so a later explanation
		// needs a new press.
		if (haPulsaEnBotonAceptarExplicacionTuneles == true)
		{
			// Parar el script de explicacion
			permitirExplicacionTuneles = false;
			canvasExplicacionTuneles.SetActive(false);
			Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
			Jugabilidad.palancaJoystick.enabled = true;
			Jugabilidad.baseJoystick.enabled = true;
			Jugabilidad.botonMovimientosEspeciales.active = true;
			haPulsaEnBotonAceptarExplicacionTuneles = false;
		}
	}
	
	public void cargar_variables_tuneles()
	{
	}
	
	// "El método ES llamado inmediatamente cuando el juego empieza antes de el método Start". Método para inicializar variables y establecer referencias.
	public void Awake()
	{
		// Unity ignores targetFrameRate while vSync is on, so vSync is turned off first. A value
		// of 1000 effectively leaves the frame rate uncapped.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 1000;

		this.personajeSeleccinado = PlayerPrefs.GetInt("indicePersonaje");
		// The character is spawned in Awake, before Start, so FindWithTag("Player") in Start can
		// find it if its prefab carries that tag.
		this.InstaciarPersonaje();
	}
	
	// Método para inicializar variables y establecer referencias.
	public void Start ()
	{
		juegoIniciado = PlayerPrefs.GetInt ("juego_iniciado");
		// RELLENA LOS ELEMENTOS Y SUS RESPECTIVO CANVAS
		cortina = GameObject.Find ("Cortina");
		canvasMenuGuardar = GameObject.Find ("Canvas Menu Guardar");
		canvasMenuRecompensa = GameObject.Find ("Canvas Menu Recompensa");
		canvasMenuTiendaArmas = GameObject.Find ("Canvas Menu Tienda Armas");
		canvasMenuTiendaPociones = GameObject.Find ("Canvas Menu Tienda Pociones");
		canvasMenuTiendaAmpliables = GameObject.Find ("Canvas Menu Tienda Ampliables");
		canvasMenuHabilidades = GameObject.Find ("Canvas Menu Habilidades");
		canvasMenuGestionarEquipo = GameObject.Find ("Canvas Menu Gestionar Equipo");
		canvasSeleccionColiseo = GameObject.Find ("Canvas Seleccion Coliseo");
		// GameObject.Find only returns active objects. The explanation, reward, save and coliseum
		// canvases are therefore found first and deactivated afterwards, and the static references
		// keep them reachable.
		canvasExplicacionTuneles = GameObject.Find("Canvas Explicacion Tuneles");
		botonAceptarExplicacionTuneles.gameObject.SetActive(false);
		tituloExplicacionTuneles.gameObject.SetActive(false);
		textoExplicacionTuneles.gameObject.SetActive(false);
		canvasExplicacionTuneles.SetActive(false);
		canvasMenuRecompensa.SetActive(false);
		canvasMenuGuardar.SetActive(false);
		canvasSeleccionColiseo.SetActive(false);
		conjuntoEquipoArmas = GameObject.Find ("Conjunto Menu Equipo Armas");
		conjuntoEquipoObjetos = GameObject.Find ("Conjunto Menu Equipo Objetos");
		menuComprarVenderObjetos = GameObject.Find ("Menu Comprar Vender Objetos");
		menuComprarVenderArmas = GameObject.Find ("Menu Comprar Vender Armas");
		tarjetaCompraVentaArmas = GameObject.Find ("Tarjeta Compra-Venta Armas");
		tarjetaCompraVentaObjetos = GameObject.Find ("Tarjeta Compra-Venta Objetos");
		menuCogerSoltarArmasArmero = GameObject.Find ("Menu Coger Soltar Armas Armero");
		menuComprarAmpliables = GameObject.Find ("Menu Comprar Ampliables");
		menuHabilidades = GameObject.Find ("Menu Habilidades");
		// ACTIVAR LA ENTRADA AL PLAY POR PRIMERA VEZ.
		if (juegoIniciado == 0) {
			Jugabilidad.canvasInterfazPersonaje.animation.Play ("Recoger Interfaz");
		}
		// Comienza desactivando canvas que no queremos que suceda cuando comiencen las cortinas.
		menuHabilidades.SetActive (false);
		OperacionCompraPociones.BuscarElemntosMenuVentaObjetos ();
		tiendaArmas.BuscarElemntosMenuVentaArmas ();
		menuArmero.BuscarElemntosMenuArmero ();
		// This lookup is an IEnumerator, so it is run as a coroutine instead of being called
		// directly.
		StartCoroutine (tiendaAmpliables.BuscarElemntosMenuAmpliables ()); 
		// ACTIALIZA EL DINERO DISPONIBLE AL COMENZAR EN LA ESCENA DE TUNELES
		OperacionCompraPociones.dineroActual.text = string.Empty + Jugabilidad.ValorDineroDisponible;
		personaje = GameObject.FindWithTag ("Player");
		// Layer 0 is Unity's Default layer.
		personaje.layer = 0;
		estaEnTueneles = true;
		estaEnHabitacionTutorial = false;
		// Only a value of 1 queues a load. Any other value, such as 2, takes the first-entry path,
		// and Update's check of != 0 then finds cargarPartida false.
		if (juegoIniciado == 1) {
			cargarPartida = true;
			permitirExplicacionTuneles = false;
		}
		else {
			desactivarHabitaciones = true;
			permitirExplicacionTuneles = true;
		}
	}
	
	// Método llamado para desactivar las habitaciones.
	public IEnumerator DesactivarHabitaciones()
	{
		// The half-second wait lets the scene run briefly before the cloth, physics cubes, arches
		// and rooms are disabled.
		yield return new WaitForSeconds (0.5f);
		Cortina_Tela_1.enabled = false;
		Cortina_Tela_2.enabled = false;
		CuboFisica1.enabled = false;
		arcosHabitacionPersonaje.enabled = false;
		CuboFisica2.enabled = false;
		escalerasHabitacionPuntosExperiencia.enabled = false;
		bordilloHabitacionPuntosExperiencia.enabled = false;
		arcosHabitacionPractiva.enabled = false;
		habitacionPesonaje.SetActive(false);
		habitacionTiendaArmas.SetActive(false);
		habitacionTiendaPociones.SetActive(false);
		habitacionTiendaAmpliables.SetActive(false);
		habitacionPracticaTutorial.SetActive(false);
		habitacionPuntosExperiencia.SetActive(false);
	}
	
	public void InstaciarPersonaje()
	{
		int opcionPersonajeSeleccionado = this.personajeSeleccinado;
		// The character is placed at the position of posicionPersonaje with the rotation of
		// rotacionPersonaje. No default case exists, so an unknown index spawns no character.
		switch (opcionPersonajeSeleccionado)
		{
			case 0:
				Instantiate(this.mecanico, this.posicionPersonaje.position, this.rotacionPersonaje.rotation);
				break;
			case 1:
				Instantiate(this.policia, this.posicionPersonaje.position, this.rotacionPersonaje.rotation);
				break;
			case 2:
				Instantiate(this.modelo, this.posicionPersonaje.position, this.rotacionPersonaje.rotation);
				break;
		}
		
	}
	
	public void Update()
	{
		// Bajamos la cortina negra de principio de pantalla y empezamos a cargar los elementos de manera secuencial.
		if (desactivarHabitaciones == true)
		{
			// The flag is cleared right after the coroutine starts, so the rooms are disabled only
			// once.
			StartCoroutine(this.DesactivarHabitaciones());
			desactivarHabitaciones = false;
		}
		
		if (permitirExplicacionTuneles == true)
		{
			this.EmpezarExplicacion();
		}
		// Condicion necesaria para que cuando acabe de cargar todos los elementos del juego, proceda a cargar la partida.
		if (juegoIniciado != 0)
		{
			// Clearing cargarPartida after the call means the saved game is loaded only once per
			// scene entry.
			if (cargarPartida == true)
			{
				gestionarPartida.cargarPartida();
				cargarPartida = false;
			}
		}
		
		if (estaEnTexto == true)
		{
			// By default Unity reports a touch as mouse button 0, so on a touchscreen each tap
			// counts. The second tap during typing sets quitarTexto.
			if (Input.GetMouseButtonDown(0))
			{
				contadorDeToques = contadorDeToques + 1;
			}
			if (contadorDeToques >= 2)
			{
				quitarTexto = true;
			}
		}
	}
}
