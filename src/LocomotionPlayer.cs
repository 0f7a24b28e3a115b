using UnityEngine;

/// <summary>
/// Needs an Animator on the same object; every animator call assumes the parameters named here and
/// layer 1 with the "Locomotion2" states exist.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(Animator))]
public class LocomotionPlayer : MonoBehaviour {

	//Animador
	protected Animator animator;
	//Velocidad del personaje
	private float speed = 0f;
	//Direccion en la que se mueve el personaje
	private float direction = 0f;
	//Agilidad en las transiciones
	public float agilidad = 0.3f;
	//Agilidad en las transiciones de los brazos
	public float agilidadBrazos = 0.3f;

	/// <summary>
	/// Read in Start but never used afterwards in the code shown.
	/// </summary>
	private CapsuleCollider col;

	//Joystick o mando vertical
	private float joystickVertical;
	//Joystick o mando horzontal
	private float joystickHorizontal;

	//Mano Derecha
	public Transform manoDerecha;
	//Mano Izquierda
	public Transform manoIzquierda;   

	//Los 3 estados Warrok por si sobra
	public GameObject arma;
	/// <summary>
	/// Only one of arma and arma2 is active at a time once the hand swap has run.
	/// </summary>
	public GameObject arma2;
	public GameObject zombie;
	public GameObject personaje;	   

	/// <summary>
	/// Created in Start, so Update must not run before Start.
	/// </summary>
	private Locomotion locomotion;    
	/// <summary>
	/// Never assigned; only the static JoystickToEvents.Do is called.
	/// </summary>
	private JoystickToEvents joystickToEvents;
	   
	//Particulas de polvo cuando se mueve
	public GameObject polvo;

	/// <summary>
	/// The animator has to be fetched before the Locomotion helper is built, since the helper takes
	/// it.
	/// </summary>
	void Start () {
		animator = GetComponent<Animator>();
		locomotion = new Locomotion(animator);
		col = GetComponent<CapsuleCollider>() as CapsuleCollider;    
	}

	/// <summary>
	/// Animator floats are damped by agility over deltaTime, so larger agility values make the
	/// parameters reach the stick value more slowly.
	/// </summary>
	void Update () {

		//Joystic vertical
		joystickVertical = Input.GetAxis("Vertical");
		//Joystic Horizontal
		joystickHorizontal = Input.GetAxis("Horizontal"); 
        
		//Con el joystick vertical o axis vertical me cambia el parametro "Velocidad" del animador con esa agilidad configurable
		animator.SetFloat("Velocidad", joystickVertical, agilidad, Time.deltaTime);
		//Con el joystick horizontal o axis horizontal me cambia el parametro "Direccion" del animador con esa agilidad configurable
		animator.SetFloat("Direccion", joystickHorizontal, agilidad, Time.deltaTime);

		// The arm layer uses its own damping so the arms can follow the stick faster or slower
		// than the legs; the weapon-swap test further down reads "DireccionBrazos".
		animator.SetFloat("VelocidadBrazos", joystickVertical, agilidadBrazos, Time.deltaTime);
		animator.SetFloat("DireccionBrazos", joystickHorizontal, agilidadBrazos, Time.deltaTime);
 
		//Si el animador es true y la camara es true
		if (animator && Camera.main) {

			// Converts stick input relative to the main camera into speed and direction; this
			// block is skipped when no camera is tagged main, so the character then keeps its last
			// locomotion values.
			JoystickToEvents.Do(transform, Camera.main.transform,ref speed, ref direction);
			// Scales the normalized values for the locomotion helper, e.g. speed 0.5 becomes 3 and
			// direction 0.25 becomes 45, treating direction as a fraction of 180 degrees.
			locomotion.Do(speed * 6, direction * 180);
		}

		//Si pulsa la tecla "A" del keyboard sale del juego
		if (Input.GetKeyDown (KeyCode.A))
			Application.Quit ();

		//Si pulsa la tecla "P" del keyboard
		if (Input.GetKeyDown (KeyCode.P) && !animator.GetBool ("enDisparoArco")) 
			animator.SetBool ("enDisparoArco", true);
		else if (Input.GetKeyDown (KeyCode.P) && animator.GetBool ("enDisparoArco") == true)     
			animator.SetBool ("enDisparoArco", false);
			   

		//Si pulsa el botón Circulo y ademas está el parametro a true en el animador
		if (Input.GetButtonDown ("Circulo") && animator.GetBool ("MovimientoEnAccion") == true)
			animator.SetBool ("enEsquivar", true);
		else if (Input.GetButtonUp ("Circulo") && animator.GetBool ("MovimientoEnAccion") == true)
			animator.SetBool ("enEsquivar", false);

		//Si pulsa el botón Circulo y ademas está el parametro a false en el animador
		if (Input.GetButtonDown ("Circulo") && animator.GetBool ("MovimientoEnAccion") == false)
			animator.SetBool ("enEsquivar", true);
		else if (Input.GetButtonUp ("Circulo") && animator.GetBool ("MovimientoEnAccion") == false)
			animator.SetBool ("enEsquivar", false);


		//Si pulsa el botón Cuadrado y ademas está el parametro a false en el animador
		if (Input.GetButtonDown ("Cuadrado") && animator.GetBool ("MovimientoEnAccion") == false)
			animator.SetBool ("MovimientoEnAccion", true);
		else if (Input.GetButtonDown ("Cuadrado") && animator.GetBool ("MovimientoEnAccion") == true)
			animator.SetBool ("MovimientoEnAccion", false);



		//Si pulsa el botón XPs3 esta dentro de caminar, correr y me situo en el golpe S4
		if(Input.GetButtonDown ("XPs3"))
			if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash ("Locomotion2.En Golpe Dos Manos"))
				if (joystickHorizontal > 0.5f  && joystickVertical >= -0.3f && joystickVertical <= 0.3f ) 
					//...pulsa dcha/abajo y le deja parado f1
					animator.SetTrigger ("GolpeDerecho");		
				else if  ((joystickHorizontal < 0.9f && joystickHorizontal > 0.3f && joystickVertical > 0.5f) || (joystickVertical < 0.9f && joystickVertical > 0.3f && joystickHorizontal > 0.5f) || (joystickVertical > 0.75f && joystickHorizontal > 0.83f))
					//...pulsa dcha/arriba y le deja parado f2
					animator.SetTrigger ("GolpeSuperiorDerecho");		
				else if (joystickVertical > 0.5f && joystickHorizontal >= -0.3f && joystickHorizontal <= 0.3f)
					//...pulsa arriba y le deja parado f3
					animator.SetTrigger("GolpeSuperior");
				else if  ((joystickHorizontal > -0.9f && joystickHorizontal < -0.3f && joystickVertical > 0.5f) || (joystickVertical < 0.9f && joystickVertical > 0.3f && joystickHorizontal < -0.5f ) || (joystickVertical > 0.75f && joystickHorizontal < -0.83f ))
					//...pulsa izq/arriba y le deja parado f4
					animator.SetTrigger("GolpeSuperiorIzquierdo");		
				else if (joystickHorizontal < -0.5f && joystickVertical >= -0.3f && joystickVertical <= 0.3f)
					//...pulsa izq/abajo y le deja parado f5
					animator.SetTrigger("GolpeIzquierdo");		
				else if ((joystickHorizontal > -0.9f && joystickHorizontal < -0.3f && joystickVertical < -0.5f) || (joystickVertical > -0.9f && joystickVertical < -0.3f && joystickHorizontal < -0.5f ) || (joystickVertical < -0.75f  && joystickHorizontal < -0.83f ))
					//...pulsa izq/abajo y le deja parado f6
					animator.SetTrigger("GolpeInferiorIzquierdo");		
				else if (joystickVertical < -0.5f && joystickHorizontal >= -0.3f && joystickHorizontal <= 0.3f)
					//...pulsa abajo y le deja parado f7
					animator.SetTrigger("GolpeInferior");		
				else if  ((joystickHorizontal < 0.9f && joystickHorizontal > 0.3f && joystickVertical < -0.5f) || (joystickVertical > -0.9f && joystickVertical < -0.3f && joystickHorizontal > 0.5f) || (joystickVertical < -0.75f && joystickHorizontal > 0.83f))
					//...pulsa dcha/abajo y le deja parado f8
					animator.SetTrigger("GolpeInferiorDerecho");		
				//si no hay axis vertical ni horizontal y pulsa el botón XPs3
				else if (joystickHorizontal == 0 && joystickVertical == 0)            
					animator.SetBool ("enGolpe", false);


