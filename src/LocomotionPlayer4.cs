using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Animator))]
public class LocomotionPlayer4 : MonoBehaviour {
	
//	Ahora todas las variables para las animaciones:
	protected Animator animator;

	/// <summary>
	/// Filled by JoystickToEvents.Do and then scaled into locomotion.Do.
	/// </summary>
	private float speed;
	private float direction;
	
	public float agilidad = 0.3f;
	public float agilidadBrazos = 0.3f;
	
	//VARIABLES PARA COLLIDER:
	private CapsuleCollider col;
	
	//1. Reconocer los 2 ejes del mando:
	
	private float joystickVertical;
	private float joystickHorizontal;
	
	//2. Usar la mano como objetivo para un collider.
	//3. Colocar un tag en el objeto arma (1).
	
	
	//Asigna el collider de la mana derecha en el inspector de Unity
	//Asigna el collider de la mana izquierda en el inspector de Unity
	//Asginar el objeto Arma en el inspector de Unity.
	//Asginar el objeto Arma 2 en el inspector de Unity.
	//Asginar el objeto Zombie en el inspector de Unity.
	//Asginar el objeto Personaje o Player en el inspector de Unity.
	
	public Transform manoDerecha;
	public Transform manoIzquierda;
	public GameObject arma;
	public GameObject arma2;
	public GameObject zombie;
	public GameObject personaje;

	private Locomotion locomotion;
	private JoystickToEvents joystickToEvents;
	
	public GameObject polvo;
	
	//----------------------------------------
//	VARIABLES DEL ARCO
	//----------------------------------------
	public Transform flecha;
	public Rigidbody flechaP;
	
	//----------------------------------------
//	VARIABLES DE LA LANZA
	//----------------------------------------
	public Transform lanza;
	public Rigidbody lanzaP;
	
	public float fuerzaDisparo;
	
	public int rotacionFlecha = 5;

	public virtual void Start () {
		animator = GetComponent<Animator>();
		locomotion = new Locomotion(animator);
		col = GetComponent<CapsuleCollider>();
	}
	
