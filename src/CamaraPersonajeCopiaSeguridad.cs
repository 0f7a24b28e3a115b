/*
 * Drives a third-person camera each frame in LateUpdate, chosen by two flags: the static
 * perseguirPersonaje lets the camera run at all, and the animator bool "MovimientoEnAccion" picks
 * between a follow/orbit mode and an action mode. Follow mode reads horizontal mouse or touch drag
 * into a yaw, picks a distance and height preset from stairs, door and pause-menu state, then
 * pulls the camera toward the player when a linecast hits geometry. Action mode turns the
 * character with the drag and hands off to LlevarCamaraAccion, which moves toward bow, lance or
 * action anchors. Start must run first because it fills every anchor Transform with
 * GameObject.Find.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


[System.Serializable]
public class CamaraPersonajeCopiaSeguridad : MonoBehaviour {

		
		/// <summary>
		/// Layer mask passed to every Physics.Linecast here, so it lists the layers that count as
		/// walls.
		/// </summary>
		public LayerMask ignoreCapa;
		public Vector3 offsetACamPosNormal;
		public float distanciaOffsetACamPosNormal;
		public float distanciaDesdeCamPos;
		public Vector3 posicionRelativa;
		public Vector3 lookAtRelativo;
		public Vector3 posicionRespectoAlCamPos; 
		public float posX, posY, posZ;
		public float distance = 10.0f;
		public Transform cabeza;
		public int velocidadX = 20;
		public static bool cambiarSonidosPublico;
		public static bool empiezaElCombate;
		public GameObject jaula2;
		public bool permitirRotarCamara;

		/// <summary>
		/// Static, so other scripts share it; while true, follow mode uses the orbit placement even
		/// without a rotation drag.
		/// </summary>
		public static bool tocaPared;
		
		/// <summary>
		/// Working distance and height; LateUpdate overwrites these each frame from the presets
		/// below (normal, stairs, far, main door).
		/// </summary>
		public float distanciaCamara=3.25f;
		public float distanciaCamaraNormal=3.25f;
		public float distanciaCamaraAccion=1;		
		public float distanciaCamaraEnEscalera=2.3f;
		public float distanciaCamaraAlejada=4.7f;
		public float distanciaCamaraPuertaPrincipal=4.7f;
		public float distanciaRectificadoMuro=0.1f;
		public float alturaRectificado=0.1f;
		
		public float alturaCamara=1.5f;
		public float alturaLookAt=-0.25f;
		public float distanciaLookAt;
		public float alturaCamaraNormal=1.5f;
		public float alturaLookAtNormal=-0.25f;
		public float alturaCamaraAlejada=2;
		public float alturaLookAtAlejada=-0.6f;
		public float alturaCamaraPuertaPrincipal=2;
		public float alturaLookAtPuertaPrincipal=-0.6f;
		
		/// <summary>
		/// Sideways offset in the orbit formula; positive values move the camera to the player's
		/// left.
		/// </summary>
		public float desplazamientoCamara;
		public float alturaCamaraManual;
		
		
		/// <summary>
		/// Drag for the current frame, in pixels, from the mouse or from the touch whose fingerId
		/// matches botonRotarCamara.IdDedo; zeroed when no rotation drag is active.
		/// </summary>
		public Vector3 delta;
		public Transform wallReciver;
		public Vector3 offset = new Vector3 (0, 15, 0);
		public Vector3 lookDir;
		public Vector3 targetPosition;
		public Vector3 velocityCamSmooth = Vector3.zero;

		/// <summary>
		/// Smooth time in seconds for SmoothDamp when the camera is pulled in front of a wall.
		/// </summary>
		public float suavidadAcercamiento=0.5f;
		public float suavidadCamPosAccion=0.3f;
		/// <summary>
		/// Player position raised by alturaCamara; the camera orbits, looks at and linecasts from
		/// this point.
		/// </summary>
		public Vector3 offsetPersonaje;
		public RaycastHit golpeConMuro;
		public GUITexture BotonChangeCamara;
		public static bool enPasillo;
		public static bool enAlgunaHabitacion;
		
		//VARIABLES QUE CARACTERIZAN LA ROTACION MANUAL DE LA CAMARA
		public float distanciaCamaraManual=5;
		public float velocidadRotacionManual=100;
		/// <summary>
		/// Accumulated yaw in degrees: each frame's horizontal drag in follow mode is added and
		/// nothing here resets it, so the orbit angle persists across mode changes.
		/// </summary>
		private float x = 0.0f;
		private float y = 0.0f;
		public float suavidadRotarCamaraManual=0.1f;
		public float fuerzaDesplazamientoCamaraAccion=0.1f;
		public float agilidadRotarSobreSiMismo=0.1f;
		public float suavidadRotarCamaraAccion=0.1f;		
		/// <summary>
		/// Smoothed copy of x that the camera rotation actually uses; xVelocity is its SmoothDamp
		/// state.
		/// </summary>
		private float xSmooth;		
		private float xSmoothAccion;
		
		private float xVelocityCamPosAccion;
		private float yVelocityCamPosAccion;
		private float xVelocity;
		private float xVelocityAccion;
		/// <summary>
		/// Wall-avoidance position carried between frames so the pull-in can be smoothed.
		/// </summary>
		private Vector3 posSmooth = Vector3.zero;
		private Vector3 posVelocity = Vector3.zero;
		
		public static bool camaraCinematografica;
		
		public Transform CamPosNormal;
		public Transform CamPosAccion;
		public Transform CamPosArco;
		public Transform CamPosLanza;
		public Transform lookAtEnAtaque;
		public Transform lookAtArco;
		public Transform lookAtLanza;
		public Transform torsoPersonaje;
		public float suavidadLookAt;
		public float suavidadLookAtAccion;
		public float suavidadLerpAccion;
		public float suavidadLerpNormal;
		public float suavidadLerpRotandoCamara;
		public bool chocandoConMuro;


		public float rotacionPersonajeAccion;
		public float rotacionPersonajeAccion2;
		public float rotacionArcoX;
		
		public Transform personaje;

		public GameObject rey;
		
		public float vertical;
		public float fieldOfViewAlterno;
		
		/// <summary>
		/// Gates all of LateUpdate; while false the camera is left wherever other code puts it.
		/// </summary>
		public static bool perseguirPersonaje;
		
		public bool posicionAccionCorriendo;
		public bool puedoAumentar;
		public UnityEngine.UI.Image rotarCamara;
		
		public Transform puntoZombi;
		public GameObject zombieGordoPrefab;
		//Esto es para hacer la prueba de los waypoints
		public GUIText prueba;
		
		/// <summary>
		/// Mouse position from the previous frame; the mouse drag is the difference from it, so it
		/// is refreshed every frame.
		/// </summary>
		public Vector3 lastpos = Vector3.zero;
		/// <summary>
		/// While true, LateUpdate keeps starting ReposisionarCamara; the coroutine clears it after
		/// half a second.
		/// </summary>
		public bool entraReposisionarCamara=true;
		public float mentiendeONo;
		public float valorLerp;
		/// <summary>
		/// How far the action camera is pulled back toward the player from a wall hit point.
		/// </summary>
		public float tempDistance2;

		
		/// <summary>
		/// CamPosNormal and wallReciver are detached first so they stop inheriting the player's
		/// movement; every Find below throws if its named object is absent from the scene.
		/// </summary>
		public virtual void  Start (){
			CamPosNormal.parent=null;
			wallReciver.parent=null;
				
			entraReposisionarCamara=true;
			empiezaElCombate=false;
					// Replaces the inspector reference with the scene object of that name and
					// snaps the camera to it.
					CamPosNormal = GameObject.Find ("CamPosNormal").transform;		
					transform.position = CamPosNormal.position;

			// jaula2 is only looked up in this level; elsewhere AbrirJaula and ActivarBotones rely
			// on the inspector value.
			if(Application.loadedLevelName=="Escenario de Combate Tutorial")
			jaula2 = GameObject.Find("Puerta_Zombie_2");
			personaje=GameObject.FindWithTag("Player").GetComponent<Transform>();
			
			CamPosAccion = GameObject.Find("CamPosEnAccion").GetComponent<Transform>();
			CamPosArco= GameObject.Find("CamPosArco").GetComponent<Transform>();
			CamPosLanza= GameObject.Find("CamPosLanza").GetComponent<Transform>();
			lookAtEnAtaque=GameObject.Find("LookAtEnAtaque").GetComponent<Transform>();
			lookAtArco= GameObject.Find("LookAtArco").GetComponent<Transform>();
			lookAtLanza=GameObject.Find("LookAtLanza").GetComponent<Transform>();
			
				rey=GameObject.Find("Personaje Rey");
				rotarCamara=GameObject.Find("Rotar Camara").GetComponent<Image>();

			
			perseguirPersonaje = true;
			cabeza  = GameObject.FindWithTag("Cabeza Personaje").transform;
			
			
			// Seeds the follow direction with the player's facing before the first LateUpdate.
			lookDir = personaje.forward;
			camaraCinematografica=false;
		}
		
		//ACTIVAR Y DESACTIVAR LOS JOYSTICKS
		public virtual void  ActivarPerserguirPersonaje (){
	
			// Restores player control: joystick back on, letterbox bars closed, follow mode on,
			// interface shown, and the tutorial label filled with a translated hint.
			Jugabilidad.palancaJoystick.enabled=true;
			Jugabilidad.baseJoystick.enabled=true;
			SeltanixPersoanje.animPersonaje.SetBool("entraEnAnimacionCamara",false);
			
		Jugabilidad.franjaNegra1.animation.Play("Animacion Franja Negra 1 Cerrar");
		Jugabilidad.franjaNegra2.animation.Play("Animacion Franja Negra 2 Cerrar");
		
			
			CamaraPersonajeCopiaSeguridad.perseguirPersonaje=true;
			Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
			cargarTutorial.etiquetaInformativa.active=true;
			cargarTutorial.textoEtiqueta.active=true;

			cargarTutorial.activarRotarCamara=true;
			CargarIdiomaEtiquetaImformativa(SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.moverPersonaje=true;
			
			Jugabilidad.botonMovimientosEspeciales.image.enabled=true;
	
	
		}
		
		/// <summary>
		/// The text is chosen from SeleccionDeIdiomas.indiceIdioma itself; index 0, 1 or 2 picks
		/// Spanish, English or French, and any other value leaves the label unchanged.
		/// </summary>
		public virtual void  CargarIdiomaEtiquetaImformativa ( int indiceIdioma  ){
			int switchVar = SeleccionDeIdiomas.indiceIdioma;
			if (switchVar == 0) {
					cargarTutorial.textoEtiqueta.text = "¡Recoge el Arma!";
			} else if (switchVar == 1) {
					cargarTutorial.textoEtiqueta.text = "¡Catch The Weapon!";
			} else if (switchVar == 2) {
					cargarTutorial.textoEtiqueta.text = "¡Ramasses l´arme!";
			} 
			}
		
		public virtual void  DesactivarPerserguirPersonaje (){
			
			perseguirPersonaje=false;
	
		}
		
		// funcion para abrir la jaula donde se encuentra el personaje //se abre despues de la escena inicial
		public virtual void  AbrirJaula (){
			// Opens the cage animation; the follow flag cleared here belongs to CamaraPersonaje.
			collPuertaPrincipalColiseo1.puedeEntrar=false;
				Animator animacionJaula1 = jaula2.GetComponent<Animator>();
				animacionJaula1.Play("Abrir Jaula 2");
				CamaraPersonaje.perseguirPersonaje=false;

		}
		
		
		
		public virtual void  ActivarBotones (){
			// Starts the fight: closes the cage, closes the letterbox bars, re-enables movement
			// and the interface, and shows the action button only if the animator's "sinArmas" is
			// false.
			Jugabilidad.enAlgunColliderTutorial=false;
			cambiarSonidosPublico=true;
			empiezaElCombate=true;
			collPuertaPrincipalColiseo1.empiezaAContar=true;
			Animator animacionJaula1 = jaula2.GetComponent<Animator>();
				animacionJaula1.Play("Cerrar Jaula 2");
				
			Jugabilidad.franjaNegra1.animation.Play("Animacion Franja Negra 1 Cerrar");
			Jugabilidad.franjaNegra2.animation.Play("Animacion Franja Negra 2 Cerrar");
			
			
			CamaraPersonaje.perseguirPersonaje=true;
			Jugabilidad.palancaJoystick.enabled=true;
			Jugabilidad.baseJoystick.enabled=true;
			Jugabilidad.moverPersonaje=true;
			
			Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
			if(Jugabilidad.animPersonaje.GetBool("sinArmas")==false)
				Jugabilidad.botonAccion.gameObject.SetActive(true);
			
			cargarTutorial.activarRotarCamara=true;
			
			// The special-moves button is only switched on in the tutorial combat level.
			if(Application.loadedLevelName=="Escenario de Combate Tutorial")
			Jugabilidad.botonMovimientosEspeciales.image.enabled=true;
			
			Jugabilidad.barraVidaPersonaje.active=true;
		}

		public virtual void  AnimacionRey (){

			rey.animation.Play("Rey levantandose");
			
		}
		
		
				//para que ponga la camara detras del personaje
		public virtual IEnumerator ReposisionarCamara (){

		// Places the anchor one world unit behind the player along world -Z at camera height, so
		// the reset ignores the player's facing.
		CamPosNormal.transform.position=personaje.position+new Vector3(0,alturaCamara,0)- Vector3.forward * 1;
		
		transform.position=CamPosNormal.transform.position;
		// LateUpdate starts a new copy every frame until this flag drops, so the snap repeats for
		// roughly half a second.
		yield return new WaitForSeconds(0.5f);
		entraReposisionarCamara=false;

		}
		
		
		
				//funcion para actualizar camara
		public virtual void  LateUpdate (){
			if(entraReposisionarCamara) StartCoroutine(ReposisionarCamara());
			
			
			
			
			// Key H forces the far camera preset through menuPausa.contCamara = 1.
			if(Input.GetKeyDown(KeyCode.H)) menuPausa.contCamara=1;
			
			//si la camara debe estar controlada por el jugador
			if(perseguirPersonaje==true)
			{
					// Follow mode; CamPosNormal is unparented again in case action mode parented
					// it to the player.
					if(!Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion"))
					{
						CamPosNormal.parent=null;

							// Rotation input only counts while the rotate control is being
							// dragged.
							if(botonRotarCamara.camaraMoviendose && botonRotarCamara.tocoBotonRotarCamara==true){
							
								if(botonRotarCamara.haTocadoConRaton==true)
								{
						
								// Mouse drag is the per-frame pixel difference from lastpos.
								delta = Input.mousePosition - lastpos;
								}
								else
								{
									// Only the finger that started the rotate gesture is read, so
									// other touches cannot steer the camera.
									foreach (Touch touch in Input.touches) {
									
										if(botonRotarCamara.IdDedo==touch.fingerId)
											{
											delta = touch.deltaPosition;
										}
									}
								
								
								}
								
								
							}
							else
							{
								delta=new Vector3(0,0,0);
							}
							
							// Only horizontal drag is used, one degree of yaw per pixel before
							// smoothing.
							x+= delta.x;
							//distancia absoluta del ultimo punto tocado
							lastpos = Input.mousePosition;
						
						
						
						//esto es para pasar la camara en las escaleras
						if(Jugabilidad.estaEnEscaleras==true)
						{
							// Stairs win over the pause-menu preset; otherwise contCamara 0 picks
							// the door or normal preset and 1 the far preset.
							distanciaCamara= distanciaCamaraEnEscalera;
							alturaCamara= alturaCamaraNormal;
							alturaLookAt=alturaLookAtNormal;
						}
						else  if(menuPausa.contCamara==0)
						{
							if(collPuertaPrincipalColiseo1.dentroPuerta==true)
							{
								distanciaCamara=distanciaCamaraPuertaPrincipal;
								alturaCamara= alturaCamaraPuertaPrincipal;
								alturaLookAt=alturaLookAtPuertaPrincipal;
							}
							else
							{
								distanciaCamara=distanciaCamaraNormal;
								alturaCamara=alturaCamaraNormal;
								alturaLookAt=alturaLookAtNormal;
							}
						}
						
						else if(menuPausa.contCamara==1)
						{
							distanciaCamara=distanciaCamaraAlejada;
							alturaCamara=alturaCamaraAlejada;
							alturaLookAt=alturaLookAtAlejada;
						}
						else
						{
				// Any other contCamara value keeps the previous distances and only logs the door
				// flag.
				print(collPuertaPrincipalColiseo1.dentroPuerta);}
				
						offsetPersonaje = personaje.position + new Vector3(0,alturaCamara,0);
						
						// wallReciver is aimed before being moved, so its facing points at
						// CamPosNormal as seen from its previous position.
						wallReciver.LookAt(CamPosNormal.position);
						wallReciver.position=offsetPersonaje;
						
						
						
		
			
						// Horizontal unit vector from the camera toward the raised player point,
						// e.g. camera (0,2,-3), target (0,1.5,0) gives (0,-0.5,3), flattened and
						// normalized to (0,0,1).
						lookDir = offsetPersonaje- transform.position;
						lookDir.y = 0;
						lookDir.Normalize();
			
						// Orbit placement while dragging or touching a wall, otherwise trail
						// behind the player.
						if(botonRotarCamara.rotandoCamara==true || tocaPared==true)
						{
							xSmooth =Mathf.SmoothDamp(xSmooth,x,ref xVelocity,suavidadRotarCamaraManual);
							Quaternion spinRotation = Quaternion.Euler(0,xSmooth,0);
							// Example: xSmooth 90, offset 0, distance 3.25 rotates (0,0,-3.25) to
							// (-3.25,0,0), so the camera sits west of the player facing east.
							Vector3 position1 = spinRotation*new Vector3(-desplazamientoCamara,0,-distanciaCamara)+ offsetPersonaje;
							
							transform.rotation=spinRotation;
							transform.position=position1;	
						}
						else
						{
							// Keeps the camera's current bearing at a fixed horizontal distance,
							// e.g. (0,1.5,-3.25) for the vector above.
							transform.position = offsetPersonaje - lookDir * distanciaCamara;
							// Aiming 0.4 units to the player's right puts the player slightly left
							// of screen centre.
							transform.LookAt(offsetPersonaje+ personaje.right * 0.4f);
						}
						
						
						
						// Checks whether geometry on ignoreCapa lies between the raised player
						// point and the camera.
						if(Physics.Linecast(offsetPersonaje, transform.position, out golpeConMuro, ignoreCapa))
						{
							print("tocaPared");
						
							// On the first blocked frame smoothing starts from the current camera
							// position, so the pull-in does not jump.
							if(tocaPared==false) posSmooth=transform.position;
							tocaPared=true;
							
							Quaternion rotacion =Quaternion.LookRotation(offsetPersonaje - transform.position);
							
							// Distance to the hit point measured at the camera's height, minus a
							// margin; e.g. a wall 2 units away with margin 0.1 gives 1.9.
							float distancia=Vector3.Distance(offsetPersonaje, new Vector3(golpeConMuro.point.x,
							transform.position.y,
							golpeConMuro.point.z))
							-distanciaRectificadoMuro;
							
							// Target point on the camera-to-player line, distancia units back from
							// the player.
							Vector3 distacniaSuavizar=offsetPersonaje-rotacion * Vector3.forward *distancia;
							
							posSmooth = Vector3.SmoothDamp(posSmooth, distacniaSuavizar, ref 
							velocityCamSmooth,suavidadAcercamiento);//SmoothDamp acerca suavente
							transform.position = posSmooth;
						
						}
						else
						tocaPared=false;
					
						Debug.DrawLine(offsetPersonaje, transform.position);
				}
				else
				{
						//variables para rotar la camara pulsando sobre algun punto de la pantalla
							if(botonRotarCamara.camaraMoviendose && botonRotarCamara.tocoBotonRotarCamara==true && menuPausa.enPausa==false ){
							
								// In action mode the drag turns the character instead of the
								// camera, and is ignored while the game is paused.
								if(botonRotarCamara.haTocadoConRaton==true)
								{
						
								delta = Input.mousePosition - lastpos;
								}
								else
								{
									foreach (Touch touch in Input.touches) {
										if(botonRotarCamara.IdDedo==touch.fingerId)
										{
											delta.x = touch.deltaPosition.x;
											delta.y = touch.deltaPosition.y;
										}
									}
								
								
								}
							}
							else
							{
								delta=new Vector3(0,0,0);
							}
						
						//distancia absoluta del ultimo punto tocado
						lastpos = Input.mousePosition;
						
						
						
						if(delta.x!=0)
						{
						// Animator damp time is agilidadRotarSobreSiMismo while turning and 0.2
						// seconds while easing back to zero.
						Jugabilidad.animPersonaje.SetFloat("GirarseSobreSiMismo",delta.x,
						agilidadRotarSobreSiMismo,Time.deltaTime);	
						
						}	
						else
						{
						Jugabilidad.animPersonaje.SetFloat("GirarseSobreSiMismo",delta.x,
						0.2f,Time.deltaTime);	
						}
						
						
						// Smooths the raw per-frame drag so the character turn accelerates
						// gradually.
						xSmoothAccion=Mathf.SmoothDamp(xSmoothAccion,delta.x,ref xVelocityAccion,suavidadRotarCamaraAccion);
						
						// Adds to the character's yaw each frame, e.g. a smoothed drag of 10 with
						// strength 0.1 turns it 1 degree per frame.
						float rotacionPersonaje =personaje.transform.eulerAngles.y + xSmoothAccion*fuerzaDesplazamientoCamaraAccion;
						personaje.transform.eulerAngles=new Vector3(personaje.transform.eulerAngles.x, rotacionPersonaje, personaje.transform.eulerAngles.z); 
						
						if(Jugabilidad.preparandoGolpe==false)
						{
						lastpos = Input.mousePosition;
						}
						
						// Camera placement for action mode is delegated after the character has
						// been turned.
						LlevarCamaraAccion();
						
		}
			}
		
}
			
		//Funcion llamada en el Late Update en el modo de accion
		public virtual void  LlevarCamaraAccion (){
			// Recomputed here so the action camera uses this frame's player position.
			offsetPersonaje = personaje.position + new Vector3(0,alturaCamara,0);
			
			// If a wall blocks the line to CamPosAccion and the player is shooting, none of the
			// later branches run and the camera stays put this frame.
			if(Physics.Linecast(offsetPersonaje, CamPosAccion.position, out golpeConMuro,ignoreCapa))	
			{	
			wallReciver.position=golpeConMuro.point;
		
			wallReciver.LookAt(CamPosAccion.position);
			
				if(Jugabilidad.animPersonaje.GetBool("enDisparo")==false)
				{
				Vector3 lastPoint = golpeConMuro.point;
				// Backs off from the hit point toward the player by tempDistance2 along the line
				// from CamPosAccion.
				Vector3 point = lastPoint - wallReciver.forward*tempDistance2;
				// A smooth time of one frame makes this follow the target almost immediately.
				transform.position = Vector3.SmoothDamp(transform.position, point, ref velocityCamSmooth, Time.deltaTime);
				Quaternion lookRot = Quaternion.LookRotation(lookAtEnAtaque.position - transform.position);
				// Turns a fraction of the way each frame, deltaTime times suavidadLookAtAccion, so
				// larger values aim faster.
				transform.rotation = Quaternion.Slerp(transform.rotation, lookRot, Time.deltaTime * suavidadLookAtAccion);
				
				}
			}
			
			else if(Jugabilidad.animPersonaje.GetBool("enDisparo")==true
			&& Jugabilidad.arco==true)
			{
			// Bow aiming glides toward CamPosArco and looks at lookAtArco.
			transform.position=Vector3.Slerp(transform.position, CamPosArco.position, suavidadLerpAccion*Time.deltaTime);
			Quaternion lookRot = Quaternion.LookRotation(lookAtArco.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookRot, Time.deltaTime * suavidadLookAtAccion);
			
			}
			else if(Jugabilidad.animPersonaje.GetBool("enDisparo")==true
			&& Jugabilidad.lanza==true)
			{
			transform.position=Vector3.Slerp(transform.position, CamPosLanza.position, suavidadLerpAccion*Time.deltaTime);
			// Lance aiming moves to CamPosLanza but keeps looking at the general attack target.
			Quaternion lookRot = Quaternion.LookRotation(lookAtEnAtaque.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookRot, Time.deltaTime * suavidadLookAtAccion);
			
			}
			else
			{
			// With no wall and no shot the camera orbits at the yaw left over from follow mode,
			// since x is not changed in action mode.
			xSmooth =Mathf.SmoothDamp(xSmooth,x,ref xVelocity,suavidadRotarCamaraManual);
			Quaternion spinRotation = Quaternion.Euler(0,xSmooth,0);
			Vector3 position1 = spinRotation*new Vector3(-desplazamientoCamara,0,-distanciaCamara) + offsetPersonaje;
			
			transform.rotation=spinRotation;
			transform.position=position1;
			
			}
			// Parented every action frame so the normal anchor travels with the player until
			// follow mode detaches it again.
			CamPosNormal.parent=personaje;
				 
		}
		
		public  virtual  void Main (){
		
		}
}