		//Si el parametro del animador es true ejecuta esto
		if (animator. GetBool ("MovimientoEnAccion") == true) 
		{
			//Si el parametro del animador es este
			if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash ("Locomotion2.En Golpe Una Mano") 
					|| animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Dos Manos"))										 
			{
				// Being in either idle strike state of layer 1 clears "enCualquierGolpe", which is
				// what allows the weapon to switch hands below.
				animator.SetBool ("enCualquierGolpe", false);
				// Console trace written every frame while this branch runs.
				print ("trompeta");
			}
			else
			{
				// Any other state on layer 1 counts as mid-strike, so the weapon stays in the hand
				// it is in.
				animator.SetBool ("enCualquierGolpe", true);							
				print ("corneta");
			}
			//Si el parametro del animador "DireccionBrazos" es mayor a 0.01 y a su vez "enCualquierGolpe" es false
			if (animator. GetFloat ("DireccionBrazos") >= 0.01f && animator.GetBool ("enCualquierGolpe") == false)			
			{								
				//Activa el gameobject del padre hibridaIz del arma para que aparezca en el lado IZQ del personaje
				arma. active = true;
				//Desactiva el gameobject del padre hibridaIz del arma 2 para que NO aparezca en el lado DCHO del personaje
				arma2. active = false;
			
				//Posiciona el arma en el lado izquierdo
				arma.transform. localPosition = new Vector3 (0.02349725f, -0.04275595f, -0.07571198f);
				// The position and rotation are local to the weapon's parent, so they only fit
				// that hand's bone setup.
				arma.transform. localRotation = Quaternion.Euler (52.53556f, 43.9472f, 307.8451f);
			}
			//Si el parametro del animador "DireccionBrazos" es menor a -0.01 y a su vez "enCualquierGolpe" es false
			else if (animator. GetFloat ("DireccionBrazos") < -0.01f && animator.GetBool ("enCualquierGolpe") == false)			
			{
				//Activa el gameobject del padre hibridaIz del arma 2 para que aparezca en el lado DCHO del personaje
				arma. active = false;
				//Desactiva el gameobject del padre hibridaIz del arma 2 para que NO aparezca en el lado IZQ del personaje
				arma2. active = true;

				//Posiciona el arma en el lado derecho
				arma.transform. localPosition = new Vector3 (-0.03320838f, -0.05210288f, -0.06958947f);
				// This rotation pairs with the position above; changing one without the other
				// leaves the weapon misaligned in the hand.
				arma.transform. localRotation = Quaternion.Euler (290.2235f, 131.689f, 311.7173f);
			}
		}
	}
}
