using UnityEngine;

/// <summary>
/// Nearly all state is static, so only one instance should exist; each Start resets the shared
/// values.
/// </summary>
public class SeltanixPersoanje : MonoBehaviour {
	public static float vidaPersonaje=300; // Es la vida total del personaje
	
	public static float vidaActualPersonaje; // Es la vida actual que va teniendo el personaje. Hay que controlarla para que no supere la total.
	public static bool  muerto=false; // Si morimos a true.
	public static GameObject personaje; // El personaje que vemos por pantalla.
	public float suavidadLookAt=0.5f;
	public static float danoZombie;
	
	// Trabajamos la insercion de la sangre a partir de la colocacion de ciertos GameObjects en el personaje.
	public GameObject sangre; // Es el elemento que instanciamos
	public GameObject torsoPersonaje; // El torso del personaje de la parte inferior.
	public GameObject torsoSuperiorPersonaje; // El torso del personaje de la parte superior.
	public static GameObject espinadorsalPersonaje;
	
	public static bool transPunto1Vacio;
	public static bool transPunto2Vacio;
	public static bool puerta1Abierta;
	
	public GUIText prueba;
	
	public bool enAtaqueZombie;
	public static float porcentaVidaActual;
	public float calculo=0;
	public float peo=0;
	public static Animator animPersonaje; // Componente para poder mover las animaciones del personaje.
	
	public GameObject mecanico;

	
	public void Start () {
		enAtaqueZombie=false;
		// Uses the same value as vidaPersonaje but as a separate literal, so both must be changed
		// together.
		vidaActualPersonaje=300;
		personaje=GameObject.FindWithTag("Player"); // Cojemos el personaje
		espinadorsalPersonaje=GameObject.FindWithTag("espina dorsal");
		
		// Needs an Animator on the object tagged "Player"; other scripts play animations through
		// this static field.
		animPersonaje=GameObject.FindWithTag("Player").GetComponent(typeof(Animator)) as Animator;
	}// Fin del Start
	
	// Update is called once per frame
	public void Update () {
	}// FIN DE LA FUNCTION UPDATE
}
