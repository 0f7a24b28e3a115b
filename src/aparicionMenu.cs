/*
 * Runs a touch-driven main menu of four physical faces. A touch that ends on a face kicks that
 * face with an impulse and selects it. It then starts easing this object's transform toward a
 * fixed pose in front of the face while the face pulses between two colours. A touch that begins
 * on the already selected face enters it: new game, tutorial, options or quit. Update does all
 * this each frame only while menuActivado is set, and entering any face clears that flag. New game
 * goes through haPulsadoEnNuevoJuego, so PulsaNuevoJuego runs on the next frame and picks a scene
 * from saved PlayerPrefs values.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class aparicionMenu : MonoBehaviour {

	/// <summary>
	/// Components of the impulse given to a face when a tap selects it.
	/// </summary>
	public float ffx;
	public float ffy;
	public float ffz;

	public GameObject caraNuevoJuego;
	public GameObject caraTutorial;
	public GameObject caraOpciones;
	public GameObject caraSalir;

	public GameObject melodiaPrincipal;

	/// <summary>
	/// Gates all menu input and animation in Update. Start clears it, no method here sets it to
	/// true, and entering any face clears it again.
	/// </summary>
	public bool menuActivado;

	/// <summary>
	/// A selection tap leaves exactly one of these four set, and enfocarCaraMenu eases toward the
	/// face whose flag is set.
	/// </summary>
	public bool llevarCamaraANuevoJuego;
	public bool llevarCamaraATutorial;
	public bool llevarCamaraAOpciones;
	public bool llevarCamaraASalir;

	public bool haPulsadoEnNuevoJuego;

	/// <summary>
	/// Marks the face a tap last selected. puedoEntrarEnCaraMenu only enters a face whose flag is
	/// already set, so entering takes a second touch.
	/// </summary>
	public bool nuevoJuegoEstaSeleccionado;
	public bool tutorialEstaSeleccionado;
	public bool opcionesEstaSeleccionado;
	public bool salirEstaSeleccionado;

	public GameObject camaraPrincipal;
	public GameObject lanza;
	public GameObject menuPrincipal;

	public float tiempo=0.5f;
	public Color color0 = Color.grey;
	public Color color1 = Color.white;

	public GameObject sonidoCambio;
	public GameObject sonidoEntrar;

	/// <summary>
	/// These are the target positions for each face. They differ only in height, stepping down from
	/// 15.76 to 14.18, and all share rotacionBotonMenu.
	/// </summary>
	private Vector3 posicionNuevoJuego = new Vector3(-130.02f,15.76f,-62f);
	private Vector3 posicionTutorial = new Vector3(-130.02f,15.26f,-62f);
	private Vector3 posicionOpciones = new Vector3(-130.02f,14.64f,-62f);
	private Vector3 posicionSalir = new Vector3(-130.02f,14.18f,-62f);
	
	private Vector3 rotacionBotonMenu = new Vector3(5.377116f,152.203f,0f);

	public float velocidadPosicion=1.4f;
	public float velocidadRotacion=1.4f;
	/// <summary>
	/// Scales touch pixels to local units in moverCamaraConDedo. Start overwrites any inspector
	/// value with 0.00195.
	/// </summary>
	public float velocidadDesplazamiento;

	public bool hapulsadoenMenu;

	public int fingerCount;
	/// <summary>
	/// DondeToco and puedoEntrarEnCaraMenu share hit and ray. ray is kept as an object and cast
	/// back to Ray before each raycast.
	/// </summary>
	public RaycastHit hit;
	public object ray;

	public UnityEngine.UI.Image cortina;
	public GameObject titulo;
	public GameObject coliseo;
	public GameObject melodiapersonajes;
	public GameObject boomseleccion;
	public GameObject camaraprincipal;
	
	public UnityEngine.UI.Image franjaNegra1;
	public UnityEngine.UI.Image franjaNegra2;
	
	// Use this for initialization
	public virtual void Start () {
		menuActivado= false;
		velocidadDesplazamiento=0.001950f;
		hapulsadoenMenu= false;
		llevarCamaraANuevoJuego= false;
		llevarCamaraATutorial= false;
		llevarCamaraAOpciones= false;
	
	}
	
	// Update is called once per frame
	public virtual void Update () {						
				
				// Both branches run while their flag holds; haPulsadoEnNuevoJuego is cleared as
				// its coroutine starts, so that one starts only once per press.
				if(haPulsadoEnNuevoJuego){
					haPulsadoEnNuevoJuego=false;
					StartCoroutine(PulsaNuevoJuego());
				}
				
				if(menuActivado==true){
				DondeToco();
				enfocarCaraMenu();
				StartCoroutine(puedoEntrarEnCaraMenu());
				}
				
	}
	
	
	/// <summary>
	/// Each call covers Time.deltaTime * speed of the remaining gap, so the approach slows near the
	/// target and never quite lands. At 60 fps with speed 1.4 that is about 0.023 of the gap per
	/// frame. Vector3.Slerp treats positions as vectors from the world origin, so the path bends
	/// around the origin instead of running straight.
	/// </summary>
	public virtual void llevarCamaraACaraMenu(Vector3 posicion, Vector3 rotacion){
		
	transform.position = Vector3.Slerp(transform.position, posicion, Time.deltaTime * velocidadPosicion);
	transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(rotacion), Time.deltaTime * velocidadRotacion);
		
	}
	
	/// <summary>
	/// Moves along local Y opposite to touch 0's vertical motion. At the speed set in Start, a
	/// 100-pixel upward swipe moves this object down by 0.195 units.
	/// </summary>
	public virtual void moverCamaraConDedo(){
		
		if(Input.touchCount > 0){ 
			
			if(Input.GetTouch(0).phase == TouchPhase.Moved){	
				
				Vector2 desplazamiento = Input.GetTouch(0).deltaPosition;
					
				transform.Translate(0,-desplazamiento.y*velocidadDesplazamiento,0);
			}	
			
		}
		
	}
	
	/// <summary>
	/// Selects a face when a touch ends over it, using a raycast of up to 10000 units. It matches
	/// the hit collider by GameObject name, so renaming a face in the scene stops its selection.
	/// The hit face needs a Rigidbody, because the impulse goes through hit.rigidbody.
	/// </summary>
	public virtual void DondeToco(){
		
		foreach (Touch touch in Input.touches) {
           if(touch.phase == TouchPhase.Ended){
             ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			
						if (Physics.Raycast((Ray)ray, out hit, 10000)) {
					
							if (hit.collider.gameObject.name == "Cara Nuevo Juego" && menuActivado==true){
								// Applies the impulse at the hit point's x and y with z forced to
								// 0.
								hit.rigidbody.AddForceAtPosition(new Vector3(ffx,ffy,ffz),new Vector3(hit.point.x,hit.point.y,0), ForceMode.Impulse);
								sonidoCambio.audio.Play();
								// Each branch clears the other three camera and selection flags,
								// so only the tapped face stays chosen.
								llevarCamaraANuevoJuego=true;
								llevarCamaraAOpciones=false;
								llevarCamaraATutorial=false;
								llevarCamaraASalir=false;
								nuevoJuegoEstaSeleccionado=true;
								tutorialEstaSeleccionado=false;
								opcionesEstaSeleccionado=false;
								salirEstaSeleccionado=false;
							}
							
							if (hit.collider.gameObject.name == "Cara Que Es" && menuActivado==true){
								hit.rigidbody.AddForceAtPosition(new Vector3(ffx,ffy,ffz),new Vector3(hit.point.x,hit.point.y,0), ForceMode.Impulse);
								sonidoCambio.audio.Play();
								llevarCamaraANuevoJuego=false;
								llevarCamaraAOpciones=false;
								llevarCamaraATutorial=true;
								llevarCamaraASalir=false;
								nuevoJuegoEstaSeleccionado=false;
								tutorialEstaSeleccionado=true;
								opcionesEstaSeleccionado=false;
								salirEstaSeleccionado=false;
							}
							
							if (hit.collider.gameObject.name == "Cara Opciones" && menuActivado==true){
								hit.rigidbody.AddForceAtPosition(new Vector3(ffx,ffy,ffz),new Vector3(hit.point.x,hit.point.y,0), ForceMode.Impulse);
								sonidoCambio.audio.Play();
								llevarCamaraANuevoJuego=false;
								llevarCamaraAOpciones=true;
								llevarCamaraATutorial=false;
								llevarCamaraASalir=false;
								nuevoJuegoEstaSeleccionado=false;
								tutorialEstaSeleccionado=false;
								opcionesEstaSeleccionado=true;
								salirEstaSeleccionado=false;
							}
							
							if (hit.collider.gameObject.name == "Cara Salir" && menuActivado==true){
								hit.rigidbody.AddForceAtPosition(new Vector3(ffx,ffy,ffz),new Vector3(hit.point.x,hit.point.y,0), ForceMode.Impulse);
								sonidoCambio.audio.Play();
								llevarCamaraANuevoJuego=false;
								llevarCamaraAOpciones=false;
								llevarCamaraATutorial=false;
								llevarCamaraASalir=true;
								nuevoJuegoEstaSeleccionado=false;
								tutorialEstaSeleccionado=false;
								opcionesEstaSeleccionado=false;
								salirEstaSeleccionado=true;
							}
							
						}
			
           }
         }
		
	}
	
	
	public virtual void enfocarCaraMenu(){
		
		// t goes from 0 to 1 and back over 2 * tiempo seconds. With tiempo 0.5 and Time.time 0.7,
		// PingPong gives 0.3 and t is 0.6, so the chosen face sits 60% of the way from color0 to
		// color1.
		float t= Mathf.PingPong(Time.time, tiempo) / tiempo;
		if(llevarCamaraANuevoJuego==true){
						
						llevarCamaraACaraMenu(posicionNuevoJuego,rotacionBotonMenu);
		
						caraNuevoJuego.renderer.material.color = Color.Lerp(color0, color1, t);
						// The other faces are set back to color0, so a face chosen earlier stops
						// mid-pulse and shows color0 instead of its last tint.
						caraTutorial.renderer.material.color=color0;
						caraOpciones.renderer.material.color=color0;
						caraSalir.renderer.material.color=color0;
						
		}
		
		if(llevarCamaraATutorial==true){
			
						llevarCamaraACaraMenu(posicionTutorial,rotacionBotonMenu);
						caraTutorial.renderer.material.color = Color.Lerp(color0, color1, t);
						caraNuevoJuego.renderer.material.color=color0;
						caraOpciones.renderer.material.color=color0;
						caraSalir.renderer.material.color=color0;
						
		}
		
		
		if(llevarCamaraAOpciones==true){
			
						llevarCamaraACaraMenu(posicionOpciones,rotacionBotonMenu);
						caraOpciones.renderer.material.color = Color.Lerp(color0, color1, t);
						caraNuevoJuego.renderer.material.color=color0;
						caraTutorial.renderer.material.color=color0;
						caraSalir.renderer.material.color=color0;
						
		}
		
		if(llevarCamaraASalir==true){
			
						llevarCamaraACaraMenu(posicionSalir,rotacionBotonMenu);
						caraSalir.renderer.material.color = Color.Lerp(color0, color1, t);
						caraNuevoJuego.renderer.material.color=color0;
						caraOpciones.renderer.material.color=color0;
						caraTutorial.renderer.material.color=color0;
						
		}
		
	}
	
	
	/// <summary>
	/// Update starts this anew every frame while the menu is active. It runs straight through
	/// within that frame unless the quit branch reaches its yield. Entering needs a touch that
	/// begins on a face an earlier ended touch has already selected, so the first tap on a face
	/// only selects it.
	/// </summary>
	public virtual IEnumerator puedoEntrarEnCaraMenu(){
		
		foreach (Touch touch in Input.touches) {
           if(touch.phase == TouchPhase.Began){
			   
			   ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			
						if (Physics.Raycast((Ray)ray, out hit, 10000)) {
					
							if (hit.collider.gameObject.name == "Cara Nuevo Juego" && nuevoJuegoEstaSeleccionado==true){
	
								llevarCamaraANuevoJuego=false;
								melodiaPrincipal.audio.Stop();
								boomseleccion.audio.Play();
								camaraprincipal.GetComponent<Animator>().enabled=true;
								coliseo.animation.Play();
								melodiapersonajes.audio.Play();
								// Clearing menuActivado stops further menu input. Update reads
								// haPulsadoEnNuevoJuego on the next frame, because this frame's
								// check has already run.
								menuActivado=false;
								haPulsadoEnNuevoJuego=true;
							
							}
							
							if (hit.collider.gameObject.name == "Cara Que Es" && tutorialEstaSeleccionado==true){
	
								// The tutorial and options faces only set a flag on the
								// accionesMenu component of the object named Main camera.
								// GameObject.Find returns null if no object has that exact name.
								sonidoEntrar.audio.Play();
								((accionesMenu) GameObject.Find("Main camera").GetComponent(typeof(accionesMenu))).enTutorial=true;
								menuActivado=false;
							
							}
							
							if (hit.collider.gameObject.name == "Cara Opciones" && opcionesEstaSeleccionado==true){
								
								sonidoEntrar.audio.Play();
								((accionesMenu) GameObject.Find("Main camera").GetComponent(typeof(accionesMenu))).enOpciones=true;
								menuActivado=false;
							
							}
							
							if (hit.collider.gameObject.name == "Cara Salir" && salirEstaSeleccionado==true){
	
								// The curtain animation and sound start, then the coroutine waits
								// 2 seconds before quitting. Application.Quit does nothing inside
								// the editor.
								cortina.GetComponent<Animator>().Play("Fin Escena Cortina");
								sonidoEntrar.audio.Play();
								menuActivado=false;
								yield return new WaitForSeconds(2);
								Application.Quit();
							}
							
						}
			
           }
         }
			
	}
	
	
	/// <summary>
	/// Loads the scene whose name matches one of the five listed tutorial names. Any other name
	/// falls through the switch and loads nothing.
	/// </summary>
	public virtual void DimeQueEscenaDebeCargar(string nombreEscenaGuardada){
		
		switch (nombreEscenaGuardada) {
		
		case "Tutorial Movimientos 2":
			
			Application.LoadLevel ("Tutorial Movimientos 2");

			break;
			
		case "Tutorial Golpes 1":
			
			Application.LoadLevel ("Tutorial Golpes 1");

			break;
			
		
			case "Tutorial Golpes 2":
			
			Application.LoadLevel ("Tutorial Golpes 2");

			break;
			
			case "Tutorial Final":
			
			Application.LoadLevel ("Tutorial Final");

			break;
			
			case "Escenario de Combate Tutorial":
			
			Application.LoadLevel ("Escenario de Combate Tutorial");

			break;
		
		}	
	}
	
	
	
	/// <summary>
	/// Branches on the saved int juego_iniciado_demo, which PlayerPrefs.GetInt reports as 0 when
	/// the key is absent. With 0 it plays the start animation and opens character selection after 5
	/// seconds. With 1 it also plays the curtain save animation and, after 8 seconds, loads the
	/// scene named by nombreUltimoTutoFinalizado. Any other value only hides the title.
	/// </summary>
	public virtual IEnumerator PulsaNuevoJuego(){
		
				titulo.active=false;
				
			if(PlayerPrefs.GetInt("juego_iniciado_demo")==0){
						
						camaraprincipal.GetComponent<Animator>().Play("Empezar Juego");
						
						yield return new WaitForSeconds(5);
						
						Application.LoadLevel("Seleccion de personaje");
					
				}
			
				
			else if(PlayerPrefs.GetInt("juego_iniciado_demo")==1){

						camaraprincipal.GetComponent<Animator>().Play("Empezar Juego");
						cortina.GetComponent<Animator>().Play("Fin Escena Autoguardar");
						yield return new WaitForSeconds(8);
						
						DimeQueEscenaDebeCargar(PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
									
						
				}
			

	
		
		
	}
	
}