	public virtual void Update () {
		
		
		//Aqui le asigno los valores a speed y a direction para que funcione la animacion
		joystickVertical = Input.GetAxis("Vertical");
		joystickHorizontal = Input.GetAxis("Horizontal");
		
		// Damped parameters: agilidad is the damping time, so a larger value makes the blend react
		// more slowly to the stick.
		animator.SetFloat("Velocidad", joystickVertical,agilidad, Time.deltaTime); //El tercer valor disminuye o aumenta la direccion, el cuarto la agiliza
		animator.SetFloat("Direccion" , joystickHorizontal,agilidad,Time.deltaTime);
		
//		Codigo que hace que los brazos sean super agiles
		animator.SetFloat("VelocidadBrazos", joystickVertical,agilidadBrazos, Time.deltaTime); //El tercer valor disminuye o aumenta la direccion, el cuarto la agiliza
		animator.SetFloat("DireccionBrazos" , joystickHorizontal,agilidadBrazos,Time.deltaTime); 
		
		if (animator && Camera.main){
				//Aplica la direccion y la velocidad a las animaciones
				JoystickToEvents.Do (transform, Camera.main.transform, ref speed, ref direction);
				
				//Aplica la manera de locomocion del personaje, 
				//fijate que no aplica nada que sea de la lógica del juego o un accion, sólo de la forma de caminar.
				locomotion.Do( speed * 6, direction * 180);
			}
		
		 // The A key quits the application whenever it is pressed, in any state.
		 if (Input.GetKeyDown(KeyCode.A)){
			Application.Quit();
		}
		
		
		//-----------
		// ARCO Y LANZA
		//-----------
		
		if (Input.GetButtonDown("XPs3") && !animator.GetBool("enDisparoArco"))
		{
				animator.SetBool("enDisparoArco", true);
		}
		else if(Input.GetButtonUp("XPs3") && animator.GetBool("enDisparoArco") == true)
		{
				// Rotates the player about world X by the raw right-stick value, a degree amount
				// per release rather than per second.
				if(Input.GetAxis("HorizontalDerecho") != 0) personaje.transform.Rotate(Input.GetAxis("HorizontalDerecho"),0, 0  ,Space.World);//Mover personaje en angulo
				
				Rigidbody clone;
				clone = (Rigidbody)Instantiate(flechaP, flecha.position, flecha.rotation);//prefab
				// VelocityChange ignores mass; fuerzaDisparo is the launch speed along the arrow's
				// local Y.
				clone.AddRelativeForce(new Vector3(0,fuerzaDisparo,0),ForceMode.VelocityChange);
		}
		
		//-------------------------
//		ESQUIVAR, CUERPO A TIERRA
		//-------------------------
		
		if (Input.GetButtonDown("Circulo") && animator.GetBool("MovimientoEnAccion") == true){
				animator.SetBool("enEsquivar", true);
		}else
		if (Input.GetButtonUp("Circulo") && animator.GetBool("MovimientoEnAccion") == true){
					animator.SetBool("enEsquivar", false);
		}
		
		
	
		if (Input.GetButtonDown("Circulo") && !animator.GetBool("MovimientoEnAccion")){
				animator.SetBool("enEsquivar", true);
					
		}else if (Input.GetButtonUp("Circulo") && !animator.GetBool("MovimientoEnAccion")){
			animator.SetBool("enEsquivar", false);
		}
		
		//-------------------------
//		CAMBIO MOVIMIENTO (CUADRADO)
		//-------------------------
		
		if (Input.GetButtonDown("Cuadrado") && !animator.GetBool("MovimientoEnAccion")){
				animator.SetBool("MovimientoEnAccion", true);
					
		}else if ((Input.GetButtonDown("Cuadrado") && animator.GetBool("MovimientoEnAccion") == true)){
			animator.SetBool("MovimientoEnAccion", false);
		}
		
		
		
		//-------------------------
		//		GOLPES:
		//-------------------------
		
		if (Input.GetButtonDown("XPs3")){
			if(animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Dos Manos")){
			
				// Stick zones tested in order, first match wins; the diagonals overlap the
				// straight zones, so reordering changes which trigger fires.
				if (joystickHorizontal > 0.5f && joystickVertical >= -0.3f && joystickVertical <= 0.3f){
					animator.SetTrigger("GolpeDerecho");
				}else if (joystickHorizontal < .90f && joystickHorizontal > 0.30f && joystickVertical > 0.5f || joystickVertical < .90f && joystickVertical > 0.30f  && joystickHorizontal > 0.5f || (joystickVertical > .75f && joystickHorizontal > 0.83f)){
					animator.SetTrigger("GolpeSuperiorDerecho");
				}else if (joystickVertical > 0.5f && joystickHorizontal >= -0.3f && joystickHorizontal <= 0.3f){
					animator.SetTrigger("GolpeSuperior");
				}else if (joystickHorizontal > -0.90f && joystickHorizontal < -0.3f && joystickVertical > 0.5f || joystickVertical < .90f && joystickVertical > 0.30f  && joystickHorizontal < -0.5f || (joystickVertical > .75f && joystickHorizontal < -0.83f)){
					animator.SetTrigger("GolpeSuperiorIzquierdo");
				}else if (joystickHorizontal < -0.5f && joystickVertical >= -0.3f && joystickVertical <= 0.3f){
					animator.SetTrigger("GolpeIzquierdo");
				}else if (joystickHorizontal > -0.90f && joystickHorizontal < -0.3f && joystickVertical < -0.5f || joystickVertical > -0.90f && joystickVertical < -0.3f  && joystickHorizontal < -0.5f || (joystickVertical < -.75f && joystickHorizontal < -0.83f)){
					animator.SetTrigger("GolpeInferiorIzquierdo");
				}else if (joystickVertical < -0.5f && joystickHorizontal >= -0.3f && joystickHorizontal <= 0.3f){
					animator.SetTrigger("GolpeInferior");
				}else if(joystickHorizontal < .90f && joystickHorizontal > 0.30f && joystickVertical < -0.5f || joystickVertical > -.90f && joystickVertical < -0.30f    && joystickHorizontal >0.5f || (joystickVertical < -.75f && joystickHorizontal > 0.83f)){
					animator.SetTrigger("GolpeInferiorDerecho");
				}else if (joystickHorizontal == 0 && joystickVertical == 0){
					animator.SetBool("enGolpe" , false);
				}
				
		}
		}
		
		// enCualquierGolpe is true only while layer 1 is outside both hit states in this mode; the
		// prints run every frame.
		if (animator.GetBool("MovimientoEnAccion") == true && !animator.GetBool("lanza")){
			
			if (animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Una Mano") || animator.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.En Golpe Dos Manos")){
				animator.SetBool("enCualquierGolpe",false);
				print("trompeta");
			}else{
				animator.SetBool("enCualquierGolpe",true);
				print("corneta");
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Started as a coroutine; the 0.74 s wait lets the throw animation reach release before the
	/// spear spawns.
	/// </summary>
	public virtual IEnumerator DisparoLanza() {
		
		animator.SetTrigger("disparoLanza");
		yield return new WaitForSeconds(0.74f);
		
		
		Rigidbody clone;
		clone = (Rigidbody)Instantiate(lanzaP, lanza.position, lanza.rotation);
		// Negative Y, opposite to the arrow, so the spear prefab is expected to face the other
		// way.
		clone.AddRelativeForce(new Vector3(0,-fuerzaDisparo,0),ForceMode.VelocityChange);
	}
    		
}
