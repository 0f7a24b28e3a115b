/*
 * Drives the player character: it reads a virtual joystick, turns weapon and input state into
 * Animator parameters and layer weights, and moves a Rigidbody from that animation. Awake and
 * Start look up scene UI and audio objects by name or tag and cache most of them in static fields,
 * so Start must have run before Update or any static helper uses them. Each Update derives the
 * weapon class from the equipped item's name, updates locomotion, toggles a combat ("en acción")
 * mode on the action button, and turns a second stick into eight-direction strikes. It also
 * raycasts the floor for surface and room, and starts a scene reload on death. OnAnimatorMove then
 * applies root motion, or smoothed strafing in combat mode, to the Rigidbody, while FixedUpdate
 * and OnAnimatorIK blend the head toward an aim point.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Public fields are set in the Inspector. The many static fields hold state and UI references that
/// the static helpers below, and other components, read without needing a reference to this
/// instance.
/// </summary>
[System.Serializable]
public class Jugabilidad : MonoBehaviour
{
	public float alturaLookAtPersonaje = 1;
	public float distanciaLookAtPersonaje = 5;
	/// <summary>
	/// Set true only while the special-movement button is held with input and the character is not
	/// on stairs; any walking or stair movement sets it false.
	/// </summary>
	public static bool estaCorriendo;
	public float agilidad = 0.3f;
	public float agilidadDesplazamientoAccion = 0.2f;
	public float smoothDesplazamientoX;
	public float smoothDesplazamientoZ;
	public float agilidadFrenadaAccion = 0.3f;
	public float agilidadMovimiento = 0.2f;
	public float frenada = 0.8f;
	public float velocidadAndar = 2.2f;
	public float velocidadCorrer = 4.4f;
	public float velocidadMaximaRotacion = 2;
	public float velocidadRotacionAnimator = 3;
	public float limiteDesplazamiento = 2;
	public float aceleracionMovimiento = 0;
	/// <summary>
	/// Smoothed each FixedUpdate toward 1 or 0 and passed to SetLookAtWeight in OnAnimatorIK, so
	/// head tracking fades in and out instead of snapping.
	/// </summary>
	public float lookAtWeight;
	public float mentiendeOno4;
	public Transform lookAtNormal;
	/// <summary>
	/// SmoothDamp velocity state; xVelocity1 belongs to lookAtWeight and must persist between calls
	/// for the damping to be continuous.
	/// </summary>
	private float xVelocity1,xVelocity2;
	private float xVelocityEuler;
	/// <summary>
	/// Holds the fraction of a metre left after the whole metres are handed to the statistics, so
	/// short per-frame distances are not lost.
	/// </summary>
	private float metrosRecorridos;
	public static GameObject joystick;
	public static GameObject JoystickBase;
	public static GameObject botonesBarraVida;
	public static GameObject botonesEnAccion;
	public static Button botonAccion;
	public static GameObject botonPausa;
	public static GameObject botonPociones;
	public static GameObject numeroPociones;
	public static Button rotarCamara;
	public static GameObject barraVidaPersonaje;

	public static Slider barraDuracionVidaPersonaje;
	public static GameObject canvasInterfazPersonaje;
	public static GameObject conjuntoMenuEquipoArmas;
	public static GameObject conjuntoMenuEquipoObjetos;
	public static GameObject menuEquipoArmas;
	public static GameObject menuEquipoObjetos;
	/// <summary>
	/// Reset to 300 in both Awake and Start; Awake also uses it as the health slider's maximum.
	/// </summary>
	public static float vidaPersonaje;
	public static int porcentaVidaActual;
	public Vector3 vectorDireccion; public float longitudVectorDireccion; public Quaternion camToCharacterSpace;
	public GameObject cinturaPolicia;
	public Image botonEnDisparo;
	/// <summary>
	/// Re-armed to true whenever a melee or unarmed class is applied; the bow branch uses it to
	/// reset the string visuals only on its first pass.
	/// </summary>
	public bool primeraVez, primeraVezPreparaGolpe;
	public static bool primeraVezEstaEnGolpe;
	public bool primeraVezCambiarPaso;
	public GameObject sonidoAmbiente;
	public static GameObject sonidoEstadio;
	public GameObject sonidoEstadioZona1;
	public GameObject sonidoEstadioZona2;
	public RaycastHit hitSuelo; public RaycastHit hitEnemigo;
	public Transform puntoDiparoRayo; public Transform direccionRayo; 
	public float distanciaSuelo, maximaDistanciaSuelo, maximaDistanciaPared;
	public bool restringuirMovimiento;
	public float distanciaPuntoColision;
	public float distanciaMinimaZombie, distanciaMinimaZombieCabeza;
	public int personajeSeleccinado;
	public int IdDedoGolpes;
	public Transform cinturaPersonaje;
	public Transform cabezaPersonaje;
	public Transform CamPos;
	/// <summary>
	/// Suffix (" Una Mano", " Dos Manos", " Armas Pesadas") appended to layer-1 state names when
	/// hashing. The leading space is required because it is concatenated directly, as in
	/// "Locomotion2.Golpe Derecho Una Mano"; bow and spear do not set it, so it keeps the previous
	/// value.
	/// </summary>
	public static string estadoArmaSeleccionada;
	public Sprite botonDisparoSinPulsar;
	/// <summary>
	/// Same Animator component as animPersonaje; the instance copy serves the virtual methods and
	/// the static copy serves the static helpers.
	/// </summary>
	protected Animator animator;
	public static Animator animPersonaje;
	private float speed, direction;
	private float velocitySmooothDesplazamientoX; private float velocitySmooothDesplazamientoZ;

	private Quaternion rotacionPersonaje;
	public CharacterController controller;
	public float fuerzagravedad = 10f;
	public bool autoRotacion = true;
	public GameObject piesAdaptables;
	private CapsuleCollider col;
	private float joystickVertical;
	private float joystickHorizontal,joystickVertical2,joystickHorizontal2;
	public static GameObject personaje;
	Locomotion locomotion;
    public JoystickToEvents joystickToEvents;
	public static Image palancaJoystick;
	public static Image baseJoystick;
	public static Image palancaJoystick2;
	public static Image baseJoystick2;
	public static Image franjaNegra1;
	public static Image franjaNegra2;
	public GameObject polvo;
	/// <summary>
	/// When false, Update freezes the Rigidbody in place, zeroes the locomotion parameters and
	/// ignores joystick input.
	/// </summary>
	public static bool moverPersonaje;
	public GameObject ocultarPersonaje;
	public GameObject ocultarArma;
	public static GameObject camaraPersonaje;
	public Transform puntoMira;
	public static bool desactivarBotones;
	/// <summary>
	/// While enAlgunColliderTutorial is true, weapon-class switches do not show the action button;
	/// enAlgunCollider blocks the action-mode toggle.
	/// </summary>
	public static bool enAlgunCollider, enAlgunColliderTutorial;
	public static bool ayudaGolpe;
	public static Transform posCamaraMuerteZombie;

	/// <summary>
	/// Combat mode: movement becomes camera-relative strafing in OnAnimatorMove, and the second
	/// stick drives strikes.
	/// </summary>
	public static bool enAccion;
	public GameObject botonGolpeEnAccion;
	public bool haPulsadoEnBotonAccion;
	public float agilidadBrazos = 0.3f;
	public static float valorAgilidadBrazos;
	public GameObject armaSeleccionada;
	public GameObject[] armas;
	public static Transform manoDerecha;
	public static Transform manoIzquierda;
	public GUITexture texturaRotarCamara;

	public GUITexture botonEnGolpe;
	public static Image baseGolpe;
	public static Animator animBaseGolpe;
	public GUIText prueba3; public GUIText prueba2; public GUIText prueba;
	public static Button botonMovimientosEspeciales;
	public static bool ponerJoystickGolpesATrue;
	public static bool armaDosManos;
	public bool armaUnaMano;
	public static bool armasPesadas;
	public static bool arco;
	public static bool lanza;
	public bool sinArmas;
	public static bool enManoIzquierda;
	public static bool seEstaMoviendoFuera;
	public static bool haPulsadoBaseJoystick;
	public static bool haPulsadoEnBaseGolpe;
	public static bool estaEnGolpe;
	/// <summary>
	/// When Update finds it false, it clears all strike bools and estaEnGolpe that frame and sets
	/// it back to true, so each neutral return resets strikes once.
	/// </summary>
	public static bool resetearGolpe;
	public static bool preparandoGolpe;
	public bool seEstaMoviendoFueraBaseGolpe;
	public bool asignarArmas;
	/// <summary>
	/// Surface flags written by the downward floor raycast; stairs also set estaEnPiedra, and
	/// estaEnEscaleras lowers the run acceleration to 0.75.
	/// </summary>
	public static bool estaEnArena, estaEnPiedra, estaEnEscaleras;
	public bool estaEnObjetoSuelo;
	/// <summary>
	/// Per-surface gates, so the surface flags are rewritten only when the floor tag changes and
	/// not on every frame on the same surface.
	/// </summary>
	public bool primeraVezEnArena, primeraVezEnPiedra, primeraVezEnEscalera, primeraVezEnObjetoSuelo;
	/// <summary>
	/// One-shot gates for the weapon-class branches in Update. True means that class's setup has
	/// not run since another class was applied; each branch clears its own gate and re-arms the
	/// others.
	/// </summary>
	public bool estaEnUnaMano, estaEnDosManos, estaEnPesadas, estaEnArco, estaEnLanza, estaSinArmas;
	public static bool recibeGolpe;
	public static bool personajeMuerto;
	public static bool golpeConManoDerechaZombie,golpeConManoIzquierdaZombie;
	public static bool enHabitacionPersonaje; public static bool enHabitacionTiendaArmas; public static bool enHabitacionTiendaPociones;
	public static bool enHabitacionTutorial; public static bool enHabitacionTiendaAmpliables; public static bool enHabitacionExperiencia;
	public static bool enPasillos;
	public string nombreArmaSeleccionadan;
	public GameObject flechaArco;
	public static GameObject cuerdaTensada; public static GameObject cuerdaFloja;
	public Vector3 flechaPosicion = new Vector3(0.04831032f, -0.0489325f, -0.1027612f);
	public Quaternion flechaRotacion; public Transform flechaT; public Rigidbody flechaP;

	public Vector3 lanzaPosicion = new Vector3(0.04158072f, -0.04973183f, -0.07694176f);
	public Quaternion lanzaRotacion; public Transform lanzaT; public Rigidbody lanzaP;
	
	public float fuerzaDisparo;
	public GameObject sonidoPasos;
	public GameObject sonidoVozPersonaje;
	public float valorConstanteX; public float valorConstanteY;
	/// <summary>
	/// Reset to 0 whenever no strike state is playing in action mode, and by PuedeDarleUnGolpe
	/// after two seconds.
	/// </summary>
	public static int contGolpe;
	public AudioClip[] arraySonidoRealizandoGolpeUnaMano; public AudioClip[] arraySonidoRealizandoGolpeDosManos; public AudioClip[] arraySonidoRealizandoGolpeArmasPesadas;
	public AudioClip sonidoRecibirGolpeDerecho; public AudioClip sonidoRecibirGolpeIzquierdo;
	public AudioClip sonidoAmbienteTutorialMovimientos1; public AudioClip sonidoAmbienteTutorialMovimientos2; public AudioClip sonidoAmbienteTutorialGolpes1;
	public AudioClip sonidoAmbienteTutorialGolpes2; public AudioClip sonidoAmbienteTutorialFinal; public AudioClip sonidoAmbienteEscenarioCombateTuto;
	public bool escucharAndarPersonaje;
	public bool escucharCorrerPersonaje;
	public bool escucharRecibirGolpeDerecho, escucharRecibirGolpeIzquierdo;
	public Rigidbody cuerpoRigido; public bool primeraVezCuerpoRigido;
	public static bool encajarGolpeDelPersonaje;
	/// <summary>
	/// The neutral sprite plus eight directional sprites; Update swaps them onto the second
	/// joystick base to show which strike sector the arms are in.
	/// </summary>
	public Sprite texBaseNormal;
	public Sprite texBaseSuperior;
	public Sprite texBaseSuperiorDerecho;
	public Sprite texBaseDerecho;
	public Sprite texBaseInferiorDerecho;
	public Sprite texBaseInferior;
	public Sprite texBaseInferiorIzquierdo;
	public Sprite texBaseIzquierdo;
	public Sprite texBaseSuperiorIzquierdo;
	public GameObject collpieIzquierdo;
	public GameObject collpieDerecho;
	public GUIText guitext1;
	public GUIText guitext2;
	public GUIText guitext3;
	public GUIText guitext4;
	public GUIText guitext5;
	public GUIText guitext6;
	public GUIText guitext7;
	public static Text dineroDisponible;
	public static int ValorDineroDisponible;
	public static Image armaRecogida;
	public static Image objetoRecogido;
	public static GameObject fondoArmaRecogida;
	public static GameObject fondoObjetoRecogido;
	public static GameObject fondoCuadroInformativo;
	public static Text textoCuadroInformativo;
	public float velocidadMaximaRotacionAccion;
	public float suplementoRotacionCintura;
	public float rotacionCinturasAccion;
	private float piernasVelocity;
	public float rotacionPiernasAccion;
	public static int porcentajeColiseoPequeno;
	public static int porcentajeColiseoMediano;
	public static int porcentajeColiseoGrande;
	public float yeahyeayY;
	private Vector3 velocityRotacionCintura;
	public float suavidadRotacionCintura;
	public float rotMinCintura;
	public float rotMaxCintura;
	/// <summary>
	/// Written in OnAnimatorMove: false once either joystick axis exceeds 0.05 in magnitude, true
	/// otherwise.
	/// </summary>
	public static bool estaParado;
	/// <summary>
	/// Ensures the restart coroutine starts only once per death. As an instance field it is fresh
	/// again after the scene reloads.
	/// </summary>
	private bool reiniciandoEscena;
	// Use this for initialization
	public virtual void Awake () {
		// The Rigidbody cached here is what OnAnimatorMove writes velocity and rotation to.
		cuerpoRigido = this.gameObject.GetComponent(typeof(Rigidbody)) as Rigidbody;
		sonidoPasos = GameObject.Find("Sonido Pasos");
		sonidoVozPersonaje = GameObject.Find("Sonido Voz Personaje");
		
		

		// Animator of the strike base, used by the enemy-proximity raycast in Update to play or
		// exit the highlight animation.
		animBaseGolpe = (GameObject.Find("Base Golpe").GetComponent(typeof(Animator))as Animator);
		vidaPersonaje = 300;
		// The character canvas exists only in the tunnel, final-tutorial and combat scenes, so it
		// is searched for only there.
		if(Application.loadedLevelName == "Tutorial Final" || 
           Application.loadedLevelName == "Tuneles"||
           Application.loadedLevelName == "Escenario de Combate Tutorial" || 
           Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo")
           ) canvasInterfazPersonaje = GameObject.Find("Canvas Interfaz de Personaje");
		// With the saved key "juego_iniciado" at 1, the health slider is looked up in every scene;
		// otherwise only in the combat-style scenes. The slider's maximum becomes the 300 set just
		// above.
		if(PlayerPrefs.GetInt("juego_iniciado") == 1)
		{
			barraDuracionVidaPersonaje = (GameObject.Find("Barra Vida Personaje").GetComponent(typeof(Slider))as Slider);
			barraDuracionVidaPersonaje.maxValue = vidaPersonaje;
		}else if(Application.loadedLevelName == "Tutorial Final"||Application.loadedLevelName =="Escenario de Combate Tutorial"||
		         Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo") || Application.loadedLevelName == "Tuneles")
		{
			barraDuracionVidaPersonaje = (GameObject.Find("Barra Vida Personaje").GetComponent(typeof(Slider))as Slider);
			barraDuracionVidaPersonaje.maxValue = vidaPersonaje;
		}
	}

	/// <summary>
	/// Static, so other components can call it without an instance. It writes two flags as 1 and
	/// stores the given scene name under "nombreUltimoTutoFinalizado".
	/// </summary>
	public static void GuardarUltimoTutoFinalizado(string nombreNivel)
	{
		PlayerPrefs.SetInt("juego_iniciado_demo", 1);
		PlayerPrefs.SetInt("primeraVezIntro", 1);
		PlayerPrefs.SetString("nombreUltimoTutoFinalizado",nombreNivel);
	}
	
	/// <summary>
	/// Maps character index 0, 1 or 2 to its starting weapon's base name, which matches a case of
	/// dimeSiEsArmaDeDosManosODeUna; any other index returns null.
	/// </summary>
	public virtual string DameNombreArmaPrincipal2(int personajeSeleccionado)
	{
		switch(personajeSeleccionado)
		{
		case 0:
			return "Llave Tubular";
		case 1:
			return "Porra";
		case 2:
			return "Tacon";
		}
		return null;
	}
	
	/// <summary>
	/// Same mapping with "(Clone)" appended, which Unity adds to instantiated objects' names, so
	/// GameObject.Find can locate the weapon instance in the scene.
	/// </summary>
	public virtual string DameNombreArmaPrincipal(int personajeSeleccionado)
	{
		switch(personajeSeleccionado)
		{
		case 0:
			return "Llave Tubular(Clone)";
		case 1:
			return "Porra(Clone)";
		case 2:
			return "Tacon(Clone)";
		}
		return null;
	}
	
	/// <summary>
	/// Scenes not listed leave the ambient source untouched. Only the combat tutorial also starts
	/// the two stadium zone sources, which Start looks up for that scene before calling this.
	/// </summary>
	public virtual void CambiarSonidoAmbienteSegunEscena(string escena)
	{
		switch(escena)
		{
		case "Tutorial Movimientos 1":
			sonidoAmbiente.audio.clip = sonidoAmbienteTutorialMovimientos1;
			sonidoAmbiente.audio.Play();
			break;
		case "Tutorial Movimientos 2":
			sonidoAmbiente.audio.clip = sonidoAmbienteTutorialMovimientos2;
			sonidoAmbiente.audio.Play();
			break;
		case "Tutorial Golpes 1":
			sonidoAmbiente.audio.clip = sonidoAmbienteTutorialGolpes1;
			sonidoAmbiente.audio.Play();
			break;
		case "Tutorial Golpes 2":
			sonidoAmbiente.audio.clip = sonidoAmbienteTutorialGolpes2;
			sonidoAmbiente.audio.Play();
			break;
		case "Tutorial Final":
			sonidoAmbiente.audio.clip = sonidoAmbienteTutorialFinal;
			sonidoAmbiente.audio.Play();
			break;
		case "Escenario de Combate Tutorial":
			sonidoAmbiente.audio.clip = sonidoAmbienteEscenarioCombateTuto;
			sonidoAmbiente.audio.Play();
			sonidoEstadioZona1.audio.Play();
			sonidoEstadioZona2.audio.Play();
			break;
		}
		
	}
	
	/// <summary>
	/// Coroutine: after 0.3 s of scaled time it clears the named Animator bool, so a bool set for a
	/// strike stays on only briefly.
	/// </summary>
	public virtual IEnumerator EsperaPonerGolpeFalse(string nombre)
	{
		yield return new WaitForSeconds(0.3f);
		animator.SetBool(""+nombre,false);
	}

	// Use this for initialization
	public virtual void Start () 
	{
		// Everything below must run before Update, which relies on the cached Animator, the UI
		// references and the initial gate values.
		rotacionPersonaje = transform.rotation;
		ayudaGolpe = true;
		enManoIzquierda = false;
		primeraVezEnArena = true;
		primeraVezEnPiedra = true;
		primeraVezCambiarPaso = true;
		IdDedoGolpes=5;
		primeraVez = true;
		animator = GetComponent<Animator>();
		// The same component is stored twice so both instance and static members can drive it.
		animPersonaje = GetComponent<Animator>();
		locomotion = new Locomotion(animator);
		col = GetComponent<CapsuleCollider>();
		contGolpe = 0;
		enHabitacionPersonaje = false ; enHabitacionTiendaArmas = false ; enHabitacionTiendaPociones = false ;
		enHabitacionTutorial = false; enHabitacionTiendaAmpliables = false; enHabitacionExperiencia = false;
		vidaPersonaje = 300;
		// All weapon-class gates start true so the first Update applies whichever class the
		// equipped item resolves to.
		estaEnUnaMano = true;
		estaEnDosManos = true;
		estaEnPesadas = true; 
		estaEnArco = true;
		estaEnLanza = true;
		estaSinArmas = true;
		escucharRecibirGolpeDerecho = true;
		escucharRecibirGolpeIzquierdo = true;
		estaCorriendo = false;
		// Character index chosen earlier and saved in PlayerPrefs; it defaults to 0 when the key
		// is missing.
		personajeSeleccinado = PlayerPrefs.GetInt("indicePersonaje");

		sonidoAmbiente = GameObject.Find("Sonido Ambiente");
		sonidoEstadio = GameObject.Find("Sonido Estadio");

		
		// FindWithTag returns null when no object has the tag, so these lookups need both hand
		// objects present in every scene that uses this component.
		manoDerecha = GameObject.FindWithTag("Mano Derecha Personaje").transform;
		manoIzquierda = GameObject.FindWithTag("Mano Izquierda Personaje").transform;
		joystick = GameObject.Find("JoystickMovimiento");
		palancaJoystick = (GameObject.Find("Palanca Joystick").GetComponent(typeof(Image))as Image);
		baseJoystick = (GameObject.Find("Joystick Base").GetComponent(typeof(Image))as Image);
		CamPos = (GameObject.Find("CamPos").GetComponent(typeof(Transform))as Transform);
		botonAccion  =(GameObject.Find("Boton Accion").GetComponent(typeof(Button))as Button);
		// The action button starts hidden; a weapon-class switch or entering the tutorial room
		// shows it.
		botonAccion.gameObject.SetActive(false);
		// The second (strike) joystick exists only in the strike and combat scenes; the black bars
		// are looked up there too, except in the tunnel scene.
		if( Application.loadedLevelName == "Tutorial Golpes 1" || 
           Application.loadedLevelName == "Tutorial Golpes 2" || 
           Application.loadedLevelName == "Tutorial Final"||
           Application.loadedLevelName == "Tuneles" ||
           Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo"))
		{
			palancaJoystick2 = (GameObject.Find("Palanca Joystick 2").GetComponent(typeof(Image))as Image);
			baseJoystick2 = (GameObject.Find("Joystick Base 2").GetComponent(typeof(Image))as Image);
			if(Application.loadedLevelName != "Tuneles")
			{
				franjaNegra1 = (GameObject.Find("Franja Negra 1").GetComponent(typeof(Image))as Image);
				franjaNegra2 = (GameObject.Find("Franja Negra 2").GetComponent(typeof(Image))as Image);
			}
		}else if (Application.loadedLevelName == "Escenario de Combate Tutorial")
		{
			palancaJoystick2 = (GameObject.Find("Palanca Joystick 2").GetComponent(typeof(Image))as Image);
			baseJoystick2 = (GameObject.Find("Joystick Base 2").GetComponent(typeof(Image))as Image);
			sonidoEstadioZona1 = GameObject.Find("Sonido Estadio Zona 1");
			sonidoEstadioZona2 = GameObject.Find("Sonido Estadio Zona 2");
			enAlgunColliderTutorial = true;
			franjaNegra1 = (GameObject.Find("Franja Negra 1").GetComponent(typeof(Image))as Image);
			franjaNegra2 = (GameObject.Find("Franja Negra 2").GetComponent(typeof(Image))as Image);
		}
		
		// Money, pickup and info-box UI exist only in these scenes. The panels are found while
		// active and then hidden, because GameObject.Find does not return inactive objects.
		if(Application.loadedLevelName == "Tuneles" || 
           Application.loadedLevelName == "Tutorial Final" ||
           Application.loadedLevelName == "Escenario de Combate Tutorial"||
           Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo")) 
		{
            print("que su primooooooooo");
			enAlgunColliderTutorial = true;
			dineroDisponible = (GameObject.Find("Dinero Disponible").GetComponent(typeof(Text))as Text);
            
            armaRecogida = (GameObject.Find("Arma Recogida").GetComponent(typeof(Image))as Image);
            objetoRecogido = (GameObject.Find("Objeto Recogido").GetComponent(typeof(Image))as Image);
            fondoArmaRecogida = GameObject.Find("Fondo Arma Recogida");
            fondoObjetoRecogido = GameObject.Find("Fondo Objeto Recogido"); fondoArmaRecogida.SetActive(false); fondoObjetoRecogido.SetActive(false);
            
            fondoCuadroInformativo = GameObject.Find("Fondo Cuadro Informativo");
            textoCuadroInformativo = (GameObject.Find("Texto Cuadro Informativo").GetComponent(typeof(Text))as Text); fondoCuadroInformativo.SetActive(false);
			// Starting money is 100000, shown with "n0" formatting: thousands separators and no
			// decimals, per the current culture.
			ValorDineroDisponible = 100000; dineroDisponible.text = ValorDineroDisponible.ToString("n0");
		}
		botonesBarraVida = GameObject.Find("Botones Barra Vida");
		conjuntoMenuEquipoArmas = GameObject.Find("Conjunto Menu Equipo Armas");
		conjuntoMenuEquipoObjetos = GameObject.Find("Conjunto Menu Equipo Objetos");
		menuEquipoArmas = GameObject.Find("Menu Equipo Armas Padre");
		menuEquipoObjetos = GameObject.Find("Menu Equipo Objetos Padre");
		botonPausa = GameObject.Find("Boton Pausa");
		botonPociones = GameObject.Find("Boton Pociones");
		numeroPociones = GameObject.Find("Numero de Pociones");
		rotarCamara = (GameObject.Find("Rotar Camara").GetComponent(typeof(Button))as Button);
		barraVidaPersonaje = GameObject.Find("Botones Barra Vida");
		botonesEnAccion = GameObject.Find("Botones En Accion");
		botonGolpeEnAccion = GameObject.Find("Boton En Golpe");
		botonMovimientosEspeciales = (GameObject.Find("Boton Movimientos Especiales").GetComponent(typeof(Button))as Button);
		ocultarPersonaje = GameObject.FindWithTag("MeshPlayer");
		texturaRotarCamara = (GameObject.Find("Rotar Camara").GetComponent(typeof(GUITexture))as GUITexture);
		baseGolpe = (GameObject.Find("Base Golpe").GetComponent(typeof(Image))as Image);
		botonEnDisparo = (GameObject.Find("Boton En Disparo").GetComponent(typeof(Image))as Image);
		
		camaraPersonaje = GameObject.FindWithTag("MainCamera");
		posCamaraMuerteZombie = (GameObject.Find("Pos Camara Muerte Zombie").GetComponent(typeof(Transform))as Transform);
		
		flechaArco = GameObject.Find("Flecha");
		cuerdaFloja = GameObject.Find("Cuerda Floja"); cuerdaTensada = GameObject.Find("Cuerda Tensada");
		
		puntoMira = (GameObject.Find("Punto Mira").GetComponent(typeof(Transform))as Transform);
		
		// Runs after sonidoAmbiente and, for the combat tutorial, the stadium zone sources have
		// been found above, since the switch plays them.
		CambiarSonidoAmbienteSegunEscena(Application.loadedLevelName);
		
		moverPersonaje = true;
		
		flechaRotacion.x =45.1352f; flechaRotacion.y = 287.6999f; flechaRotacion.z = 121.5482f;
		lanzaRotacion.x =43.01106f; lanzaRotacion.y = 33.39742f; lanzaRotacion.z = 300.0916f;
		
		personaje = GameObject.FindWithTag("Player");
		enAccion = false;
		haPulsadoEnBotonAccion = false;
		// Starting state: not in combat mode, no strike pending, and foot colliders off until
		// action mode turns them on.
		botonesEnAccion.gameObject.SetActive(false);
		seEstaMoviendoFuera = false;
		estaEnGolpe = false;
		preparandoGolpe = false;
		primeraVezPreparaGolpe = true;
		primeraVezEstaEnGolpe = false;
		ponerJoystickGolpesATrue = false;
		asignarArmas = true;
		collpieIzquierdo.SetActive(false);
		collpieDerecho.SetActive(false);
	}

    /// <summary>
    /// Turns the panel off and on, then plays the unfold state from the start, so each call shows
    /// the animation again even if the panel was already open.
    /// </summary>
    public static void MostrarVentanaEmergente()
    {
        fondoCuadroInformativo.SetActive(false);
        fondoCuadroInformativo.SetActive(true);
        (fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))as Animator).Play("Desplegar Cuadro Informativo Emergente");
    }
	
	/// <summary>
	/// Special movements are off in the four movement and strike tutorials and on everywhere else.
	/// </summary>
	public virtual bool ActivarMovimientosEspecialesSegunEscenas()
	{
		if(Application.loadedLevelName == "Tutorial Movimientos 1" || Application.loadedLevelName == "Tutorial Movimientos 2" ||
		   Application.loadedLevelName == "Tutorial Golpes 1" || Application.loadedLevelName == "Tutorial Golpes 2")
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Removes the part of v along normal, leaving its projection on the plane; for example v = (1,
	/// 1, 0) with normal up gives (1, 0, 0).
	/// </summary>
	public virtual Vector3 ProyeccionEnElPano(Vector3 v, Vector3 normal)
	{
		return v - Vector3.Project(v, normal);
	}
	
	/// <summary>
	/// Builds a rotation of angulo degrees about ejes and applies it on the world side of the
	/// current rotation. It goes through MoveRotation so the physics step performs the turn.
	/// </summary>
	public virtual void RigidbodyRotarAlrededor (Vector3 punto, Vector3 ejes, float angulo){
		Quaternion q = Quaternion.AngleAxis (angulo, ejes);
		GetComponent<Rigidbody>().MoveRotation(q * GetComponent<Rigidbody>().rotation);
	}
	
	/// <summary>
	/// Signed yaw in degrees of a world direction relative to the character's facing, from -180 to
	/// 180. A direction equal to transform.right gives local (1, 0, 0) and Atan2(1, 0) = 90.
	/// </summary>
	public virtual float DameAngulo (Vector3 direccionGlobal)
	{
		Vector3 localDir = transform.InverseTransformDirection(direccionGlobal);
		return Mathf.Atan2(localDir.x, localDir.z) * Mathf.Rad2Deg;
	}
	
	/// <summary>
	/// Turns desde toward hacia by at most angle degrees. From forward to right (90°) with angle
	/// 30, the slerp fraction is 30/90 = 1/3; once the remaining angle is at most angle, the
	/// fraction caps at 1 and hacia is returned.
	/// </summary>
	public virtual Vector3 SlerpConstante (Vector3 desde, Vector3 hacia, float angle){
		float value = Mathf.Min(1, angle / Vector3.Angle (desde, hacia));
		return Vector3.Slerp(desde, hacia, value);
	}
	
	/// <summary>
	/// False while the base layer plays one of the left 180-degree turn states (walk or run, armed
	/// or unarmed). "Locomotion." is the state-machine path prefix that the state's hash includes.
	/// </summary>
	public virtual bool PuedeMoverse()
	{
		bool puedeMoverse;
		puedeMoverse = false;
		if(animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar") 
		   || animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar"))
		{
			puedeMoverse = false;
		}else if(animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar Sin Armas") 
		         || animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar Sin Armas"))
		{
			puedeMoverse = false;
		}else if(animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr") 
		         || animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr"))
		{
			puedeMoverse = false;
		}else if(animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr Sin Armas") 
		         || animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr Sin Armas"))
		{
			puedeMoverse = false;
		}else
		{
			puedeMoverse = true;
		}
		return puedeMoverse;
	}
	
	/// <summary>
	/// &amp;&amp; binds tighter than ||, so look-at rises toward 1 in three cases, all requiring no
	/// hit reaction and a living character. These are: combat mode; camera following while
	/// rotating; camera following with its timer active. The 0.3 is the SmoothDamp time in seconds.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (!EstaRecibiendoGolpe() && !personajeMuerto && !enAccion && CamaraPersonaje.perseguirPersonaje == true && botonRotarCamara.rotandoCamara == true
		   ||!EstaRecibiendoGolpe() && !personajeMuerto &&!enAccion && CamaraPersonaje.perseguirPersonaje == true && botonRotarCamara.activarCronometro == true
		   ||!EstaRecibiendoGolpe() && !personajeMuerto &&enAccion == true)
		{
			lookAtWeight = Mathf.SmoothDamp(lookAtWeight, 1, ref xVelocity1, 0.3f);
		}else
		{
			lookAtWeight = Mathf.SmoothDamp(lookAtWeight, 0, ref xVelocity1, 0.3f);
		}
		// OnAnimatorIK looks at puntoMira, so lifting its local height to 10 in combat mode
		// changes where the head aims; outside combat it goes back to 0.
		if(enAccion)
		{
			int y = 10;
			Vector3 posPuntoMira = puntoMira.localPosition;
			posPuntoMira.y = y;
			puntoMira.localPosition = posPuntoMira;
		}else
		{
			int y = 0;
			Vector3 posPuntoMira = puntoMira.localPosition;
			posPuntoMira.y = y;
			puntoMira.localPosition = posPuntoMira;
		}
	}

	/// <summary>
	/// Body weight 0.5 and head weight 1.0 scale lookAtWeight, so the head turns fully and the
	/// torso halfway.
	/// </summary>
	public virtual void OnAnimatorIK(int layerIndex)
	{
		animator.SetLookAtWeight(lookAtWeight,0.5f,1.0f);
		animator.SetLookAtPosition(puntoMira.position);
	}

	public virtual void Update()
	{
		// Holding O lowers timeScale by 0.007 per frame while it is above 0.2, and scales
		// fixedDeltaTime with it so physics keeps the same steps per game second. At timeScale
		// 0.5, for example, the fixed step is 0.01.
		if(Input.GetKey(KeyCode.O))
		{
			if(Time.timeScale > 0.2f)
			{
				Time.timeScale -= 0.007f;
				Time.fixedDeltaTime = 0.02f * Time.timeScale;
			}
		}
		// Prints the literal name with its last seven characters, "(Clone)", removed.
		if(Input.GetKey(KeyCode.R))
		{
			string name = "Llave Tubular(Clone)";
			print (name.Substring(0, name.Length-7));
		}
		
		// Holding P raises timeScale by 0.01 per frame while it is below 1.
		if(Input.GetKey(KeyCode.P))
		{
			if(Time.timeScale < 1)
			{
				Time.timeScale += 0.01f;
			}
		}
		// Picks the item name that decides the weapon class. The movement tutorial, or the strike
		// tutorial before the action collider, uses the empty bag. Inside that collider it uses
		// the character's starting weapon; everywhere else the sprite name of the selected bag
		// slot.
		if (cargarTutorial.estaEnTutorialMovimientos == true || (cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion != true))
		{
			dimeSiEsArmaDeDosManosODeUna("Vacio Bolsa");
		}else if(cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion == true)
		{
			dimeSiEsArmaDeDosManosODeUna(DameNombreArmaPrincipal2(PlayerPrefs.GetInt("indicePersonaje")));
		}else
		{
			dimeSiEsArmaDeDosManosODeUna(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		}
		
		// Only the first true class flag is examined, and its branch runs only while its gate is
		// set. Switching from Porra to Arco: the one-hand pass re-armed estaEnArco, so the bow
		// branch runs once, then clears its gate until another class re-arms it.
		if(armaDosManos)
		{
			if (estaEnDosManos)
			{
				estaEnUnaMano = true;
				estaEnPesadas = true;
				estaEnArco = true;
				estaEnLanza = true;
				estaSinArmas = true;
				animator.SetBool("armaDosManos",armaDosManos);
				animator.SetBool("armaUnaMano",armaUnaMano);
				animator.SetBool("armasPesadas",armasPesadas);
				animator.SetBool("arco",arco);
				animator.SetBool("sinArmas",sinArmas);
				animator.SetBool("lanza",lanza);
				animator.SetBool("enDisparo",false);
				botonEnDisparo.gameObject.SetActive(false);
				botonEnDisparo.sprite = botonDisparoSinPulsar;
				primeraVez = true;
				if(!enAlgunColliderTutorial)botonAccion.gameObject.SetActive(true);
				estaEnDosManos = false;
			}
		}else if(armaUnaMano)
		{
			if(estaEnUnaMano)
			{
				estaEnDosManos = true;
				estaEnPesadas = true;
				estaEnArco = true;
				estaEnLanza = true;
				estaSinArmas = true;
				animator.SetBool("armaUnaMano",armaUnaMano);
				animator.SetBool("armaDosManos",armaDosManos);
				animator.SetBool("armasPesadas",armasPesadas);
				animator.SetBool("arco",arco);
				animator.SetBool("sinArmas",sinArmas);
				animator.SetBool("lanza",lanza);
				animator.SetBool("enDisparo",false);
				botonEnDisparo.gameObject.SetActive(false);
				botonEnDisparo.sprite = botonDisparoSinPulsar;
				primeraVez = true;
				if(!enAlgunColliderTutorial)botonAccion.gameObject.SetActive(true);
				estaEnUnaMano = false;
			}
		}else if (armasPesadas)
		{
			if(estaEnPesadas)
			{
				estaEnUnaMano = true;
				estaEnDosManos = true;
				estaEnArco = true;
				estaEnLanza = true;
				estaSinArmas = true;
				animator.SetBool("armaDosManos",armaDosManos);
				animator.SetBool("armaUnaMano",armaUnaMano);
				animator.SetBool("armasPesadas",armasPesadas);
				animator.SetBool("arco",arco);
				animator.SetBool("sinArmas",sinArmas);
				animator.SetBool("lanza",lanza);
				animator.SetBool("enDisparo",false);
				botonEnDisparo.gameObject.SetActive(false);
				botonEnDisparo.sprite = botonDisparoSinPulsar;
				primeraVez = true;
				if(!enAlgunColliderTutorial)botonAccion.gameObject.SetActive(true);
				estaEnPesadas = false;
			}
		}else if(arco)
		{
			if(estaEnArco)
			{
				estaEnUnaMano = true;
				estaEnDosManos = true;
				estaEnPesadas = true;
				estaEnLanza = true;
				estaSinArmas = true;
				if(primeraVez)
				{
					// The bow starts with the slack string visible and the taut one hidden, done
					// only on the first bow pass after a melee class.
					cuerdaFloja.active = true;
					cuerdaTensada.active = false;
					primeraVez = false;
				}
				animator.SetBool("armaDosManos",armaDosManos);
				animator.SetBool("armaUnaMano",armaUnaMano);
				animator.SetBool("armasPesadas",armasPesadas);
				animator.SetBool("arco",arco);
				animator.SetBool("sinArmas",sinArmas);
				animator.SetBool("lanza",lanza);
				animator.SetBool("enDisparo",false);
				if(!enAlgunColliderTutorial)botonAccion.gameObject.SetActive(true);
				estaEnArco = false;
			}
		}else if(lanza)
		{
			if(estaEnLanza)
			{
				estaEnUnaMano = true;
				estaEnDosManos = true;
				estaEnPesadas = true; 
				estaEnArco = true;
				estaSinArmas = true;
				animator.SetBool("armaDosManos",armaDosManos);
				animator.SetBool("armaUnaMano",armaUnaMano);
				animator.SetBool("armasPesadas",armasPesadas);
				animator.SetBool("arco",arco);
				animator.SetBool("sinArmas",sinArmas);
				animator.SetBool("lanza",lanza);
				animator.SetBool("enDisparo",false);
				if(!enAlgunColliderTutorial)botonAccion.gameObject.SetActive(true);
				estaEnLanza = false;
			}
		}else if (sinArmas && estaSinArmas)
		{
			estaEnUnaMano = true;
			estaEnDosManos = true;
			estaEnPesadas = true; 
			estaEnArco = true;
			estaEnLanza = true;
			animator.SetBool("armaDosManos",armaDosManos);
			animator.SetBool("armaUnaMano",armaUnaMano);
			animator.SetBool("armasPesadas",armasPesadas);
			animator.SetBool("arco",arco);
			animator.SetBool("sinArmas",sinArmas);
			animator.SetBool("lanza",lanza);
			animator.SetBool("enDisparo",false);
			animator.SetBool("MovimientoEnAccion",false);
			enAccion = false;
			autoRotacion = true;
			botonesEnAccion.gameObject.SetActive(false);
			if(!enAlgunColliderTutorial)botonAccion.gameObject.SetActive(false);
			botonEnDisparo.gameObject.SetActive(false);
			if(ActivarMovimientosEspecialesSegunEscenas() == true) botonMovimientosEspeciales.image.enabled = true;
			botonEnDisparo.sprite = botonDisparoSinPulsar;
			primeraVez = true;
			estaSinArmas = false;
		}
		// Re-evaluated every frame after the class branches: the fire button shows for the bow
		// always, and for the spear only in combat mode.
		if(arco ||(lanza && enAccion == true)) botonEnDisparo.gameObject.SetActive(true);
		else botonEnDisparo.gameObject.SetActive(false);
		
		if (moverPersonaje == true)
		{
			// Input reaches the character only while the movement stick image is enabled and
			// movement is not restricted; otherwise both axes read as 0.
			if (palancaJoystick.enabled == true && restringuirMovimiento == false)
			{
				joystickHorizontal = Simple_Joystick1.joystick_x;
				joystickVertical = Simple_Joystick1.joystick_y;
			}else
			{
				joystickHorizontal = 0;
				joystickVertical = 0;
			}

			if ((joystickHorizontal != 0 || joystickVertical != 0))
			{	
				if(!EstaRecibiendoGolpe())
				{
					// Damp time agilidad (0.3 s) applies while input is held and frenada (0.8 s)
					// after release, so stopping eases in more slowly than starting.
					animator.SetFloat("Velocidad", joystickVertical , agilidad, Time.deltaTime);
					animator.SetFloat("Direccion", joystickHorizontal, agilidad, Time.deltaTime);
				}
				if(!enAccion)
				{
					//angulo desde el centro
					Vector3 device = new Vector3(joystickHorizontal,0f,joystickVertical);
					// Outside combat mode, the stick vector is rotated into the camera's flattened
					// forward, which gives the world direction the player is pushing toward.
					Vector3 cameraF = CamaraPersonaje.referenciaAndar.forward;
					cameraF.y = 0;
					Quaternion q = Quaternion.FromToRotation(Vector3.forward,cameraF);
					Vector3 target = q * device;
					
					//direction of turns
					Vector3 myDirection = Vector3.Cross(transform.forward, target);
					
					// Angle over 180 maps to 0..1, and the cross product's y gives the side.
					// Target directly to the character's right: angle 90 and cross y = +1, so
					// direction = 0.5 and s = 1; s ranges from -2 to 2.
					direction = Vector3.Angle(transform.forward, target) / 180 * myDirection.y;
					
					//Scale speed from the real deltaAngle
					float s = direction / (0.5f);
					
					animator.SetFloat("AngularSpeed", s, 0.25f,Time.deltaTime);
					// Turn eases toward s at a rate of Time.deltaTime * velocidadRotacionAnimator
					// per frame instead of jumping to it.
					animator.SetFloat("Turn", Mathf.Lerp(animator.GetFloat("Turn"), s, Time.deltaTime * velocidadRotacionAnimator));
					
				}
			}else
			{
				if(!EstaRecibiendoGolpe())
				{
					animator.SetFloat("Velocidad", joystickVertical , frenada, Time.deltaTime);
					animator.SetFloat("Direccion", joystickHorizontal, frenada, Time.deltaTime);
				}
				// With no input, Turn and AngularSpeed decay toward 0 so the turn blend settles.
				animator.SetFloat("Turn", Mathf.Lerp(animator.GetFloat("Turn"), 0, Time.deltaTime * velocidadRotacionAnimator));
				animator.SetFloat("AngularSpeed", 0, 0.25f, Time.deltaTime);
			}

			// The stick is placed in the XY plane and rotated by the camera reference. It is then
			// rotated by the rotation taking the reference's backward onto the character's up. For
			// a level camera this sends stick-up along the camera's ground forward; the result
			// feeds rotation and combat strafing.
			vectorDireccion = new Vector3(joystickHorizontal, joystickVertical, 0);
			vectorDireccion = CamaraPersonaje.referenciaAndar.rotation * vectorDireccion;
			//Change the Vecolity in relation to the camera and then to the character
			camToCharacterSpace = Quaternion.FromToRotation(-CamaraPersonaje.referenciaAndar.forward, transform.up);
			vectorDireccion = camToCharacterSpace * vectorDireccion;

			if(!enAccion)
			{
				float velocidad = 0;
				// This local hides the field of the same name, so the field keeps its Inspector
				// value.
				float aceleracionMovimiento = 0;
				// The brace-less if owns the whole if/else that follows, so the last else pairs
				// with the magnitude check. The result is 0 with no input, 1 running with the
				// special button held and visible (0.75 on stairs), and 0.5 otherwise.
				if(vectorDireccion.magnitude > 0.01f)
					if(PulsarEnBotonMovimientosEspeciales.tocaBotonMovimientoEspecial == true && botonMovimientosEspeciales.image.enabled == true)
				{
						if (estaEnEscaleras)
					{
						aceleracionMovimiento = 0.75f;
						estaCorriendo = false;
					}else
					{
						aceleracionMovimiento = 1;
						estaCorriendo = true;
					}
				}else
				{
					aceleracionMovimiento = 0.5f;
					estaCorriendo = false;
				}else
				{
					aceleracionMovimiento = 0;
				}

				velocidad = vectorDireccion.magnitude;
				if(!EstaRecibiendoGolpe())
				{
					// The rotation step is the yaw error times deltaTime times
					// velocidadMaximaRotacion. A 90° error at speed 2 and dt 0.02 turns 3.6° this
					// frame, and the step shrinks as the facing closes in.
					animator.SetFloat("Direction",aceleracionMovimiento, agilidadMovimiento, Time.deltaTime);
					if(joystickHorizontal != 0 || joystickVertical != 0)RigidbodyRotarAlrededor(animator.pivotPosition,transform.up,DameAngulo(vectorDireccion) * Time.deltaTime * velocidadMaximaRotacion);
				}else
				{
					animator.SetFloat("Direction",0);
				}
			}
			
			if(enAccion == true)
			{
				// In combat mode the second stick is read only while its base's object is active.
				if(baseJoystick2.active == true)
				{
					joystickHorizontal2 = Simple_Joystick2.joystick_x;
					joystickVertical2 = Simple_Joystick2.joystick_y;
					if(estaEnGolpe == false){
						// Picks a base sprite from the damped arm parameters in eight sectors. A
						// pure direction needs one axis beyond ±0.9 with the other within ±0.45; a
						// diagonal needs both magnitudes between 0.42 and 0.9. For example,
						// direction 0.6 and speed 0.6 gives upper-right.
						if(animator.GetFloat("valorDireccionBrazos") > 0.9f && (animator.GetFloat("valorVelocidadBrazos") >= -0.45f && animator.GetFloat("valorVelocidadBrazos") <= 0.45f)){
							baseJoystick2.sprite = texBaseDerecho;
						}else if( (animator.GetFloat("valorDireccionBrazos") < 0.9f && animator.GetFloat("valorDireccionBrazos") > 0.42f) && (animator.GetFloat("valorVelocidadBrazos") < 0.9f &&animator.GetFloat("valorVelocidadBrazos") > 0.42f))
						{
							baseJoystick2.sprite = texBaseSuperiorDerecho;
						}else if (animator.GetFloat("valorVelocidadBrazos") > 0.9f && (animator.GetFloat("valorDireccionBrazos") >= -0.45f && animator.GetFloat("valorDireccionBrazos") <= 0.45f)){
							baseJoystick2.sprite = texBaseSuperior;
						}else if( (animator.GetFloat("valorDireccionBrazos") > -0.9f && animator.GetFloat("valorDireccionBrazos") < -0.42f) && (animator.GetFloat("valorVelocidadBrazos") < 0.9f && animator.GetFloat("valorVelocidadBrazos") > 0.42f))
						{
							baseJoystick2.sprite = texBaseSuperiorIzquierdo;
						}else if(animator.GetFloat("valorDireccionBrazos") < -0.9f && (animator.GetFloat("valorVelocidadBrazos") >= -0.45f && animator.GetFloat("valorVelocidadBrazos") <= 0.45f)){
							baseJoystick2.sprite = texBaseIzquierdo;
						}else if( (animator.GetFloat("valorDireccionBrazos") > -0.9f && animator.GetFloat("valorDireccionBrazos") < -0.42f) && (animator.GetFloat("valorVelocidadBrazos") > -0.9f && animator.GetFloat("valorVelocidadBrazos") < -0.42f))
						{
							baseJoystick2.sprite = texBaseInferiorIzquierdo;
						}else if(animator.GetFloat("valorVelocidadBrazos") < -0.9f && (animator.GetFloat("valorDireccionBrazos") >= -0.45f && animator.GetFloat("valorDireccionBrazos") <= 0.45f)){
							baseJoystick2.sprite = texBaseInferior;
						}else if((animator.GetFloat("valorDireccionBrazos") < 0.9f && animator.GetFloat("valorDireccionBrazos") > 0.42f) && (animator.GetFloat("valorVelocidadBrazos") > -0.9f && animator.GetFloat("valorVelocidadBrazos") < -0.42f))
						{
							baseJoystick2.sprite = texBaseInferiorDerecho;
						}else
						{
							// Outside every sector the base goes neutral and resetearGolpe turns
							// false, which clears the strike bools further down this same frame.
							baseJoystick2.sprite = texBaseNormal;
							resetearGolpe = false;
						}
					}
				}
				// The arm parameters follow the second stick only while layer 1 is in its "En
				// Golpe" state for the current weapon suffix, damped by the static
				// valorAgilidadBrazos.
				if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe"+estadoArmaSeleccionada))
				{
					animator.SetFloat("valorVelocidadBrazos", joystickVertical2 , valorAgilidadBrazos, Time.deltaTime);
					animator.SetFloat("valorDireccionBrazos", joystickHorizontal2 , valorAgilidadBrazos, Time.deltaTime);
				}
				animator.SetFloat("Velocidad", joystickVertical , agilidad, Time.deltaTime);
				animator.SetFloat("Direccion", joystickHorizontal , agilidad, Time.deltaTime);
				// While a strike is armed, the same eight sectors used for the sprite set the
				// matching enGolpe bool, so the sprite and the strike direction always agree.
				if(estaEnGolpe == true)
				{
					if(animator.GetFloat("valorDireccionBrazos") > 0.9f && (animator.GetFloat("valorVelocidadBrazos") >= -0.45f && animator.GetFloat("valorVelocidadBrazos") <= 0.45f)){
						animator.SetBool("enGolpeDerecho",true);
						baseJoystick2.sprite = texBaseDerecho;
					}else if( (animator.GetFloat("valorDireccionBrazos") < 0.9f && animator.GetFloat("valorDireccionBrazos") > 0.42f) && (animator.GetFloat("valorVelocidadBrazos") < 0.9f &&animator.GetFloat("valorVelocidadBrazos") > 0.42f))
					{
						animator.SetBool("enGolpeSuperiorDerecho",true);
						baseJoystick2.sprite = texBaseSuperiorDerecho;
					}else if (animator.GetFloat("valorVelocidadBrazos") > 0.9f && (animator.GetFloat("valorDireccionBrazos") >= -0.45f && animator.GetFloat("valorDireccionBrazos") <= 0.45f)){
						animator.SetBool("enGolpeSuperior",true);
						baseJoystick2.sprite = texBaseSuperior;
					}else if( (animator.GetFloat("valorDireccionBrazos") > -0.9f && animator.GetFloat("valorDireccionBrazos") < -0.42f) && (animator.GetFloat("valorVelocidadBrazos") < 0.9f && animator.GetFloat("valorVelocidadBrazos") > 0.42f))
					{
						animator.SetBool("enGolpeSuperiorIzquierdo",true);
						baseJoystick2.sprite = texBaseSuperiorIzquierdo;
					}else if(animator.GetFloat("valorDireccionBrazos") < -0.9f && (animator.GetFloat("valorVelocidadBrazos") >= -0.45f && animator.GetFloat("valorVelocidadBrazos") <= 0.45f)){
						animator.SetBool("enGolpeIzquierdo",true);
						baseJoystick2.sprite = texBaseIzquierdo;
					}else if( (animator.GetFloat("valorDireccionBrazos") > -0.9f && animator.GetFloat("valorDireccionBrazos") < -0.42f) && (animator.GetFloat("valorVelocidadBrazos") > -0.9f && animator.GetFloat("valorVelocidadBrazos") < -0.42f))
					{
						animator.SetBool("enGolpeInferiorIzquierdo",true);
						baseJoystick2.sprite = texBaseInferiorIzquierdo;
					}else if(animator.GetFloat("valorVelocidadBrazos") < -0.9f && (animator.GetFloat("valorDireccionBrazos") >= -0.45f && animator.GetFloat("valorDireccionBrazos") <= 0.45f)){
						animator.SetBool("enGolpeInferior",true);
						baseJoystick2.sprite = texBaseInferior;
					}else if((animator.GetFloat("valorDireccionBrazos") < 0.9f && animator.GetFloat("valorDireccionBrazos") > 0.42f) && (animator.GetFloat("valorVelocidadBrazos") > -0.9f && animator.GetFloat("valorVelocidadBrazos") < -0.42f))
					{
						animator.SetBool("enGolpeInferiorDerecho",true);
						baseJoystick2.sprite = texBaseInferiorDerecho;
					}
					// In the strike tutorial, the first armed strike is reported once through the
					// static primeraVezEstaEnGolpe.
					if(primeraVezPreparaGolpe == true && cargarTutorial.estaEnTutorialGolpes == true)
					{
						primeraVezEstaEnGolpe = true;
						primeraVezPreparaGolpe = false;
					}
				}else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe"+estadoArmaSeleccionada))
				{
					animator.SetFloat("VelocidadBrazos", joystickVertical2 , agilidadBrazos, Time.deltaTime);
					animator.SetFloat("DireccionBrazos", joystickHorizontal2 , agilidadBrazos, Time.deltaTime);
				}
				// Clears every directional strike bool and the armed flag, then sets resetearGolpe
				// back to true so the clear happens once per neutral return.
				if(resetearGolpe == false)
				{
					estaEnGolpe = false;
					animator.SetBool("enGolpeDerecho",false);
					animator.SetBool("enGolpeSuperior",false);
					animator.SetBool("enGolpeSuperiorDerecho",false);
					animator.SetBool("enGolpeSuperiorIzquierdo",false);
					animator.SetBool("enGolpeInferiorIzquierdo",false);
					animator.SetBool("enGolpeInferiorDerecho",false);
					animator.SetBool("enGolpeIzquierdo",false);
					animator.SetBool("enGolpeInferior",false);
					resetearGolpe = true;
				}
			}
			// Rotation is frozen on all axes so collisions cannot tip the character; turning
			// happens only through MoveRotation and OnAnimatorMove.
			rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY| RigidbodyConstraints.FreezeRotationZ;
			if(Application.loadedLevelName == "Tuneles")ocultarPersonaje.active = true;
			// Footsteps stop whenever both axes are 0, and the walk and run sound gates re-arm.
			if(joystickHorizontal == 0 && joystickVertical == 0)
			{
				sonidoPasos.audio.Stop();
				escucharAndarPersonaje = true;
				escucharCorrerPersonaje = true;
			}
			// Each hurt state plays its voice clip once on entry; entering the other side's state
			// re-arms the first, and leaving both re-arms both.
			if(animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Recibir Golpe Derecho"))
			{
				sonidoVozPersonaje.audio.clip = sonidoRecibirGolpeDerecho;
				if(escucharRecibirGolpeDerecho == true)
				{
					sonidoVozPersonaje.audio.Play();
					escucharRecibirGolpeDerecho = false;
					escucharRecibirGolpeIzquierdo = true;
				}
			}else if(animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Recibir Golpe Izquierdo"))
			{
				sonidoVozPersonaje.audio.clip = sonidoRecibirGolpeIzquierdo;
				if(escucharRecibirGolpeIzquierdo == true)
				{
					sonidoVozPersonaje.audio.Play();
					escucharRecibirGolpeDerecho = true;
					escucharRecibirGolpeIzquierdo = false;
				}
			}else
			{
				escucharRecibirGolpeDerecho = true;
				escucharRecibirGolpeIzquierdo = true;
			}
		}
		else
		{
			// While movement is disallowed, position is frozen too and the locomotion parameters
			// are zeroed; idlePerpetuen holds the idle until NoTeMuevas clears it after one
			// second.
			rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ |
									RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			animator.SetFloat("Speed", 0.0f);
			animator.SetFloat("AngularSpeed", 0.0f);
			animator.SetFloat("Direction", 0.0f);
			joystickHorizontal = 0;
			joystickVertical = 0;
			animator.SetFloat("Turn", 0);
			animator.SetFloat("AngularSpeed", 0);
			animator.SetBool("idlePerpetuen",true);
			if(Application.loadedLevelName == "Tuneles")ocultarPersonaje.active = false;
			// In the object-interaction tutorial the held weapon is hidden. When the name lookup
			// finds nothing, the previously stored ocultarArma is the one hidden.
			if(cargarTutorial.estaEnTutorialInteraccionObjectos == true)
			{
				GameObject armaEncontrada = GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
				if(armaEncontrada != null)
					ocultarArma = armaEncontrada;
				ocultarArma.active = false;
			}
		}
		// Action-button press while not in combat mode, outside colliders and armed. The location
		// clause picks between entering combat mode and the leave sequence, and the press flag is
		// cleared in both cases so one press gives one toggle.
		if(enAccion == false && enAlgunCollider == false && sinArmas == false && PulsarEnBotonAccion.haPulsadoEnBotonAccion == true)
		{
			
			if((tuneles.estaEnTueneles == false && tuneles.estaEnHabitacionTutorial == true
				|| (tuneles.estaEnTueneles == false && Coliseo.estaEnEscenarioLucha == true && estaEnArena == true)
				|| (collTutoAccion.haEntradoColliderAccion == true && tuneles.estaEnTueneles == false && Coliseo.estaEnEscenarioLucha == false)
				|| (Application.loadedLevelName == "Escenario de Combate Tutorial" && estaEnArena == true)))
			{
				animator.SetBool("MovimientoEnAccion",true);
				autoRotacion = false;
				enAccion = true;
				// Combat mode gives layer 1 full weight and turns layer 2, the one-hand idle pose,
				// off.
				animator.SetLayerWeight(1, 1.0f);
				animator.SetLayerWeight(2, 0.0f);
				botonesEnAccion.gameObject.SetActive(true);
				botonMovimientosEspeciales.image.enabled = false;
				collpieIzquierdo.SetActive(true);
				collpieDerecho.SetActive(true);
				// The strike stick and its base are shown or hidden according to
				// ponerJoystickGolpesATrue.
				if(ponerJoystickGolpesATrue == true)
				{
					palancaJoystick2.enabled = true;
					baseJoystick2.enabled = true;
					baseGolpe.gameObject.SetActive(true);
				}else if(ponerJoystickGolpesATrue == false)
				{
					palancaJoystick2.enabled = false;
					baseJoystick2.enabled = false;
					baseGolpe.gameObject.SetActive(false);
				}
				if(arco || lanza) botonEnDisparo.gameObject.SetActive(true);
			}else
			{
				animator.SetBool("MovimientoEnAccion",false);
				enAccion = false;
				collpieIzquierdo.SetActive(false);
				collpieDerecho.SetActive(false);
				botonRotarCamara.timer = 0;
				botonRotarCamara.activarCronometro = false;
				botonRotarCamara.rotandoCamara = false;
				autoRotacion = true;
				botonMovimientosEspeciales.image.enabled = true;
				botonesEnAccion.gameObject.SetActive(false);
				estaEnGolpe = false;
				ResetearEnGolpe();
				if(arco || lanza) botonEnDisparo.gameObject.SetActive(false);
			}
			PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
		}else if(enAccion == true && enAlgunCollider == false && PulsarEnBotonAccion.haPulsadoEnBotonAccion == true)
		{
			animator.SetBool("MovimientoEnAccion",false);
			enAccion = false;
			collpieIzquierdo.SetActive(false);
			collpieDerecho.SetActive(false);
			botonRotarCamara.timer = 0;
			botonRotarCamara.activarCronometro = false;
			botonRotarCamara.rotandoCamara = false;
			autoRotacion = true;
			botonMovimientosEspeciales.image.enabled = true;
			botonesEnAccion.gameObject.SetActive(false);
			estaEnGolpe = false;
			ResetearEnGolpe();
		if(arco || lanza) botonEnDisparo.gameObject.SetActive(false);
			PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
		}
		if(enAccion == true)
		{
			// While the static press flag is false, the strike matching the current layer-1
			// prepare state is triggered. The flag is then set true, so this block triggers once
			// until something clears the flag again.
			if(sinArmas == false && HaPulsadoBaseGolpe.haPulsadoEnBaseGolpe == false && baseGolpe.active == true)
			{
				if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Derecho"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeDerecho");
				}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Superior Derecho"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeSuperiorDerecho");
				}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Superior"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeSuperior");
				}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Superior Izquierdo"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeSuperiorIzquierdo");
				}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Izquierdo"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeIzquierdo");
				}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Inferior Izquierdo"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeInferiorIzquierdo");
				}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Inferior"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeInferior");
				}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Inferior Derecho"+estadoArmaSeleccionada))
				{
					animator.SetTrigger("GolpeInferiorDerecho");
				}
				preparandoGolpe = false;
				HaPulsadoBaseGolpe.haPulsadoEnBaseGolpe = true;
			}
			// enCualquierGolpe mirrors whether a strike state is playing, and contGolpe resets
			// whenever none is.
			if(EstaRealizandoGolpe() == true)
			{
				animator.SetBool("enCualquierGolpe",true);
			}else
			{
				animator.SetBool("enCualquierGolpe",false);
				contGolpe = 0;
			}
		}
		
		if(enAccion == true && sinArmas == false && armaUnaMano)
		{
			float distanciaManos;
			distanciaManos = Vector3.Distance(manoIzquierda.transform.position,manoDerecha.transform.position);
			// && binds tighter than ||, so this first test is also true whenever a prepare or
			// strike state plays. The left-hand branch is reached only from "En Golpe Una Mano"
			// with a negative direction.
			if(animator.GetFloat("valorDireccionBrazos") > 0 && animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Una Mano") ||
			   EstaEnEstadoEnGolpe() == true || EstaRealizandoGolpe() == true)
			{
				if(cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion == true)
				{
					// Both branches look up the weapon instance by name plus "(Clone)" each time
					// they run, using the starting weapon in the strike tutorial's action area and
					// the bag's selection elsewhere.
					armaSeleccionada = GameObject.Find(DameNombreArmaPrincipal(PlayerPrefs.GetInt("indicePersonaje")));
				}else
				{
					armaSeleccionada = GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name+"(Clone)");
				}
				// The weapon changes hands only while the two hands are within 0.4 m of each
				// other, so the swap happens when the hands meet.
				if(distanciaManos < 0.4f && distanciaManos > -0.4f)
				{
					enManoIzquierda = false;
					animator.SetBool("enManoIzquierda",enManoIzquierda);
					armaSeleccionada.transform.parent = manoDerecha.transform; 
					armaSeleccionada.transform.localPosition = new Vector3(-0.003715641f,0.09411662f,0.05009731f);
					// Each hand has its own fixed local pose; the position is the same and only
					// the rotation differs per hand.
					armaSeleccionada.transform.localRotation = Quaternion.Euler(28f,1.243805f,92.5802f);
				}
			}else if(animator.GetFloat("valorDireccionBrazos") < 0 && animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Una Mano") ||
			         EstaEnEstadoEnGolpe() == true || EstaRealizandoGolpe() == true)
			{
				if(cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion == true)
				{
					armaSeleccionada = GameObject.Find(DameNombreArmaPrincipal(PlayerPrefs.GetInt("indicePersonaje")));
				}else
				{
					armaSeleccionada = GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name+"(Clone)");
				}
				if(distanciaManos < 0.4f && distanciaManos > -0.4f)
				{
					enManoIzquierda = true;
					animator.SetBool("enManoIzquierda",enManoIzquierda);
				    armaSeleccionada.transform.parent = manoIzquierda.transform;
					armaSeleccionada.transform.localPosition = new Vector3(-0.003715641f,0.09411662f,0.05009731f);
					armaSeleccionada.transform.localRotation = Quaternion.Euler(332,178.9526f,92.49139f);
				}
			}
		}

		// Casts straight down from puntoDiparoRayo with no distance limit. The surface flags
		// change only on the first frame over a new tag; "Objeto Suelo" also counts as sand and
		// "Escaleras" as stone.
		if(Physics.Raycast (puntoDiparoRayo.position, -Vector3.up, out hitSuelo))
		{
			if(hitSuelo.collider.gameObject.tag == "Suelo Arena" && primeraVezEnArena == true)
			{
				estaEnArena = true;
				estaEnPiedra = false;
				estaEnEscaleras = false;
				estaEnObjetoSuelo = false;
				primeraVezEnArena = false;
				primeraVezEnEscalera = true;
				primeraVezEnObjetoSuelo = true;
				primeraVezEnPiedra = true;
			}else if(hitSuelo.collider.gameObject.tag == "Suelo Piedra" && primeraVezEnPiedra == true)
			{
				estaEnArena = false;
				estaEnPiedra = true;
				estaEnEscaleras = false;
				estaEnObjetoSuelo = false;
				primeraVezEnPiedra = false;
				primeraVezEnEscalera = true;
				primeraVezEnObjetoSuelo = true;
				primeraVezEnArena = true;
			}else if(hitSuelo.collider.gameObject.tag == "Escaleras"  && primeraVezEnEscalera == true)
			{
				estaEnArena = false;
				estaEnPiedra = true;
				estaEnEscaleras = true;
				estaEnObjetoSuelo = false;
				primeraVezEnPiedra = true;
				primeraVezEnArena = true;
				primeraVezEnObjetoSuelo = true;
				primeraVezEnEscalera = false;
			}else if(hitSuelo.collider.gameObject.tag == "Objeto Suelo" && primeraVezEnObjetoSuelo == true)
			{
				estaEnArena = true;
				estaEnPiedra = false;
				estaEnEscaleras = false;
				estaEnObjetoSuelo = true;
				primeraVezEnPiedra = true;
				primeraVezEnArena = true;
				primeraVezEnObjetoSuelo = false;
				primeraVezEnEscalera = true;
			}
			// The room check runs on every frame the floor ray hits, keyed on the floor object's
			// name.
			DimeEnQueHabitacionEstas(hitSuelo.collider.gameObject.name);
		}
		// The brace-less if owns the forward raycast and its block, so nothing happens when the
		// strike assist is off, the base is hidden, or the ray misses. An enemy within
		// distanciaMinimaZombie during a prepare state highlights the strike base.
		if(ayudaGolpe == true && baseGolpe.active == true)
			if(Physics.Raycast (puntoDiparoRayo.position, transform.forward, out hitEnemigo))
		{
			if(hitEnemigo.collider.gameObject.tag == "Enemigo")
			{
				distanciaPuntoColision = Vector3.Distance(transform.position, (new Vector3(hitEnemigo.point.x, hitEnemigo.point.y, hitEnemigo.point.z)));
				if(distanciaPuntoColision <= distanciaMinimaZombie && EstaEnEstadoEnGolpe() == true)
				{
					animBaseGolpe.SetBool("Salir Animacion", false);
					animBaseGolpe.Play("Animar Resaltar Boton");
				}else animBaseGolpe.SetBool("Salir Animacion", true);
			}else animBaseGolpe.SetBool("Salir Animacion", true);
		}
		
		// On death, each side's flag plays its death crossfade once and is cleared, the strike
		// layer is muted, and the restart coroutine is started only once.
		if(personajeMuerto == true)
		{
			if(golpeConManoDerechaZombie == true)
			{
				animator.CrossFade("Muerte Derecha Personaje", 0.5f, 0);
				golpeConManoDerechaZombie = false;
			}else if(golpeConManoIzquierdaZombie == true)
			{
				animator.CrossFade("Muerte Izquierda Personaje", 0.5f, 0);
				golpeConManoIzquierdaZombie = false;
			}
			animator.SetLayerWeight(1, 0.0f);
			if(!reiniciandoEscena)
			{
				reiniciandoEscena = true;
				StartCoroutine(ReiniciarEscenaCombateTuto());
			}
		}
		// Mathf.Round sends values from -0.5 to 0.5 to 0, since it rounds .5 to the even
		// neighbour, so small Direccion values count as standing.
		if(Mathf.Round(animator.GetFloat("Direccion")) == 0)
		{
			animator.SetBool("EstaParado", true);
		}else
		{
			animator.SetBool("EstaParado", false);	
		}
	}

	/// <summary>
	/// Room floors set their own room flag and camera flag but do not clear the others. Only the
	/// corridor floor clears them all, first leaving combat mode if it comes from the tutorial
	/// room; unknown names change nothing.
	/// </summary>
	public virtual void DimeEnQueHabitacionEstas(string nombreSueloHabitacion)
	{
		switch(nombreSueloHabitacion)
		{
		case "Suelo_Habitacion_Personaje":
			enHabitacionPersonaje = true;
			enPasillos = false;
			CamaraPersonaje.enAlgunaHabitacion = true;
			break;
		case "Suelo_Habitacion_Tutorial":
			enHabitacionTutorial = true;
			enPasillos = false;
			tuneles.estaEnHabitacionTutorial = true;
			tuneles.estaEnTueneles = false;
			CamaraPersonaje.enAlgunaHabitacion = true;
			// Entering the tutorial room shows the action button regardless of the collider flags
			// that normally hide it.
			botonAccion.gameObject.SetActive(true);
            
			break;
		case "Suelo_habitacion_Experiencia":
			enHabitacionExperiencia = true;
			enPasillos = false;
			CamaraPersonaje.enAlgunaHabitacion = true;
			break;
		case "Suelo_Tienda_Ampliables":
			enHabitacionTiendaAmpliables = true;
			enPasillos = false;
			CamaraPersonaje.enAlgunaHabitacion = true;
			break;
		case "Suelo_Tienda_Armas":
			enHabitacionTiendaArmas = true;
			enPasillos = false;
			CamaraPersonaje.enAlgunaHabitacion = true;
			break;
		case "Suelo_Habitacion_Tienda_Pociones":
			enHabitacionTiendaPociones = true;
			enPasillos = false;
			CamaraPersonaje.enAlgunaHabitacion = true;
			break;
		case "Suelo_Pasillos":
			if(enHabitacionTutorial == true)
			{
				animPersonaje.SetBool("MovimientoEnAccion",false);
				enAccion = false;
				botonRotarCamara.timer = 0;
				botonRotarCamara.activarCronometro = false;
				botonRotarCamara.rotandoCamara = false;
				botonMovimientosEspeciales.image.enabled = true;
				botonesEnAccion.gameObject.SetActive(false);
				botonAccion.gameObject.SetActive(false);
				estaEnGolpe = false;
				ResetearEnGolpe();
			}
			enPasillos = true;
			CamaraPersonaje.enAlgunaHabitacion = false;
			enHabitacionPersonaje = false;
			enHabitacionTiendaArmas = false ; 
			enHabitacionTiendaPociones = false ;
			enHabitacionTutorial = false; 
			enHabitacionTiendaAmpliables = false; 
			enHabitacionExperiencia = false;
			tuneles.estaEnHabitacionTutorial = false;
			tuneles.estaEnTueneles = true;
			break;
		}
		
		// Holding A raises the health slider's maximum by 100 on each frame that this method runs,
		// meaning each frame the floor ray hits.
		if(Input.GetKeyDown(KeyCode.A))barraDuracionVidaPersonaje.maxValue = barraDuracionVidaPersonaje.maxValue + 100;
	}

	/// <summary>
	/// Hides the controls, waits three seconds, fades three audio sources and plays the curtain,
	/// waits two more seconds, then reloads the current scene.
	/// </summary>
	public virtual IEnumerator ReiniciarEscenaCombateTuto()
	{
		palancaJoystick.enabled = false;
		baseJoystick.enabled  = false;
		botonAccion.gameObject.SetActive(false);
		rotarCamara.active = false;
		botonMovimientosEspeciales.image.enabled = false;
		barraVidaPersonaje.active = false;
		botonesEnAccion.gameObject.SetActive(false);
		yield return new WaitForSeconds(3);
		Libreria.AumentarDisminuirSonido(Coliseo.sonidoAmbiente,"Disminuir Sonido",0);
		Libreria.AumentarDisminuirSonido(Coliseo.sonidoEstadioZona1,"Disminuir Sonido",0);
		Libreria.AumentarDisminuirSonido(Coliseo.sonidoEstadioZona2,"Disminuir Sonido",0);
		(Coliseo.cortina.GetComponent(typeof(Animator))as Animator).Play("Fin Escena Cortina");
		yield return new WaitForSeconds(2);
		// personajeMuerto is static and survives the reload, so it is cleared first or the
		// reloaded character would start in the death branch.
		personajeMuerto = false;
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	/// <summary>
	/// Triggers the throw animation and waits 0.74 s so the projectile spawns in time with it. It
	/// then spawns the spear prefab at lanzaT and adds fuerzaDisparo m/s along its local -Y;
	/// VelocityChange ignores mass.
	/// </summary>
	public virtual IEnumerator DisparoLanza()
	{
		animator.SetTrigger("disparoLanza");
		yield return new WaitForSeconds(0.74f);
		Rigidbody clone = null;
		clone = (Rigidbody)Instantiate(lanzaP, lanzaT.position , lanzaT.rotation);
		clone.AddRelativeForce(new Vector3(0, -fuerzaDisparo, 0), ForceMode.VelocityChange);
	}

	/// <summary>
	/// Sets exactly one weapon-class flag from the item name, plus animator layer weights and the
	/// state-name suffix. Names with no case leave every flag as it was.
	/// </summary>
	public virtual void dimeSiEsArmaDeDosManosODeUna(string nombreArma)
	{
		switch(nombreArma)
		{
		case "Vacio Bolsa":
			sinArmas = true;
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			armasPesadas = false;
			// Quaternion.EulerAngles takes its angles in radians, not degrees.
			if(PlayerPrefs.GetInt("indicePersonaje") == 1)
			{
				manoIzquierda.transform.localRotation = Quaternion.EulerAngles(0.0f,0.5f,-30.0f);
				manoDerecha.transform.localRotation = Quaternion.EulerAngles(0.0f,-0.5f,30.0f);
			}
			animator.SetLayerWeight(1, 0.0f);
			animator.SetLayerWeight(2, 0.0f);
			break;
		case "Llave Tubular":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			
			// For one-hand weapons outside combat mode, layer 2 or layer 3 gets weight 0.6
			// depending on which hand holds the weapon. In combat mode the weights set by the
			// action toggle are kept.
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Porra":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Tacon":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Baston Ligero":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Cuchillo Corto Ligero":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Cuchillo Largo Ligero":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Hoz Ligera":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		// Both names share this case and get the one-hand setup.
		case "Martillo Ligero":
		case "Hacha Corta Ligera":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Alabarba Larga Ligera":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Alabarba Corta Ligera":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Piedra":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			if(!enAccion)
			{
				if(enManoIzquierda == true)
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.0f);
					animator.SetLayerWeight(3, 0.6f);
				}else
				{
					animator.SetLayerWeight(1, 0.0f);
					animator.SetLayerWeight(2, 0.6f);
					animator.SetLayerWeight(3, 0.0f);
				}
			}
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Alabarba Japonesa SemiPesada":
			// Two-hand and heavy weapons give layer 1 full weight and switch layer 2 off; they
			// differ only in the flag set and the suffix.
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Acero Doble SemiPesado":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Hacha Barbara SemiPesada":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Palo con Clavos SemiPesado":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Maza SemiPesada":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Hacha Larga SemiPesada":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Guadana SemiPesada":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Guillotina SemiPesada":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Maza Pesada":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = true;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Armas Pesadas";
			break;
		case "Martillo Pesado":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = true;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Armas Pesadas";
			break;
		case "Hacha Pesada":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = true;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Armas Pesadas";
			break;
		case "Espada Pesada":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = true;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			estadoArmaSeleccionada = " Armas Pesadas";
			break;
		// Bow and spear set no suffix, so estadoArmaSeleccionada keeps the last melee value for
		// the state-name lookups.
		case "Arco":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = true;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			break;
		case "Lanza":
			armaUnaMano = false;
			armaDosManos = false;
			lanza = true;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1.0f);
			animator.SetLayerWeight(2, 0.0f);
			break;
		}
	}
	
	/// <summary>
	/// After two seconds of scaled time contGolpe goes back to 0.
	/// </summary>
	public virtual IEnumerator PuedeDarleUnGolpe()
	{
		yield return new WaitForSeconds(2);
		contGolpe = 0;
	}
	
	/// <summary>
	/// Does nothing unless idlePerpetuen is already true when started; otherwise it clears it after
	/// one second.
	/// </summary>
	public virtual IEnumerator NoTeMuevas()
	{
		
		if(animator.GetBool("idlePerpetuen") == true)
		{
			yield return new WaitForSeconds(1);
			animator.SetBool("idlePerpetuen", false);
		}
	}

	/// <summary>
	/// Static, so it uses animPersonaje and needs Start to have run. Returns true inside the same
	/// eight sectors Update uses; gaps such as direction 0.44 with speed 0.2 fall outside all of
	/// them and return false.
	/// </summary>
	public static bool EstaPosPrepararGolpe()
	{
		bool estaEnPreGolpe;
		estaEnPreGolpe = false;
		if(animPersonaje.GetFloat("valorDireccionBrazos") > 0.9f && (animPersonaje.GetFloat("valorVelocidadBrazos") >= -0.45f && animPersonaje.GetFloat("valorVelocidadBrazos") <= 0.45f)){
			estaEnPreGolpe = true;
		}else if( (animPersonaje.GetFloat("valorDireccionBrazos") < 0.9f && animPersonaje.GetFloat("valorDireccionBrazos") > 0.42f) && (animPersonaje.GetFloat("valorVelocidadBrazos") < 0.9f &&animPersonaje.GetFloat("valorVelocidadBrazos") > 0.42f))
		{
			estaEnPreGolpe = true;
		}else if (animPersonaje.GetFloat("valorVelocidadBrazos") > 0.9f && (animPersonaje.GetFloat("valorDireccionBrazos") >= -0.45f && animPersonaje.GetFloat("valorDireccionBrazos") <= 0.45f)){
			estaEnPreGolpe = true;
		}else if( (animPersonaje.GetFloat("valorDireccionBrazos") > -0.9f && animPersonaje.GetFloat("valorDireccionBrazos") < -0.42f) && (animPersonaje.GetFloat("valorVelocidadBrazos") < 0.9f && animPersonaje.GetFloat("valorVelocidadBrazos") > 0.42f))
		{
			estaEnPreGolpe = true;
		}else if(animPersonaje.GetFloat("valorDireccionBrazos") < -0.9f && (animPersonaje.GetFloat("valorVelocidadBrazos") >= -0.45f && animPersonaje.GetFloat("valorVelocidadBrazos") <= 0.45f)){
			estaEnPreGolpe = true;
		}else if( (animPersonaje.GetFloat("valorDireccionBrazos") > -0.9f && animPersonaje.GetFloat("valorDireccionBrazos") < -0.42f) && (animPersonaje.GetFloat("valorVelocidadBrazos") > -0.9f && animPersonaje.GetFloat("valorVelocidadBrazos") < -0.42f))
		{
			estaEnPreGolpe = true;
		}else if(animPersonaje.GetFloat("valorVelocidadBrazos") < -0.9f && (animPersonaje.GetFloat("valorDireccionBrazos") >= -0.45f && animPersonaje.GetFloat("valorDireccionBrazos") <= 0.45f)){
			estaEnPreGolpe = true;
		}else if((animPersonaje.GetFloat("valorDireccionBrazos") < 0.9f && animPersonaje.GetFloat("valorDireccionBrazos") > 0.42f) && (animPersonaje.GetFloat("valorVelocidadBrazos") > -0.9f && animPersonaje.GetFloat("valorVelocidadBrazos") < -0.42f))
		{
			estaEnPreGolpe = true;
		}else
		{
			estaEnPreGolpe = false;
		}
		return estaEnPreGolpe;
	}
	
	/// <summary>
	/// Zeroes the VelocidadBrazos and DireccionBrazos pair, not the valor pair, and clears all
	/// eight directional strike bools. It is static so other components can reset strikes without a
	/// reference.
	/// </summary>
	public static void ResetearEnGolpe()
	{
		animPersonaje.SetFloat("VelocidadBrazos", 0.0f);
		animPersonaje.SetFloat("DireccionBrazos", 0.0f);
		animPersonaje.SetBool("enGolpeDerecho",false);
		animPersonaje.SetBool("enGolpeSuperior",false);
		animPersonaje.SetBool("enGolpeSuperiorDerecho",false);
		animPersonaje.SetBool("enGolpeSuperiorIzquierdo",false);
		animPersonaje.SetBool("enGolpeInferiorIzquierdo",false);
		animPersonaje.SetBool("enGolpeInferiorDerecho",false);
		animPersonaje.SetBool("enGolpeIzquierdo",false);
		animPersonaje.SetBool("enGolpeInferior",false);
	}
	
	/// <summary>
	/// True while layer 1 plays any of the eight prepare states for the current suffix, for example
	/// "Locomotion2.Preparar Golpe Derecho Una Mano".
	/// </summary>
	public virtual bool EstaEnEstadoEnGolpe()
	{
		bool estaEnEstEnGolpe;
		estaEnEstEnGolpe = false;
		if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Derecho"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Superior Derecho"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Superior"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Superior Izquierdo"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Izquierdo"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Inferior Izquierdo"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Inferior"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Preparar Golpe Inferior Derecho"+estadoArmaSeleccionada))
		{
			estaEnEstEnGolpe = true;
		}else
		{
			estaEnEstEnGolpe = false;
		}
		return estaEnEstEnGolpe;
	}
	
	/// <summary>
	/// These set and clear the static encajarGolpeDelPersonaje, which other components can read
	/// without a reference.
	/// </summary>
	public virtual void ActivarEncajarGolpe()
	{
		encajarGolpeDelPersonaje = true;
	}

	public virtual void DesactivarEncajarGolpe()
	{
		encajarGolpeDelPersonaje = false;
	}

	/// <summary>
	/// Picks a random voice clip for the current suffix; Random.Range with int arguments excludes
	/// the upper bound, so indices run from 0 to Length - 1. Other suffixes play nothing.
	/// </summary>
	public virtual void SonidoRelizandoGolpe()
	{
		switch(estadoArmaSeleccionada)
		{
		case " Una Mano":
			sonidoVozPersonaje.audio.clip = arraySonidoRealizandoGolpeUnaMano[Random.Range(0,arraySonidoRealizandoGolpeUnaMano.Length)];
			sonidoVozPersonaje.audio.Play();
			break;
		case " Dos Manos":
			sonidoVozPersonaje.audio.clip = arraySonidoRealizandoGolpeDosManos[Random.Range(0,arraySonidoRealizandoGolpeDosManos.Length)];
			sonidoVozPersonaje.audio.Play();
			break;
		case " Armas Pesadas":
			sonidoVozPersonaje.audio.clip = arraySonidoRealizandoGolpeArmasPesadas[Random.Range(0,arraySonidoRealizandoGolpeArmasPesadas.Length)];
			sonidoVozPersonaje.audio.Play();
			break;
		}
	}
    
    
    
	/// <summary>
	/// Static check on the base layer: true only in the left or right hurt state. Locomotion and
	/// strike-bar updates are skipped while it is true.
	/// </summary>
	public static bool EstaRecibiendoGolpe()
	{
		bool estaRecGolpe;
		estaRecGolpe = false;
		if(animPersonaje.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Recibir Golpe Izquierdo"))
		{
			estaRecGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Recibir Golpe Derecho"))
		{
			estaRecGolpe = true;
		}
		return estaRecGolpe;
	}
	
	/// <summary>
	/// True while layer 1 plays any of the eight strike states for the current suffix; used for
	/// enCualquierGolpe and the hand-swap test.
	/// </summary>
	public static bool EstaRealizandoGolpe()
	{
		bool estaRealGolpe;
		estaRealGolpe = false;
		if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else if(animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"+estadoArmaSeleccionada))
		{
			estaRealGolpe = true;
		}else
		{
			estaRealGolpe = false;
		}
		return estaRealGolpe;
	}
	public virtual void Muevete()
	{
	}
	
	/// <summary>
	/// Having this callback means the Animator no longer applies root motion itself, so this method
	/// moves the Rigidbody. The vertical velocity stays with physics, keeping gravity.
	/// </summary>
	public virtual void OnAnimatorMove()
	{
		if(!enAccion)
		{
			// Root-motion displacement over the frame becomes a velocity. The added term is
			// multiplied by deltaTime, so Direccion 1 at dt 0.02 adds only 0.02 m/s.
			Vector3 velocity = animator.deltaPosition / Time.deltaTime;
			velocity += new Vector3(animator.GetFloat("Direccion") * Time.deltaTime,0, animator.GetFloat("Velocidad") * Time.deltaTime);
			cuerpoRigido.rotation *= animator.deltaRotation;
			cuerpoRigido.velocity = new Vector3((velocity.x),cuerpoRigido.velocity.y, (velocity.z));
			
			if(joystickHorizontal > 0.05f || joystickHorizontal < -0.05f || joystickVertical> 0.05f || joystickVertical < -0.05f)
			{
				estaParado = false;
			}else
			{
				estaParado = true;
			}
		}else
		{
			// In combat mode the character strafes toward vectorDireccion * velocidadAndar, for
			// example 2.2 m/s at full stick. The legs' yaw eases toward the camera's yaw;
			// SmoothDampAngle takes the short way around, so 350° to 10° turns 20°.
			if(joystickHorizontal > 0.05f || joystickHorizontal < -0.05f || joystickVertical> 0.05f || joystickVertical < -0.05f)
			{
				print("en Aceleracion");
				smoothDesplazamientoX = Mathf.SmoothDamp(smoothDesplazamientoX, vectorDireccion.x * velocidadAndar,ref velocitySmooothDesplazamientoX, agilidadDesplazamientoAccion);
				smoothDesplazamientoZ = Mathf.SmoothDamp(smoothDesplazamientoZ, vectorDireccion.z * velocidadAndar,ref velocitySmooothDesplazamientoZ, agilidadDesplazamientoAccion);
				float y = Mathf.SmoothDampAngle(transform.eulerAngles.y,Camera.main.transform.eulerAngles.y,ref piernasVelocity, 0.3f);
				Vector3 piernasAngulos = transform.eulerAngles;
				piernasAngulos.y = y;
				transform.eulerAngles = piernasAngulos;
			}else
			{
				print("en Frenada");
				smoothDesplazamientoX = Mathf.SmoothDamp(smoothDesplazamientoX, 0.0f,ref velocitySmooothDesplazamientoX, agilidadFrenadaAccion);
				smoothDesplazamientoZ = Mathf.SmoothDamp(smoothDesplazamientoZ, 0.0f,ref velocitySmooothDesplazamientoZ, agilidadFrenadaAccion);
				float y = Mathf.SmoothDampAngle(transform.eulerAngles.y,Camera.main.transform.eulerAngles.y,ref piernasVelocity, rotacionPiernasAccion);
				Vector3 piernasAngulos = transform.eulerAngles;
				piernasAngulos.y = y;
				transform.eulerAngles = piernasAngulos;
			}
			// During a hit reaction the velocity is left as it is instead of the smoothed strafe.
			if(!EstaRecibiendoGolpe())
			{
				cuerpoRigido.velocity = new Vector3((smoothDesplazamientoX),cuerpoRigido.velocity.y,(smoothDesplazamientoZ));
			}
		}
		// The statistics count the metres walked: the body's speed over the ground in each frame,
		// added up and passed on in whole metres.
		metrosRecorridos += new Vector3(cuerpoRigido.velocity.x, 0, cuerpoRigido.velocity.z).magnitude * Time.deltaTime;
		// With 0.7 m carried over and 0.5 m this frame, the total 1.2 passes 1 metre on and keeps
		// 0.2.
		ControlTablaEstadisticas.distanciaRecorrida += (int)metrosRecorridos;
		metrosRecorridos -= (int)metrosRecorridos;
	}
    
    
	public virtual void Main()
	{
		new RequireComponent(typeof(Animator));
	}
}
