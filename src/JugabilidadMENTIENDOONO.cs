/*
 * Drives the player character every frame. It reads the on-screen movement stick
 * (Simple_Joystick1) and feeds Animator parameters, and OnAnimatorMove turns the animator's root
 * motion into Rigidbody velocity. Each frame dimeSiEsArmaDeDosManosODeUna classifies the equipped
 * weapon by its sprite name, or by a tutorial override. That sets shared static flags and the
 * suffix estadoArmaSeleccionada, which every layer-1 state-name lookup appends. The action button
 * toggles an action mode in which a second stick aims strikes in eight directions, arms enGolpe*
 * bools and fires Golpe* triggers once the strike base is released. Awake and then Start must fill
 * the scene references before Update runs, and many statics are shared with other UI and tutorial
 * scripts.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class JugabilidadMENTIENDOONO : MonoBehaviour
{
	/// <summary>
	/// Static handles to scene UI, filled by name lookups in Start, so any script can reach them
	/// through the class; they hold the last instance's values if several exist.
	/// </summary>
	[NonSerialized]
	public static GameObject joystick;

	[NonSerialized]
	public static GameObject JoystickBase;

	[NonSerialized]
	public static GameObject botonesBarraVida;

	[NonSerialized]
	public static GameObject botonesEnAccion;

	[NonSerialized]
	public static GameObject botonesAcionesEspeciales;

	[NonSerialized]
	public static UnityEngine.UI.Button botonAccion;

	[NonSerialized]
	public static GameObject botonPausa;

	[NonSerialized]
	public static GameObject botonPociones;

	[NonSerialized]
	public static GameObject numeroPociones;

	[NonSerialized]
	public static UnityEngine.UI.Button rotarCamara;

	[NonSerialized]
	public static GameObject barraVidaPersonaje;

	/// <summary>
	/// Update copies the character's world yaw onto this bone every frame and keeps its own pitch
	/// and roll.
	/// </summary>
	public Transform cinturaPersonaje;

	/// <summary>
	/// Update gives this bone the character's full world Euler angles every frame.
	/// </summary>
	public Transform cabezaPersonaje;

	public Quaternion rotacionPredefinida;

	public GameObject cinturaPolicia;

	public UnityEngine.UI.Image botonEnDisparo;

	/// <summary>
	/// Gate for the bow strings. Every branch in Update except bow and spear sets it true. The next
	/// frame with a bow then shows the slack string, hides the taut one and clears the gate, so
	/// this happens once per switch to the bow.
	/// </summary>
	public bool primeraVez;

	/// <summary>
	/// Starts true. The first time a strike is armed during the strikes tutorial, it is cleared and
	/// primeraVezEstaEnGolpe is raised. After that the pair stays put until Start runs again.
	/// </summary>
	public bool primeraVezPreparaGolpe;

	/// <summary>
	/// Static one-shot signal raised by Update the first time a strike is armed in the strikes
	/// tutorial; Start resets it to false.
	/// </summary>
	[NonSerialized]
	public static bool primeraVezEstaEnGolpe;

	public bool primeraVezCambiarPaso;

	public GameObject sonidoAmbiente;

	/// <summary>
	/// Shared by both raycasts in Update, the downward ground probe and then the forward enemy
	/// probe, so after Update it holds whichever hit came last.
	/// </summary>
	public RaycastHit hitSuelo;

	public RaycastHit hitEnemigo;

	public Transform puntoDiparoRayo;

	public Transform direccionRayo;

	/// <summary>
	/// Distance from puntoDiparoRayo to the ground hit point; when it is at or above
	/// maximaDistanciaSuelo, restringuirMovimiento is set true.
	/// </summary>
	public float distanciaSuelo;

	public float maximaDistanciaSuelo;

	public bool restringuirMovimiento;

	/// <summary>
	/// Distance from the character's position to the forward ray's enemy hit. The strike button is
	/// highlighted only when this is no more than distanciaMinimaZombie and layer 1 is in an arming
	/// state.
	/// </summary>
	public float distanciaPuntoColision;

	public float distanciaMinimaZombie;

	/// <summary>
	/// Character index read from PlayerPrefs key "indicePersonaje" in Start;
	/// DameNombreArmaPrincipal maps 0, 1 and 2 to a starting weapon.
	/// </summary>
	public int personajeSeleccinado;

	public int IdDedoGolpes;

	/// <summary>
	/// Suffix appended to layer-1 state names: " Una Mano", " Dos Manos" or " Armas Pesadas". Bow,
	/// spear and empty hands do not assign it, so it keeps the previous weapon's value.
	/// </summary>
	[NonSerialized]
	public static string estadoArmaSeleccionada;

	public Sprite botonDisparoSinPulsar;

	protected Animator animator;

	/// <summary>
	/// Static copy of this object's Animator, so the static helpers EstaPosPrepararGolpe and
	/// ResetearEnGolpe can drive it; Start assigns it.
	/// </summary>
	[NonSerialized]
	public static Animator animPersonaje;

	private float speed;

	/// <summary>
	/// Signed angle between the character's facing and the camera-relative stick direction, divided
	/// by 180, so it ranges from -1 to 1.
	/// </summary>
	private float direction;

	/// <summary>
	/// Damp time for Velocidad and Direccion while the stick is deflected; frenada below is the
	/// damp time used when it is not.
	/// </summary>
	public float agilidad = 0.3f;

	public float frenada = 0.3f;

	private Quaternion rotacionPersonaje;

	public float velocidadAndar;

	public float velocidadCorrer;

	public CharacterController controller;

	/// <summary>
	/// Scales the turn applied each frame: DameAngulo(direction) in degrees times Time.deltaTime
	/// times this value.
	/// </summary>
	public float velocidadMaximaRotacion = 360;

	/// <summary>
	/// Lerp factor for Turn is Time.deltaTime times this; at 360 and a 0.016 s frame the factor is
	/// 5.76, and Lerp clamps it to 1, so Turn reaches its target in one frame.
	/// </summary>
	public float velocidadRotacionAnimator = 360;

	/// <summary>
	/// Damp time for the "Direction" parameter, which Update sets to 0 or 0.5.
	/// </summary>
	public float agilidadMovimiento;

	public float limiteDesplazamiento;

	public float fuerzagravedad = 10f;

	public bool autoRotacion = true;

	private CapsuleCollider col;

	/// <summary>
	/// Stick axes cached each frame. The second pair is refreshed only in action mode while
	/// baseJoystick2 is active, and otherwise keeps its last values.
	/// </summary>
	private float joystickVertical;

	private float joystickHorizontal;

	private float joystickVertical2;

	private float joystickHorizontal2;

	[NonSerialized]
	public static GameObject personaje;

	private Locomotion locomotion;

	public JoystickToEvents joystickToEvents;

	/// <summary>
	/// Images of both sticks. The second pair is only assigned in the scenes listed in Start and
	/// stays null elsewhere.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.UI.Image palancaJoystick;

	[NonSerialized]
	public static UnityEngine.UI.Image baseJoystick;

	[NonSerialized]
	public static UnityEngine.UI.Image palancaJoystick2;

	[NonSerialized]
	public static UnityEngine.UI.Image baseJoystick2;

	public GameObject polvo;

	/// <summary>
	/// Static master gate. When false, Update freezes the Rigidbody, zeroes the locomotion
	/// parameters, raises idlePerpetuen and hides the mesh.
	/// </summary>
	[NonSerialized]
	public static bool moverPersonaje;

	public GameObject ocultarPersonaje;

	public GameObject ocultarArma;

	[NonSerialized]
	public static GameObject camaraPersonaje;

	/// <summary>
	/// Static flags shared with other scripts. When enAlgunCollider is true, presses of the action
	/// button are neither handled nor cleared by Update.
	/// </summary>
	[NonSerialized]
	public static bool desactivarBotones;

	[NonSerialized]
	public static bool enAlgunCollider;

	/// <summary>
	/// Enables the forward raycast that highlights the strike button near an enemy; Start sets it
	/// true.
	/// </summary>
	[NonSerialized]
	public static bool ayudaGolpe;

	[NonSerialized]
	public static Transform posCamaraMuerteZombie;

	/// <summary>
	/// Static action-mode flag, kept in step with the animator bool MovimientoEnAccion whenever
	/// Update enters or leaves the mode.
	/// </summary>
	[NonSerialized]
	public static bool enAccion;

	public GameObject botonGolpeEnAccion;

	public bool haPulsadoEnBotonAccion;

	public float agilidadBrazos = 0.3f;

	/// <summary>
	/// Static damp time for valorVelocidadBrazos and valorDireccionBrazos while layer 1 is in the
	/// arming state; this class never assigns it, so it is 0 unless set elsewhere.
	/// </summary>
	[NonSerialized]
	public static float valorAgilidadBrazos;

	public GameObject armaSeleccionada;

	public GameObject[] armas;

	public Transform manoDerecha;

	public Transform manoIzquierda;

	public GUITexture texturaRotarCamara;

	public GUITexture botonEnGolpe;

	[NonSerialized]
	public static UnityEngine.UI.Image baseGolpe;

	[NonSerialized]
	public static Animator animBaseGolpe;

	public GUIText prueba3;

	public GUIText prueba2;

	public GUIText prueba;

	[NonSerialized]
	public static UnityEngine.UI.Button botonMovimientosEspeciales;

	/// <summary>
	/// Decides whether entering action mode shows the second stick and the strike base (true) or
	/// hides them (false); Start resets it to false.
	/// </summary>
	[NonSerialized]
	public static bool ponerJoystickGolpesATrue;

	/// <summary>
	/// Weapon category flags. Every known name in dimeSiEsArmaDeDosManosODeUna leaves exactly one
	/// of them true, and an unrecognised name changes none.
	/// </summary>
	[NonSerialized]
	public static bool armaDosManos;

	public bool armaUnaMano;

	[NonSerialized]
	public static bool armasPesadas;

	[NonSerialized]
	public static bool arco;

	[NonSerialized]
	public static bool lanza;

	public bool sinArmas;

	/// <summary>
	/// True while a one-handed weapon is parented to the left hand, false while it is on the right.
	/// </summary>
	[NonSerialized]
	public static bool enManoIzquierda;

	[NonSerialized]
	public static bool seEstaMoviendoFuera;

	[NonSerialized]
	public static bool haPulsadoBaseJoystick;

	[NonSerialized]
	public static bool haPulsadoEnBaseGolpe;

	/// <summary>
	/// Static flag. While true, Update turns the arm position into an enGolpe* bool; while false,
	/// only the stick-base sprite follows the arms. Leaving action mode clears it.
	/// </summary>
	[NonSerialized]
	public static bool estaEnGolpe;

	/// <summary>
	/// One-shot latch. While false, Update clears all eight enGolpe* bools and sets it true; the
	/// neutral-sprite branch sets it false again, so the bools are cleared once each time the arms
	/// return to centre.
	/// </summary>
	[NonSerialized]
	public static bool resetearGolpe;

	/// <summary>
	/// Static flag cleared whenever a strike trigger is fired from the released strike base.
	/// </summary>
	[NonSerialized]
	public static bool preparandoGolpe;

	public bool seEstaMoviendoFueraBaseGolpe;

	public bool asignarArmas;

	/// <summary>
	/// Surface under the character, taken from the ground ray's collider tag; after either tag has
	/// been seen, exactly one of the two is true.
	/// </summary>
	[NonSerialized]
	public static bool estaEnArena;

	[NonSerialized]
	public static bool estaEnPiedra;

	/// <summary>
	/// Edge latches, so a surface change is processed once per change and not every frame the ray
	/// hits the same surface.
	/// </summary>
	public bool primeraVezEnArena;

	public bool primeraVezEnPiedra;

	public string nombreArmaSeleccionadan;

	public GameObject flechaArco;

	[NonSerialized]
	public static GameObject cuerdaTensada;

	[NonSerialized]
	public static GameObject cuerdaFloja;

	public Vector3 flechaPosicion = new Vector3(0.04831032f, -0.0489325f, -0.1027612f);

	/// <summary>
	/// Spawn rotation for the arrow; Start writes its x, y and z components directly.
	/// </summary>
	public Quaternion flechaRotacion;

	public Transform flechaT;

	/// <summary>
	/// Spear prefab that DisparoLanza clones at lanzaT; fuerzaDisparo is the velocity change given
	/// to the clone.
	/// </summary>
	public Rigidbody flechaP;

	public Vector3 lanzaPosicion = new Vector3(0.04158072f, -0.04973183f, -0.07694176f);

	public Quaternion lanzaRotacion;

	public Transform lanzaT;

	public Rigidbody lanzaP;

	public float fuerzaDisparo;

	public GameObject sonidoPasos;

	public GameObject sonidoVozPersonaje;

	public float valorConstanteX;

	public float valorConstanteY;

	/// <summary>
	/// Static strike counter, reset to 0 whenever layer 1 is in no strike state, and 2 s after
	/// PuedeDarleUnGolpe starts.
	/// </summary>
	[NonSerialized]
	public static int contGolpe;

	/// <summary>
	/// The SonarPaso methods index these with Random.RandomRange(0, 3), which returns 0, 1 or 2 for
	/// ints, so each array needs at least three clips.
	/// </summary>
	public AudioClip[] arrayPasosPiedra;

	public AudioClip[] arrayPasosArena;

	public AudioClip sonidoPasosPersonajeAndando;

	public AudioClip sonidoPasosPersonajeCorriendo;

	public AudioClip sonidoPasosPersonajeAndandoArena;

	public AudioClip sonidoPasosPersonajeCorriendoArena;

	public AudioClip sonidoPasosPersonajeAndandoPiedra;

	public AudioClip sonidoPasosPersonajeCorriendoPiedra;

	public AudioClip sonidoRecibirGolpeDerecho;

	public AudioClip sonidoRecibirGolpeIzquierdo;

	public AudioClip sonidoAmbienteTutorialMovimientos1;

	public AudioClip sonidoAmbienteTutorialMovimientos2;

	public AudioClip sonidoAmbienteTutorialGolpes1;

	public AudioClip sonidoAmbienteTutorialGolpes2;

	public AudioClip sonidoAmbienteTutorialFinal;

	public AudioClip sonidoAmbienteEscenarioCombateTuto;

	public bool escucharAndarPersonaje;

	public bool escucharCorrerPersonaje;

	/// <summary>
	/// Play-once latches for the hit voice, so each hit state plays its clip on entry and not every
	/// frame it lasts.
	/// </summary>
	public bool escucharRecibirGolpeDerecho;

	public bool escucharRecibirGolpeIzquierdo;

	/// <summary>
	/// Rigidbody found in Awake; OnAnimatorMove writes its velocity and rotation.
	/// </summary>
	public Rigidbody cuerpoRigido;

	public bool primeraVezCuerpoRigido;

	/// <summary>
	/// Sprites for the second stick's base: one neutral and eight direction highlights that Update
	/// picks from the arm parameters.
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

	public GUIText guitext1;

	public GUIText guitext2;

	public GUIText guitext3;

	public GUIText guitext4;

	public GUIText guitext5;

	public GUIText guitext6;

	public GUIText guitext7;

	public bool renrerix;

	/// <summary>
	/// Runs before Start. GameObject.Find returns null when no object has the name, so a scene
	/// without "Base Golpe" makes the GetComponent call throw here.
	/// </summary>
	public virtual void Awake()
	{
		cuerpoRigido = gameObject.GetComponent(typeof(Rigidbody)) as Rigidbody;
		sonidoPasos = GameObject.Find("Sonido Pasos");
		sonidoVozPersonaje = GameObject.Find("Sonido Voz Personaje");
		animBaseGolpe = GameObject.Find("Base Golpe").GetComponent(typeof(Animator)) as Animator;
	}

	/// <summary>
	/// Maps character index 0, 1 and 2 to the name of that character's starting weapon. The name is
	/// both a GameObject name and a key of dimeSiEsArmaDeDosManosODeUna. Any other index returns
	/// null.
	/// </summary>
	public virtual string DameNombreArmaPrincipal(int personajeSeleccionado)
	{
		int indice = personajeSeleccionado;
		if (indice == 0)
		{
			return "Llave Tubular";
		}
		if (indice == 1)
		{
			return "Porra";
		}
		if (indice != 2)
		{
			return null;
		}
		return "Tacon";
	}

	/// <summary>
	/// Chooses the ambient clip for six known scene names and starts it. Any other scene name
	/// leaves the current clip and playback untouched.
	/// </summary>
	public virtual void CambiarSonidoAmbienteSegunEscena(string escena)
	{
		string text = escena;
		switch (text)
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
			break;
		}
	}

	/// <summary>
	/// Coroutine that must be run through StartCoroutine; 0.3 s after it starts it clears the
	/// animator bool whose name is passed in.
	/// </summary>
	public virtual IEnumerator EsperaPonerGolpeFalse(string nombre)
	{
		yield return new WaitForSeconds(0.3f);
		animator.SetBool(RuntimeServices.op_Addition(string.Empty, nombre), false);
	}

	/// <summary>
	/// Must run before the first Update, since Update dereferences most of the references found
	/// here. The animator is fetched before Locomotion is built from it.
	/// </summary>
	public virtual void Start()
	{
		rotacionPersonaje = transform.rotation;
		ayudaGolpe = true;
		primeraVezEnArena = true;
		primeraVezEnPiedra = true;
		primeraVezCambiarPaso = true;
		IdDedoGolpes = 5;
		primeraVez = true;
		animator = GetComponent(typeof(Animator)) as Animator;
		// The static copy lets the static helpers reach this Animator.
		animPersonaje = GetComponent(typeof(Animator)) as Animator;
		locomotion = new Locomotion(animator);
		col = GetComponent(typeof(CapsuleCollider)) as CapsuleCollider;
		contGolpe = 0;
		escucharRecibirGolpeDerecho = true;
		escucharRecibirGolpeIzquierdo = true;
		// Read once here; Update and dimeSiEsArmaDeDosManosODeUna still read the same PlayerPrefs
		// key directly each time.
		personajeSeleccinado = PlayerPrefs.GetInt("indicePersonaje");
		sonidoAmbiente = GameObject.Find("Sonido Ambiente");
		manoDerecha = GameObject.FindWithTag("Mano Derecha Personaje").transform;
		manoIzquierda = GameObject.FindWithTag("Mano Izquierda Personaje").transform;
		joystick = GameObject.Find("JoystickMovimiento");
		palancaJoystick = GameObject.Find("Palanca Joystick").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		baseJoystick = GameObject.Find("Joystick Base").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		// The second joystick exists in the strike tutorials, the tunnels, the coliseums and the
		// tutorial combat scene, the places where action mode can be entered; code that reads
		// baseJoystick2.active while in action mode depends on it being present.
		if (Application.loadedLevelName == "Tutorial Golpes 1" || Application.loadedLevelName == "Tutorial Golpes 2" || Application.loadedLevelName == "Tutorial Final" || Application.loadedLevelName == "Tuneles" || Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo"))
		{
			palancaJoystick2 = GameObject.Find("Palanca Joystick 2").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
			baseJoystick2 = GameObject.Find("Joystick Base 2").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		}
		else if (Application.loadedLevelName == "Escenario de Combate Tutorial")
		{
			palancaJoystick2 = GameObject.Find("Palanca Joystick 2").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
			baseJoystick2 = GameObject.Find("Joystick Base 2").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		}
		// Each Find below needs its object in the scene; Find returns null otherwise, and the
		// chained GetComponent calls then throw.
		botonesBarraVida = GameObject.Find("Botones Barra Vida");
		botonPausa = GameObject.Find("Boton Pausa");
		botonPociones = GameObject.Find("Boton Pociones");
		numeroPociones = GameObject.Find("Numero de Pociones");
		botonAccion = GameObject.Find("Boton Accion").GetComponent(typeof(UnityEngine.UI.Button)) as UnityEngine.UI.Button;
		rotarCamara = GameObject.Find("Rotar Camara").GetComponent(typeof(UnityEngine.UI.Button)) as UnityEngine.UI.Button;
		barraVidaPersonaje = GameObject.Find("Botones Barra Vida");
		botonesEnAccion = GameObject.Find("Botones En Accion");
		botonesAcionesEspeciales = GameObject.Find("Boton Movimientos Especiales");
		botonGolpeEnAccion = GameObject.Find("Boton En Golpe");
		botonMovimientosEspeciales = GameObject.Find("Boton Movimientos Especiales").GetComponent(typeof(UnityEngine.UI.Button)) as UnityEngine.UI.Button;
		ocultarPersonaje = GameObject.FindWithTag("MeshPlayer");
		ocultarArma = GameObject.FindWithTag("ArmaPersonaje");
		texturaRotarCamara = GameObject.Find("Rotar Camara").GetComponent(typeof(GUITexture)) as GUITexture;
		baseGolpe = GameObject.Find("Base Golpe").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		botonEnDisparo = GameObject.Find("Boton En Disparo").GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		camaraPersonaje = GameObject.FindWithTag("MainCamera");
		posCamaraMuerteZombie = GameObject.Find("Pos Camara Muerte Zombie").GetComponent(typeof(Transform)) as Transform;
		flechaArco = GameObject.Find("Flecha");
		cuerdaFloja = GameObject.Find("Cuerda Floja");
		cuerdaTensada = GameObject.Find("Cuerda Tensada");
		// Comes after sonidoAmbiente is found above, because the chosen clip is assigned to that
		// object's AudioSource.
		CambiarSonidoAmbienteSegunEscena(Application.loadedLevelName);
		moverPersonaje = true;
		flechaRotacion.x = 45.1352f;
		flechaRotacion.y = 287.6999f;
		flechaRotacion.z = 121.5482f;
		lanzaRotacion.x = 43.01106f;
		lanzaRotacion.y = 33.39742f;
		lanzaRotacion.z = 300.0916f;
		// Detaches the main camera from any parent so it no longer moves as a child of the
		// character's hierarchy.
		camaraPersonaje.transform.parent = null;
		personaje = GameObject.FindWithTag("Player");
		// Starts outside action mode with the action buttons hidden and every strike latch in its
		// idle state.
		enAccion = false;
		haPulsadoEnBotonAccion = false;
		botonesEnAccion.gameObject.SetActive(false);
		seEstaMoviendoFuera = false;
		estaEnGolpe = false;
		preparandoGolpe = false;
		primeraVezPreparaGolpe = true;
		primeraVezEstaEnGolpe = false;
		ponerJoystickGolpesATrue = false;
		asignarArmas = true;
	}

	/// <summary>
	/// Removes the component of v along normal, leaving its projection on the plane; v=(1,1,0) with
	/// normal up gives (1,0,0). A non-unit normal works too, since Vector3.Project divides by its
	/// squared length.
	/// </summary>
	public virtual Vector3 ProyeccionEnElPano(Vector3 v, Vector3 normal)
	{
		return v - Vector3.Project(v, normal);
	}

	/// <summary>
	/// Builds a rotation of angulo degrees about ejes and multiplies it on the left of the current
	/// rotation through MoveRotation, so the axis is in world space. Only the orientation changes;
	/// the body's position is not moved here.
	/// </summary>
	public virtual void RigidbodyRotarAlrededor(Vector3 punto, Vector3 ejes, float angulo)
	{
		Quaternion quaternion = Quaternion.AngleAxis(angulo, ejes);
		Vector3 position = rigidbody.position - punto;
		rigidbody.MoveRotation(quaternion * rigidbody.rotation);
	}

	/// <summary>
	/// Converts a world direction into the character's local space and returns atan2(x, z) in
	/// degrees: 0 straight ahead, +90 to the right, -90 to the left, ±180 behind. A zero vector
	/// gives atan2(0, 0) = 0, so no turn.
	/// </summary>
	public virtual float DameAngulo(Vector3 direccionGlobal)
	{
		Vector3 vector = transform.InverseTransformDirection(direccionGlobal);
		return Mathf.Atan2(vector.x, vector.z) * 57.29578f;
	}

	/// <summary>
	/// Moves desde toward hacia by at most angle degrees. Vectors 90° apart with angle 30 give t =
	/// 1/3. Equal vectors make the ratio positive infinity, and Min clamps it to 1.
	/// </summary>
	public virtual Vector3 SlerpConstante(Vector3 desde, Vector3 hacia, float angle)
	{
		float t = Mathf.Min(1, angle / Vector3.Angle(desde, hacia));
		return Vector3.Slerp(desde, hacia, t);
	}

	/// <summary>
	/// Tests only animator layer 0. It returns false while the current state is one of the four
	/// "Giro 180 Izquierda" states (Andar, Andar Sin Armas, Correr, Correr Sin Armas) and true in
	/// every other state.
	/// </summary>
	public virtual bool PuedeMoverse()
	{
		bool result = default(bool);
		return ((animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar")) ? ((animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar")) ? ((animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar Sin Armas")) ? ((animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Andar Sin Armas")) ? ((animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr")) ? ((animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr")) ? ((animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr Sin Armas")) ? ((!(animator.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Giro 180 Izquierda Correr Sin Armas"))) ? result : true) : false) : false) : false) : false) : false) : false) : false);
	}

	/// <summary>
	/// Works on the y component of the rotation quaternion, which is sin(yaw/2) for a pure yaw: 0
	/// at 0°, about 0.707 at 90°, 1 at 180°. A stick pushed hard (beyond ±0.9) against the current
	/// facing band returns true and logs the direction.
	/// </summary>
	public virtual bool RealizaCambioDireccion(float horizontal, float vertical)
	{
		if (!(transform.rotation.y <= -0.1f) && !(transform.rotation.y >= 0.1f) && !(vertical >= -0.9f))
		{
			print("cambia hacia atras");
			return true;
		}
		if (!(transform.rotation.y <= 0.9f) && !(vertical <= 0.9f))
		{
			print("cambia hacia delante");
			return true;
		}
		if (!(transform.rotation.y <= 0.7f) && !(horizontal >= -0.9f))
		{
			print("cambia hacia dre");
			return true;
		}
		if (!(transform.rotation.y >= -0.7f) && !(horizontal <= 0.9f))
		{
			print("cambia hacia izq");
			return true;
		}
		return false;
	}

	/// <summary>
	/// Runs in a fixed order each frame. It syncs the bones, classifies the weapon and pushes the
	/// weapon flags, then handles locomotion or the frozen state, then action-button toggling,
	/// strike firing, one-hand weapon swapping, and finally the ground and enemy raycasts.
	/// </summary>
	public virtual void Update()
	{
		float y = transform.eulerAngles.y;
		Vector3 eulerAngles = cinturaPersonaje.transform.eulerAngles;
		eulerAngles.y = y;
		cinturaPersonaje.transform.eulerAngles = eulerAngles;
		cabezaPersonaje.transform.eulerAngles = transform.eulerAngles;
		// The movement tutorial, or the strikes tutorial before the action collider is entered,
		// forces empty hands. Inside that collider the character's starting weapon is used.
		// Everywhere else the sprite name of bag slot sincronizarEquipo.cont decides.
		if (cargarTutorial.estaEnTutorialMovimientos == true || (cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion != true))
		{
			dimeSiEsArmaDeDosManosODeUna("Vacio");
		}
		else if (cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion == true)
		{
			dimeSiEsArmaDeDosManosODeUna(DameNombreArmaPrincipal(PlayerPrefs.GetInt("indicePersonaje")));
		}
		else
		{
			dimeSiEsArmaDeDosManosODeUna(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.cont].image.sprite.name);
		}
		// Melee branches push all six flags, cancel firing, hide the fire button and raise
		// primeraVez, so a later switch to the bow resets its strings.
		if (armaDosManos)
		{
			animator.SetBool("armaDosManos", armaDosManos);
			animator.SetBool("armaUnaMano", armaUnaMano);
			animator.SetBool("armasPesadas", armasPesadas);
			animator.SetBool("arco", arco);
			animator.SetBool("sinArmas", sinArmas);
			animator.SetBool("lanza", lanza);
			animator.SetBool("enDisparo", false);
			botonEnDisparo.gameObject.SetActive(false);
			botonEnDisparo.sprite = botonDisparoSinPulsar;
			primeraVez = true;
		}
		else if (armaUnaMano)
		{
			animator.SetBool("armaUnaMano", armaUnaMano);
			animator.SetBool("armaDosManos", armaDosManos);
			animator.SetBool("armasPesadas", armasPesadas);
			animator.SetBool("arco", arco);
			animator.SetBool("sinArmas", sinArmas);
			animator.SetBool("lanza", lanza);
			animator.SetBool("enDisparo", false);
			botonEnDisparo.gameObject.SetActive(false);
			botonEnDisparo.sprite = botonDisparoSinPulsar;
			primeraVez = true;
		}
		else if (armasPesadas)
		{
			animator.SetBool("armaDosManos", armaDosManos);
			animator.SetBool("armaUnaMano", armaUnaMano);
			animator.SetBool("armasPesadas", armasPesadas);
			animator.SetBool("arco", arco);
			animator.SetBool("sinArmas", sinArmas);
			animator.SetBool("lanza", lanza);
			animator.SetBool("enDisparo", false);
			botonEnDisparo.gameObject.SetActive(false);
			botonEnDisparo.sprite = botonDisparoSinPulsar;
			primeraVez = true;
		}
		else if (arco)
		{
			if (primeraVez)
			{
				cuerdaFloja.active = true;
				cuerdaTensada.active = false;
				primeraVez = false;
			}
			animator.SetBool("armaDosManos", armaDosManos);
			animator.SetBool("armaUnaMano", armaUnaMano);
			animator.SetBool("armasPesadas", armasPesadas);
			animator.SetBool("arco", arco);
			animator.SetBool("sinArmas", sinArmas);
			animator.SetBool("lanza", lanza);
		}
		else if (lanza)
		{
			animator.SetBool("armaDosManos", armaDosManos);
			animator.SetBool("armaUnaMano", armaUnaMano);
			animator.SetBool("armasPesadas", armasPesadas);
			animator.SetBool("arco", arco);
			animator.SetBool("sinArmas", sinArmas);
			animator.SetBool("lanza", lanza);
		}
		else if (sinArmas)
		{
			animator.SetBool("armaDosManos", armaDosManos);
			animator.SetBool("armaUnaMano", armaUnaMano);
			animator.SetBool("armasPesadas", armasPesadas);
			animator.SetBool("arco", arco);
			animator.SetBool("sinArmas", sinArmas);
			animator.SetBool("lanza", lanza);
			animator.SetBool("enDisparo", false);
			animator.SetBool("MovimientoEnAccion", false);
			enAccion = false;
			autoRotacion = true;
			botonesEnAccion.gameObject.SetActive(false);
			botonEnDisparo.gameObject.SetActive(false);
			botonEnDisparo.sprite = botonDisparoSinPulsar;
			primeraVez = true;
		}
		// Overrides whatever the branches above set: the fire button shows for the bow always, and
		// for the spear only in action mode.
		if (arco || (lanza && animator.GetBool("MovimientoEnAccion") == true))
		{
			botonEnDisparo.gameObject.SetActive(true);
		}
		else
		{
			botonEnDisparo.gameObject.SetActive(false);
		}
		if (moverPersonaje == true)
		{
			joystickHorizontal = Simple_Joystick1.joystick_x;
			joystickVertical = Simple_Joystick1.joystick_y;
			// Both axes must be non-zero to count as moving, so a pure forward push such as (0, 1)
			// sets PasaAndar false and takes the frenada damping path.
			if (joystickHorizontal != 0 && joystickVertical != 0)
			{
				animator.SetBool("PasaAndar", true);
			}
			else
			{
				animator.SetBool("PasaAndar", false);
			}
			if (joystickHorizontal != 0 && joystickVertical != 0)
			{
				animator.SetFloat("Velocidad", joystickVertical, agilidad, Time.deltaTime);
				animator.SetFloat("Direccion", joystickHorizontal, agilidad, Time.deltaTime);
				// Rotates the stick vector by the camera's flattened yaw. direction is the angle
				// to the facing over 180, signed by the cross product. Input square to the right
				// gives 90/180 = +0.5, and AngularSpeed then targets 0.5/0.5 = 1.
				Vector3 lhs = new Vector3(joystickHorizontal, 0f, joystickVertical);
				Vector3 forward = Camera.main.transform.forward;
				forward.y = 0;
				Quaternion quaternion = Quaternion.FromToRotation(Vector3.forward, forward);
				Vector3 lhs2 = quaternion * lhs;
				Vector3 vector = Vector3.Cross(transform.forward, lhs2);
				direction = Vector3.Angle(transform.forward, lhs2) / 180f * ((!(vector.y >= 0f)) ? (-1) : 1);
				float value = direction / 0.5f;
				animator.SetFloat("AngularSpeed", value, 0.25f, Time.deltaTime);
				animator.SetFloat("Turn", Mathf.Lerp(animator.GetFloat("Turn"), value, Time.deltaTime * velocidadRotacionAnimator));
			}
			else
			{
				animator.SetFloat("Velocidad", joystickVertical, frenada, Time.deltaTime);
				animator.SetFloat("Direccion", joystickHorizontal, frenada, Time.deltaTime);
				animator.SetFloat("Turn", Mathf.Lerp(animator.GetFloat("Turn"), 0f, Time.deltaTime * velocidadRotacionAnimator));
				animator.SetFloat("AngularSpeed", 0f, 0.25f, Time.deltaTime);
			}
			// Reshapes the stick so the output length is the cube of the input length for inputs
			// up to 1. For (0.3, 0.4), with length 0.5 and sqrMagnitude 0.25, dividing gives (1.2,
			// 1.6) and multiplying by 0.0625 gives length 0.125.
			Vector3 vector2 = new Vector3(Simple_Joystick1.joystick_x, Simple_Joystick1.joystick_y, 0f);
			if (vector2 != Vector3.zero)
			{
				float magnitude = vector2.sqrMagnitude;
				vector2 /= magnitude;
				magnitude = Mathf.Min(1f, magnitude);
				magnitude *= magnitude;
				vector2 *= magnitude;
			}
			// Turns the stick plane into the camera's view plane, then rotates it so the camera's
			// backward axis maps to the character's up, laying the direction on the ground.
			vector2 = Camera.main.transform.rotation * vector2;
			Quaternion rotation = Quaternion.FromToRotation(-Camera.main.transform.forward, transform.up);
			vector2 = rotation * vector2;
			float valorDireccion;
			// With the cubic curve, length 0.1 corresponds to a raw stick deflection of about
			// 0.464; below that, Direction eases toward 0.
			if (!(vector2.magnitude <= 0.1f))
			{
				valorDireccion = 0.5f;
			}
			else
			{
				valorDireccion = 0f;
			}
			animator.SetFloat("Direction", valorDireccion, agilidadMovimiento, Time.deltaTime);
			// DameAngulo gives the offset to the stick direction, scaled by frame time and
			// velocidadMaximaRotacion; a centred stick gives angle 0 and no turn.
			RigidbodyRotarAlrededor(animator.pivotPosition, transform.up, DameAngulo(vector2) * Time.deltaTime * velocidadMaximaRotacion);
			// Action-mode block: arm aiming with the second stick, arming of strike directions,
			// and clearing of the arming bools.
			if (animator.GetBool("MovimientoEnAccion") == true)
			{
				if (baseJoystick2.active == true)
				{
					joystickHorizontal2 = Simple_Joystick2.joystick_x;
					joystickVertical2 = Simple_Joystick2.joystick_y;
					// Outside a strike, only the base sprite follows the arms. A straight
					// direction needs one axis beyond ±0.9 and the other within ±0.45; a diagonal
					// needs both magnitudes between 0.42 and 0.9. For example (0.95, 0.1) is
					// right, (0.6, 0.6) is upper right, and (0.3, 0.3) is neutral, which also
					// reopens the resetearGolpe latch.
					if (!estaEnGolpe)
					{
						if (!(animator.GetFloat("valorDireccionBrazos") <= 0.9f) && !(animator.GetFloat("valorVelocidadBrazos") < -0.45f) && !(animator.GetFloat("valorVelocidadBrazos") > 0.45f))
						{
							baseJoystick2.sprite = texBaseDerecho;
						}
						else if (!(animator.GetFloat("valorDireccionBrazos") >= 0.9f) && !(animator.GetFloat("valorDireccionBrazos") <= 0.42f) && !(animator.GetFloat("valorVelocidadBrazos") >= 0.9f) && !(animator.GetFloat("valorVelocidadBrazos") <= 0.42f))
						{
							baseJoystick2.sprite = texBaseSuperiorDerecho;
						}
						else if (!(animator.GetFloat("valorVelocidadBrazos") <= 0.9f) && !(animator.GetFloat("valorDireccionBrazos") < -0.45f) && !(animator.GetFloat("valorDireccionBrazos") > 0.45f))
						{
							baseJoystick2.sprite = texBaseSuperior;
						}
						else if (!(animator.GetFloat("valorDireccionBrazos") <= -0.9f) && !(animator.GetFloat("valorDireccionBrazos") >= -0.42f) && !(animator.GetFloat("valorVelocidadBrazos") >= 0.9f) && !(animator.GetFloat("valorVelocidadBrazos") <= 0.42f))
						{
							baseJoystick2.sprite = texBaseSuperiorIzquierdo;
						}
						else if (!(animator.GetFloat("valorDireccionBrazos") >= -0.9f) && !(animator.GetFloat("valorVelocidadBrazos") < -0.45f) && !(animator.GetFloat("valorVelocidadBrazos") > 0.45f))
						{
							baseJoystick2.sprite = texBaseIzquierdo;
						}
						else if (!(animator.GetFloat("valorDireccionBrazos") <= -0.9f) && !(animator.GetFloat("valorDireccionBrazos") >= -0.42f) && !(animator.GetFloat("valorVelocidadBrazos") <= -0.9f) && !(animator.GetFloat("valorVelocidadBrazos") >= -0.42f))
						{
							baseJoystick2.sprite = texBaseInferiorIzquierdo;
						}
						else if (!(animator.GetFloat("valorVelocidadBrazos") >= -0.9f) && !(animator.GetFloat("valorDireccionBrazos") < -0.45f) && !(animator.GetFloat("valorDireccionBrazos") > 0.45f))
						{
							baseJoystick2.sprite = texBaseInferior;
						}
						else if (!(animator.GetFloat("valorDireccionBrazos") >= 0.9f) && !(animator.GetFloat("valorDireccionBrazos") <= 0.42f) && !(animator.GetFloat("valorVelocidadBrazos") <= -0.9f) && !(animator.GetFloat("valorVelocidadBrazos") >= -0.42f))
						{
							baseJoystick2.sprite = texBaseInferiorDerecho;
						}
						else
						{
							baseJoystick2.sprite = texBaseNormal;
							resetearGolpe = false;
						}
					}
				}
				// The damped arm parameters follow the second stick only while layer 1 is in the
				// generic "En Golpe" arming state for the current weapon suffix.
				if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe", estadoArmaSeleccionada)))
				{
					animator.SetFloat("valorVelocidadBrazos", joystickVertical2, valorAgilidadBrazos, Time.deltaTime);
					animator.SetFloat("valorDireccionBrazos", joystickHorizontal2, valorAgilidadBrazos, Time.deltaTime);
				}
				// In action mode these are re-sent every frame with agilidad, so the stop damping
				// set earlier this frame is replaced here.
				animator.SetFloat("Velocidad", joystickVertical, agilidad, Time.deltaTime);
				animator.SetFloat("Direccion", joystickHorizontal, agilidad, Time.deltaTime);
				// Uses the same eight sectors as the sprite code above, and also arms the matching
				// enGolpe* bool; arms outside every sector arm nothing.
				if (estaEnGolpe == true)
				{
					if (!(animator.GetFloat("valorDireccionBrazos") <= 0.9f) && !(animator.GetFloat("valorVelocidadBrazos") < -0.45f) && !(animator.GetFloat("valorVelocidadBrazos") > 0.45f))
					{
						animator.SetBool("enGolpeDerecho", true);
						baseJoystick2.sprite = texBaseDerecho;
					}
					else if (!(animator.GetFloat("valorDireccionBrazos") >= 0.9f) && !(animator.GetFloat("valorDireccionBrazos") <= 0.42f) && !(animator.GetFloat("valorVelocidadBrazos") >= 0.9f) && !(animator.GetFloat("valorVelocidadBrazos") <= 0.42f))
					{
						animator.SetBool("enGolpeSuperiorDerecho", true);
						baseJoystick2.sprite = texBaseSuperiorDerecho;
					}
					else if (!(animator.GetFloat("valorVelocidadBrazos") <= 0.9f) && !(animator.GetFloat("valorDireccionBrazos") < -0.45f) && !(animator.GetFloat("valorDireccionBrazos") > 0.45f))
					{
						animator.SetBool("enGolpeSuperior", true);
						baseJoystick2.sprite = texBaseSuperior;
					}
					else if (!(animator.GetFloat("valorDireccionBrazos") <= -0.9f) && !(animator.GetFloat("valorDireccionBrazos") >= -0.42f) && !(animator.GetFloat("valorVelocidadBrazos") >= 0.9f) && !(animator.GetFloat("valorVelocidadBrazos") <= 0.42f))
					{
						animator.SetBool("enGolpeSuperiorIzquierdo", true);
						baseJoystick2.sprite = texBaseSuperiorIzquierdo;
					}
					else if (!(animator.GetFloat("valorDireccionBrazos") >= -0.9f) && !(animator.GetFloat("valorVelocidadBrazos") < -0.45f) && !(animator.GetFloat("valorVelocidadBrazos") > 0.45f))
					{
						animator.SetBool("enGolpeIzquierdo", true);
						baseJoystick2.sprite = texBaseIzquierdo;
					}
					else if (!(animator.GetFloat("valorDireccionBrazos") <= -0.9f) && !(animator.GetFloat("valorDireccionBrazos") >= -0.42f) && !(animator.GetFloat("valorVelocidadBrazos") <= -0.9f) && !(animator.GetFloat("valorVelocidadBrazos") >= -0.42f))
					{
						animator.SetBool("enGolpeInferiorIzquierdo", true);
						baseJoystick2.sprite = texBaseInferiorIzquierdo;
					}
					else if (!(animator.GetFloat("valorVelocidadBrazos") >= -0.9f) && !(animator.GetFloat("valorDireccionBrazos") < -0.45f) && !(animator.GetFloat("valorDireccionBrazos") > 0.45f))
					{
						animator.SetBool("enGolpeInferior", true);
						baseJoystick2.sprite = texBaseInferior;
					}
					else if (!(animator.GetFloat("valorDireccionBrazos") >= 0.9f) && !(animator.GetFloat("valorDireccionBrazos") <= 0.42f) && !(animator.GetFloat("valorVelocidadBrazos") <= -0.9f) && !(animator.GetFloat("valorVelocidadBrazos") >= -0.42f))
					{
						animator.SetBool("enGolpeInferiorDerecho", true);
						baseJoystick2.sprite = texBaseInferiorDerecho;
					}
					// One-shot tutorial signal, guarded by primeraVezPreparaGolpe, so it fires on
					// the first armed strike of the strikes tutorial only.
					if (primeraVezPreparaGolpe == true && cargarTutorial.estaEnTutorialGolpes == true)
					{
						primeraVezEstaEnGolpe = true;
						primeraVezPreparaGolpe = false;
					}
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe", estadoArmaSeleccionada)))
				{
					animator.SetFloat("VelocidadBrazos", joystickVertical2, agilidadBrazos, Time.deltaTime);
					animator.SetFloat("DireccionBrazos", joystickHorizontal2, agilidadBrazos, Time.deltaTime);
				}
				// Latch: the bools are cleared once, after the neutral-sprite branch reopens it.
				if (!resetearGolpe)
				{
					animator.SetBool("enGolpeDerecho", false);
					animator.SetBool("enGolpeSuperior", false);
					animator.SetBool("enGolpeSuperiorDerecho", false);
					animator.SetBool("enGolpeSuperiorIzquierdo", false);
					animator.SetBool("enGolpeInferiorIzquierdo", false);
					animator.SetBool("enGolpeInferiorDerecho", false);
					animator.SetBool("enGolpeIzquierdo", false);
					animator.SetBool("enGolpeInferior", false);
					resetearGolpe = true;
				}
			}
			// Locks physics rotation, so the character turns only through MoveRotation and
			// OnAnimatorMove.
			rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			ocultarPersonaje.active = true;
			// Footsteps stop only when both axes are exactly zero; the walk and run latches reopen
			// so the next step can play again.
			if (joystickHorizontal == 0 && joystickVertical == 0)
			{
				sonidoPasos.audio.Stop();
				escucharAndarPersonaje = true;
				escucharCorrerPersonaje = true;
			}
			// The hit voice plays once on entry into a hit state. Each side reopens the other
			// side's latch, so a right hit followed at once by a left hit still voices both.
			if (animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Recibir Golpe Derecho"))
			{
				sonidoVozPersonaje.audio.clip = sonidoRecibirGolpeDerecho;
				if (escucharRecibirGolpeDerecho == true)
				{
					sonidoVozPersonaje.audio.Play();
					escucharRecibirGolpeDerecho = false;
					escucharRecibirGolpeIzquierdo = true;
				}
			}
			else if (animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Locomotion.Recibir Golpe Izquierdo"))
			{
				sonidoVozPersonaje.audio.clip = sonidoRecibirGolpeIzquierdo;
				if (escucharRecibirGolpeIzquierdo == true)
				{
					sonidoVozPersonaje.audio.Play();
					escucharRecibirGolpeDerecho = true;
					escucharRecibirGolpeIzquierdo = false;
				}
			}
			else
			{
				escucharRecibirGolpeDerecho = true;
				escucharRecibirGolpeIzquierdo = true;
			}
		}
		else
		{
			// Frozen state: no physics motion, zeroed locomotion parameters and the idlePerpetuen
			// pose.
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			animator.SetFloat("Speed", 0f);
			animator.SetFloat("AngularSpeed", 0f);
			animator.SetFloat("Direction", 0f);
			animator.SetBool("idlePerpetuen", true);
			// The mesh stays visible in the tutorial combat scene and is hidden in every other
			// scene.
			if (Application.loadedLevelName != "Escenario de Combate Tutorial")
			{
				ocultarPersonaje.active = false;
			}
			// In the object-interaction tutorial, hides the weapon whose name matches the selected
			// bag sprite. If no object has that name, the previously stored ocultarArma is hidden
			// instead.
			if (cargarTutorial.estaEnTutorialInteraccionObjectos == true)
			{
				GameObject armaEncontrada = GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
				if (armaEncontrada != null)
				{
					ocultarArma = armaEncontrada;
				}
				ocultarArma.active = false;
			}
		}
		// Handles an action-button press that no collider has claimed. Entering needs a weapon.
		// Both paths below clear the press, so each press is handled once.
		if (!enAccion && !enAlgunCollider && !sinArmas && PulsarEnBotonAccion.haPulsadoEnBotonAccion == true)
		{
			// Action mode is allowed in four places: the tutorial room outside the tunnels, the
			// fight arena outside the tunnels, inside the tutorial action collider, or the
			// tutorial combat scene while on sand. A press anywhere else forces the exit branch.
			if ((!tuneles.estaEnTueneles && tuneles.estaEnHabitacionTutorial == true) || (!tuneles.estaEnTueneles && Coliseo.estaEnEscenarioLucha == true) || (collTutoAccion.haEntradoColliderAccion == true && !tuneles.estaEnTueneles && !Coliseo.estaEnEscenarioLucha) || (Application.loadedLevelName == "Escenario de Combate Tutorial" && estaEnArena))
			{
				animator.SetBool("MovimientoEnAccion", true);
				autoRotacion = false;
				enAccion = true;
				botonesEnAccion.gameObject.SetActive(true);
				botonesAcionesEspeciales.gameObject.SetActive(false);
				// Toggles the second stick images, so palancaJoystick2 and baseJoystick2 must be
				// assigned, which Start does only in the listed scenes.
				if (ponerJoystickGolpesATrue == true)
				{
					palancaJoystick2.enabled = true;
					baseJoystick2.enabled = true;
					baseGolpe.gameObject.SetActive(true);
				}
				else if (!ponerJoystickGolpesATrue)
				{
					palancaJoystick2.enabled = false;
					baseJoystick2.enabled = false;
					baseGolpe.gameObject.SetActive(false);
				}
				if (arco || lanza)
				{
					botonEnDisparo.gameObject.SetActive(true);
				}
			}
			else
			{
				animator.SetBool("MovimientoEnAccion", false);
				enAccion = false;
				autoRotacion = true;
				botonesAcionesEspeciales.gameObject.SetActive(true);
				botonesEnAccion.gameObject.SetActive(false);
				estaEnGolpe = false;
				ResetearEnGolpe();
				if (arco || lanza)
				{
					botonEnDisparo.gameObject.SetActive(false);
				}
			}
			PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
		}
		else if (enAccion == true && !enAlgunCollider && PulsarEnBotonAccion.haPulsadoEnBotonAccion == true)
		{
			animator.SetBool("MovimientoEnAccion", false);
			enAccion = false;
			autoRotacion = true;
			botonesAcionesEspeciales.gameObject.SetActive(true);
			botonesEnAccion.gameObject.SetActive(false);
			estaEnGolpe = false;
			ResetearEnGolpe();
			if (arco || lanza)
			{
				botonEnDisparo.gameObject.SetActive(false);
			}
			PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
		}
		// Strike firing. When the strike base is active and not pressed, the trigger matching the
		// current arming state fires. HaPulsadoBaseGolpe.haPulsadoEnBaseGolpe is then set true, so
		// the strike fires once until that flag is cleared again.
		if (animator.GetBool("MovimientoEnAccion") == true)
		{
			if (!sinArmas && !HaPulsadoBaseGolpe.haPulsadoEnBaseGolpe && baseGolpe.active == true)
			{
				print("entra en realizar el Golpe");
				if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Derecho", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeDerecho");
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Superior Derecho", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeSuperiorDerecho");
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Superior", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeSuperior");
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Superior Izquierdo", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeSuperiorIzquierdo");
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Izquierdo", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeIzquierdo");
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Inferior Izquierdo", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeInferiorIzquierdo");
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Inferior", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeInferior");
				}
				else if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Inferior Derecho", estadoArmaSeleccionada)))
				{
					animator.SetTrigger("GolpeInferiorDerecho");
				}
				preparandoGolpe = false;
				HaPulsadoBaseGolpe.haPulsadoEnBaseGolpe = true;
			}
			// enCualquierGolpe mirrors whether layer 1 is executing any strike, and contGolpe
			// restarts at 0 whenever none is running.
			if (!EstaRealizandoGolpe())
			{
				animator.SetBool("enCualquierGolpe", false);
				contGolpe = 0;
			}
			else
			{
				animator.SetBool("enCualquierGolpe", true);
			}
		}
		// One-handed weapons switch hands by the sign of valorDireccionBrazos. Positive goes to
		// the right hand in the "En Golpe Una Mano" state or during any arming or strike state;
		// negative goes to the left only in the "En Golpe Una Mano" state. Exactly 0 matches
		// neither.
		if (animator.GetBool("MovimientoEnAccion") == true && !sinArmas && armaUnaMano)
		{
			float distanciaManos = Vector3.Distance(manoIzquierda.transform.position, manoDerecha.transform.position);
			print(distanciaManos);
			if ((!(animator.GetFloat("valorDireccionBrazos") <= 0) && animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Una Mano")) || EstaEnEstadoEnGolpe() == true || EstaRealizandoGolpe() == true)
			{
				if (cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion == true)
				{
					armaSeleccionada = GameObject.Find(DameNombreArmaPrincipal(PlayerPrefs.GetInt("indicePersonaje")));
				}
				else
				{
					armaSeleccionada = GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
				}
				// The reparenting happens only while the hands are less than 0.4 units apart, so
				// the weapon changes hands when they come together.
				if (!(distanciaManos >= 0.4f) && !(distanciaManos <= -0.4f))
				{
					enManoIzquierda = false;
					armaSeleccionada.transform.parent = manoDerecha.transform;
					armaSeleccionada.transform.localPosition = new Vector3(-0.003715641f, 0.09411662f, 0.05009731f);
					armaSeleccionada.transform.localRotation = Quaternion.Euler(28f, 1.243805f, 92.5802f);
				}
			}
			else if ((!(animator.GetFloat("valorDireccionBrazos") >= 0) && animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Una Mano")) || EstaEnEstadoEnGolpe() == true || EstaRealizandoGolpe() == true)
			{
				if (cargarTutorial.estaEnTutorialGolpes == true && collTutoAccion.haEntradoColliderAccion == true)
				{
					armaSeleccionada = GameObject.Find(DameNombreArmaPrincipal(PlayerPrefs.GetInt("indicePersonaje")));
				}
				else
				{
					armaSeleccionada = GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
				}
				if (!(distanciaManos >= 0.4f) && !(distanciaManos <= -0.4f))
				{
					enManoIzquierda = true;
					armaSeleccionada.transform.parent = manoIzquierda.transform;
					armaSeleccionada.transform.localPosition = new Vector3(-0.003715641f, 0.09411662f, 0.05009731f);
					armaSeleccionada.transform.localRotation = Quaternion.Euler(332f, 178.9526f, 92.49139f);
				}
			}
		}
		// Downward probe of unlimited length from puntoDiparoRayo. It sets restringuirMovimiento
		// and switches the surface on a tagged hit. Untagged ground keeps the previous surface,
		// and reopening the step latches lets the next step use the new surface.
		if (Physics.Raycast(puntoDiparoRayo.position, -Vector3.up, out hitSuelo))
		{
			Debug.DrawRay(puntoDiparoRayo.position, -Vector3.up, Color.red);
			distanciaSuelo = Vector3.Distance(puntoDiparoRayo.position, new Vector3(hitSuelo.point.x, hitSuelo.point.y, hitSuelo.point.z));
			if (!(distanciaSuelo < maximaDistanciaSuelo))
			{
				restringuirMovimiento = true;
			}
			else
			{
				restringuirMovimiento = false;
			}
			if (hitSuelo.collider.gameObject.tag == "Suelo Arena" && primeraVezEnArena == true)
			{
				estaEnArena = true;
				estaEnPiedra = false;
				primeraVezEnArena = false;
				primeraVezEnPiedra = true;
				escucharAndarPersonaje = true;
				escucharCorrerPersonaje = true;
			}
			else if (hitSuelo.collider.gameObject.tag == "Suelo Piedra" && primeraVezEnPiedra == true)
			{
				estaEnArena = false;
				estaEnPiedra = true;
				primeraVezEnPiedra = false;
				primeraVezEnArena = true;
				escucharAndarPersonaje = true;
				escucharCorrerPersonaje = true;
			}
		}
		// Forward probe, reusing hitSuelo. It runs only while ayudaGolpe is on and the strike base
		// is active. Any hit that is not an enemy, or is too far away, or comes outside an arming
		// state, sends "Salir Animacion" to remove the highlight.
		if (ayudaGolpe && baseGolpe.active == true && Physics.Raycast(puntoDiparoRayo.position, transform.forward, out hitSuelo))
		{
			Debug.DrawRay(puntoDiparoRayo.position, transform.forward, Color.yellow);
			if (hitSuelo.collider.gameObject.tag == "Enemigo")
			{
				distanciaPuntoColision = Vector3.Distance(transform.position, new Vector3(hitSuelo.point.x, hitSuelo.point.y, hitSuelo.point.z));
				Debug.DrawRay(puntoDiparoRayo.position, transform.forward, Color.white);
				print(RuntimeServices.op_Addition("distanciaPuntoColision: ", distanciaPuntoColision));
				if (!(distanciaPuntoColision > distanciaMinimaZombie) && EstaEnEstadoEnGolpe() == true)
				{
					animBaseGolpe.SetBool("Salir Animacion", false);
					animBaseGolpe.Play("Animar Resaltar Boton");
				}
				else
				{
					animBaseGolpe.SetBool("Salir Animacion", true);
				}
			}
			else
			{
				animBaseGolpe.SetBool("Salir Animacion", true);
			}
		}
	}

	/// <summary>
	/// Coroutine to run with StartCoroutine. It fires the throw animation, waits 0.74 s, then
	/// clones lanzaP at lanzaT and pushes it along its local -Y axis with VelocityChange, so the
	/// speed does not depend on its mass.
	/// </summary>
	public virtual IEnumerator DisparoLanza()
	{
		animator.SetTrigger("disparoLanza");
		yield return new WaitForSeconds(0.74f);
		Rigidbody rigidbody = null;
		rigidbody = (Instantiate(lanzaP, lanzaT.position, lanzaT.rotation) as Rigidbody);
		rigidbody.AddRelativeForce(new Vector3(0f, 0f - fuerzaDisparo, 0f), ForceMode.VelocityChange);
	}

	/// <summary>
	/// Called every frame from Update, so the flags and the layer-1 weight are reasserted each
	/// frame. "Vacio" sets layer 1's weight to 0 and every weapon sets it to 1. A name not listed
	/// leaves every flag, the weight and the suffix unchanged.
	/// </summary>
	public virtual void dimeSiEsArmaDeDosManosODeUna(string nombreArma)
	{
		switch (nombreArma)
		{
		case "Vacio":
			sinArmas = true;
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			armasPesadas = false;
			// Only character index 1 gets this empty-hands pose. Quaternion.EulerAngles takes its
			// angles in radians.
			if (PlayerPrefs.GetInt("indicePersonaje") == 1)
			{
				manoIzquierda.transform.localRotation = Quaternion.EulerAngles(0f, 0.5f, -30f);
				manoDerecha.transform.localRotation = Quaternion.EulerAngles(0f, -0.5f, 30f);
			}
			animator.SetLayerWeight(1, 0f);
			break;
		case "Acero Doble":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Guillotina":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Mata Zombies":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = true;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Armas Pesadas";
			break;
		case "Martillo de Piedra":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = true;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Armas Pesadas";
			break;
		case "Hacha Barbara":
			armaDosManos = true;
			armaUnaMano = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Arco":
			armaDosManos = false;
			armaUnaMano = false;
			lanza = false;
			arco = true;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			break;
		case "Llave Tubular":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Palo con Clavos":
			armaUnaMano = false;
			armaDosManos = true;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Maza":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Hacha":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Tacon":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Porra":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Machete":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Una Mano";
			break;
		case "Baston":
			armaUnaMano = false;
			armaDosManos = true;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Lanza":
			armaUnaMano = false;
			armaDosManos = false;
			lanza = true;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			break;
		case "Hoz Grande":
			armaUnaMano = false;
			armaDosManos = true;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Dos Manos";
			break;
		case "Hoz":
			armaUnaMano = true;
			armaDosManos = false;
			lanza = false;
			arco = false;
			sinArmas = false;
			armasPesadas = false;
			animator.SetLayerWeight(1, 1f);
			estadoArmaSeleccionada = " Una Mano";
			break;
		}
	}

	/// <summary>
	/// Coroutine: 2 s after StartCoroutine it resets the static strike counter to 0.
	/// </summary>
	public virtual IEnumerator PuedeDarleUnGolpe()
	{
		yield return new WaitForSeconds(2f);
		contGolpe = 0;
	}

	/// <summary>
	/// Coroutine: if idlePerpetuen is true at start, it clears the bool 1 s later; if false, it
	/// ends at once.
	/// </summary>
	public virtual IEnumerator NoTeMuevas()
	{
		if (animator.GetBool("idlePerpetuen") == true)
		{
			yield return new WaitForSeconds(1f);
			animator.SetBool("idlePerpetuen", false);
		}
	}

	/// <summary>
	/// Static version of the eight-sector test in Update. It is true when the arm parameters of
	/// animPersonaje fall in any straight or diagonal sector, and false at or near centre, for
	/// example (0.3, 0.3).
	/// </summary>
	public static bool EstaPosPrepararGolpe()
	{
		return (!(animPersonaje.GetFloat("valorDireccionBrazos") <= 0.9f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") < -0.45f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") > 0.45f))
			|| (!(animPersonaje.GetFloat("valorDireccionBrazos") >= 0.9f) && !(animPersonaje.GetFloat("valorDireccionBrazos") <= 0.42f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") >= 0.9f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") <= 0.42f))
			|| (!(animPersonaje.GetFloat("valorVelocidadBrazos") <= 0.9f) && !(animPersonaje.GetFloat("valorDireccionBrazos") < -0.45f) && !(animPersonaje.GetFloat("valorDireccionBrazos") > 0.45f))
			|| (!(animPersonaje.GetFloat("valorDireccionBrazos") <= -0.9f) && !(animPersonaje.GetFloat("valorDireccionBrazos") >= -0.42f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") >= 0.9f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") <= 0.42f))
			|| (!(animPersonaje.GetFloat("valorDireccionBrazos") >= -0.9f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") < -0.45f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") > 0.45f))
			|| (!(animPersonaje.GetFloat("valorDireccionBrazos") <= -0.9f) && !(animPersonaje.GetFloat("valorDireccionBrazos") >= -0.42f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") <= -0.9f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") >= -0.42f))
			|| (!(animPersonaje.GetFloat("valorVelocidadBrazos") >= -0.9f) && !(animPersonaje.GetFloat("valorDireccionBrazos") < -0.45f) && !(animPersonaje.GetFloat("valorDireccionBrazos") > 0.45f))
			|| (!(animPersonaje.GetFloat("valorDireccionBrazos") >= 0.9f) && !(animPersonaje.GetFloat("valorDireccionBrazos") <= 0.42f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") <= -0.9f) && !(animPersonaje.GetFloat("valorVelocidadBrazos") >= -0.42f));
	}

	/// <summary>
	/// Plays a random one of the first three clips when Direction is strictly between -45 and -14
	/// and the character is on sand or stone; otherwise it plays nothing.
	/// </summary>
	public virtual void SonarPaso()
	{
		sonidoPasos.audio.mute = true;
		if (!(animator.GetFloat("Direction") >= -14) && !(animator.GetFloat("Direction") <= -45))
		{
			if (estaEnArena)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
			else if (estaEnPiedra)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
		}
	}

	/// <summary>
	/// The band here is Direction below -81, because both comparisons must fail and -81 is the
	/// stricter one.
	/// </summary>
	public virtual void SonarPaso1()
	{
		sonidoPasos.audio.mute = true;
		if (!(animator.GetFloat("Direction") >= -45) && !(animator.GetFloat("Direction") >= -81))
		{
			if (estaEnArena)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
			else if (estaEnPiedra)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
		}
	}

	/// <summary>
	/// The band here is Direction strictly between -80 and -45.
	/// </summary>
	public virtual void SonarPaso2()
	{
		sonidoPasos.audio.mute = true;
		if (!(animator.GetFloat("Direction") >= -45) && !(animator.GetFloat("Direction") <= -80))
		{
			if (estaEnArena)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
			else if (estaEnPiedra)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
		}
	}

	/// <summary>
	/// The band here is Direction strictly between 14 and 45.
	/// </summary>
	public virtual void SonarPaso3()
	{
		sonidoPasos.audio.mute = true;
		if (!(animator.GetFloat("Direction") <= 14) && !(animator.GetFloat("Direction") >= 45))
		{
			if (estaEnArena)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
			else if (estaEnPiedra)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
		}
	}

	/// <summary>
	/// The band here is Direction strictly between 45 and 81; SonarPaso5 below uses the same band.
	/// </summary>
	public virtual void SonarPaso4()
	{
		sonidoPasos.audio.mute = true;
		if (!(animator.GetFloat("Direction") <= 45) && !(animator.GetFloat("Direction") >= 81))
		{
			if (estaEnArena)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
			else if (estaEnPiedra)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
		}
	}

	public virtual void SonarPaso5()
	{
		sonidoPasos.audio.mute = true;
		if (!(animator.GetFloat("Direction") <= 45) && !(animator.GetFloat("Direction") >= 81))
		{
			if (estaEnArena)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
			else if (estaEnPiedra)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
		}
	}

	/// <summary>
	/// The band here is Direction strictly between -14 and 14.
	/// </summary>
	public virtual void SonarPaso6()
	{
		sonidoPasos.audio.mute = true;
		if (!(animator.GetFloat("Direction") <= -14) && !(animator.GetFloat("Direction") >= 14))
		{
			if (estaEnArena)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
			else if (estaEnPiedra)
			{
				sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
				sonidoPasos.audio.Play();
			}
		}
	}

	/// <summary>
	/// Plays a step for the current surface with no Direction band check.
	/// </summary>
	public virtual void SonarPaso85()
	{
		if (estaEnArena)
		{
			sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
			sonidoPasos.audio.Play();
		}
		else if (estaEnPiedra)
		{
			sonidoPasos.audio.clip = arrayPasosArena[UnityEngine.Random.RandomRange(0, 3)];
			sonidoPasos.audio.Play();
		}
	}

	/// <summary>
	/// Static, so any script can clear an armed strike. It zeroes VelocidadBrazos and
	/// DireccionBrazos, not the valor* arm parameters, and clears all eight enGolpe* bools on
	/// animPersonaje.
	/// </summary>
	public static void ResetearEnGolpe()
	{
		animPersonaje.SetFloat("VelocidadBrazos", 0f);
		animPersonaje.SetFloat("DireccionBrazos", 0f);
		animPersonaje.SetBool("enGolpeDerecho", false);
		animPersonaje.SetBool("enGolpeSuperior", false);
		animPersonaje.SetBool("enGolpeSuperiorDerecho", false);
		animPersonaje.SetBool("enGolpeSuperiorIzquierdo", false);
		animPersonaje.SetBool("enGolpeInferiorIzquierdo", false);
		animPersonaje.SetBool("enGolpeInferiorDerecho", false);
		animPersonaje.SetBool("enGolpeIzquierdo", false);
		animPersonaje.SetBool("enGolpeInferior", false);
	}

	/// <summary>
	/// True while layer 1 is in one of the eight arming states. The names are built with the weapon
	/// suffix, such as "Locomotion2.En Golpe Derecho Una Mano" for a one-handed weapon.
	/// </summary>
	public virtual bool EstaEnEstadoEnGolpe()
	{
		return animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Derecho", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Superior Derecho", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Superior", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Superior Izquierdo", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Izquierdo", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Inferior Izquierdo", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Inferior", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.En Golpe Inferior Derecho", estadoArmaSeleccionada));
	}

	/// <summary>
	/// True while layer 1 is executing one of the eight strikes, named "Locomotion2.Golpe
	/// &lt;direction&gt;" plus the weapon suffix.
	/// </summary>
	public virtual bool EstaRealizandoGolpe()
	{
		return animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Derecho", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Izquierdo", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Izquierdo", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", estadoArmaSeleccionada))
			|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Derecho", estadoArmaSeleccionada));
	}

	public virtual void Muevete()
	{
	}

	/// <summary>
	/// Unity calls this in place of applying root motion itself. The animator's per-frame
	/// displacement becomes a velocity, so 0.05 units in a 0.02 s frame gives 2.5 units/s. A small
	/// stick term (axis times deltaTime) is added. Only x and z are written, so vertical velocity
	/// from gravity is kept, and the animator's rotation delta is composed onto the body.
	/// </summary>
	public virtual void OnAnimatorMove()
	{
		Vector3 vector = animator.deltaPosition / Time.deltaTime;
		vector += new Vector3(Simple_Joystick1.joystick_x * Time.deltaTime, 0f, Simple_Joystick1.joystick_y * Time.deltaTime);
		cuerpoRigido.rotation = cuerpoRigido.rotation * animator.deltaRotation;
		Vector3 velocidad = cuerpoRigido.velocity;
		velocidad.x = vector.x;
		cuerpoRigido.velocity = velocidad;
		velocidad = cuerpoRigido.velocity;
		velocidad.z = vector.z;
		cuerpoRigido.velocity = velocidad;
	}

	public virtual void Main()
	{
		new RequireComponent(typeof(Animator));
	}
}
