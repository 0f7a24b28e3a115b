/*
 * A third-person follow camera that orbits a pivot transform (CamPos) around a point above the
 * player and smooth-damps the real camera behind that pivot. Start finds its scene objects by name
 * and detaches the pivot and the ray probe from their parents. Each LateUpdate, while the static
 * perseguirPersonaje is true, it reads a drag delta and picks distance and height from the stairs,
 * menu and action state. It then orbits the pivot and line-casts to the probe to detect walls
 * before moving the camera. The other methods switch perseguirPersonaje, and setting
 * entraReposisionarCamara makes the pivot snap in front of or behind the character for one second.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class CamaraPersonaje : MonoBehaviour
{
	/// <summary>
	/// Orbit pivot kept distanciaCamPos from offsetPersonaje and aimed at it; the camera target
	/// sits further back along its forward.
	/// </summary>
	public Transform CamPos;
	public Transform personaje;
	public Transform cinturaPersonaje;
	public Transform puntoMira;
	/// <summary>
	/// Passed as the Linecast layer mask, so only colliders on layers included here count as walls.
	/// </summary>
	public LayerMask ignoreCapa;
	public GameObject rey;
	public GameObject jaula2;

	/// <summary>
	/// Rewritten every following frame from one of the mode distances below.
	/// </summary>
	public float distanciaCamaraActual;
	public float distanciaCamPos = 1;
	public float distanciaCamara = 3.25f;
	public float distanciaCamaraNormal = 0.6f;
	public float distanciaCamaraAccion = 0.5f;
	public float distanciaCamaraEnEscalera = 0.6f;
	public float distanciaCamaraAlejada = 1.8f;
	public float distanciaCamaraPuertaPrincipal = 1.6f;

	public float distanciaRectificadoMuro = 1.2f;
	/// <summary>
	/// Subtracted along the probe's forward, which points toward the character, so -0.1 puts the
	/// camera target 0.1 units from the hit point toward the character.
	/// </summary>
	public float distanciaRectificadoMuro2 = -0.1f;

	public float alturaCamara = 1.5f;
	public float alturaLookAt = -0.25f;
	public float alturaCamaraNormal = 1.5f;
	public float alturaLookAtNormal;
	public float alturaCamaraAlejada = 1.5f;
	public float alturaLookAtAlejada = -0.6f;
	public float alturaCamaraPuertaPrincipal = 1f;
	public float alturaLookAtPuertaPrincipal = 0.2f;

	/// <summary>
	/// Targets for the sideways offsets; SmoothDesplazamientoCamara and SmoothDesplazamientoLookAt
	/// damp toward them over 0.4 and 0.3 seconds.
	/// </summary>
	public float desplazamientoCamaraActual;
	public float desplazamientoLookAtActual;
	public float desplazamientoCamaraNormal = 0.3f;
	public float desplazamientoCamaraStart;
	public float desplazamientoCamaraAccion = 0.4f;
	
	/// <summary>
	/// Overwritten in LateUpdate with 0.1 or 0.3 depending on the branch.
	/// </summary>
	public float suavidadAcercamiento = 0.2f;
	public float suavidadDistancia = 0.2f;

	public float limiteMinimoCamara = -60f;
	public float limiteMaximoCamara = 60f;

	public float velocidadRotacionManual = 0.5f;
	public float suavidadRotarCamaraManual = 0.1f;

	public float fuerzaDesplazamientoCamaraAccion = 0.3f;

	/// <summary>
	/// Passed as the Animator SetFloat damp time while the horizontal drag is non-zero.
	/// </summary>
	public int agilidadRotarSobreSiMismo = 5;

	private Vector3 offsetPersonaje;
	private RaycastHit golpeConMuro;
	/// <summary>
	/// Probe placed each frame where the camera would sit with no wall; its forward is reused when
	/// a wall is hit.
	/// </summary>
	public Transform posicionPuntoRayo;
	private Quaternion rotacionPuntoRayo;

	private Vector3 delta;

	/// <summary>
	/// Mouse position from the previous following frame, so the mouse delta covers a single frame.
	/// </summary>
	private Vector3 lastpos;

	private float x;
	private float y;

	private Quaternion rotacionCamPos;

	private Vector3 posicionCamara;
	private Quaternion rotacionCamara;

	private float xSmooth;
	private float ySmooth;

	private float distanciaSuave;

	private float xSmoothDesplazamientoCamara;
	private float xSmoothDesplazamientoLookAt;

	private float SmoothDesplazamientoCamara;
	private float SmoothDesplazamientoLookAt;

	private float xVelocityCamPosAccion;
	private float yVelocityCamPosAccion;

	private float xVelocity;
	private float yVelocity;
	private float xVelocityAccion;

	public float suavidadRotarCamaraAccion = 0.1f;

	private Vector3 posSmooth = Vector3.zero;
	private Vector3 posVelocity = Vector3.zero;

	private Vector3 lookDir = Vector3.zero;


	//ESTATICOS////////////////////////////////////////////////////////5
	[System.NonSerialized]
	public static bool camaraCinematografica = false;

	/// <summary>
	/// When false, vertical drag is ignored and the pivot only yaws.
	/// </summary>
	[System.NonSerialized]
	public static bool camara2Ejes;

	/// <summary>
	/// When true the vertical drag is used as-is; otherwise it is negated before pitching.
	/// </summary>
	[System.NonSerialized]
	public static bool invertirEje;	

	/// <summary>
	/// While true, LateUpdate starts a reposition coroutine every frame; each coroutine clears it
	/// one second later.
	/// </summary>
	[System.NonSerialized]
	public static bool entraReposisionarCamara;

	[System.NonSerialized] public static bool cambiarSonidosPublico;

	[System.NonSerialized] public static bool empiezaElCombate;

	[System.NonSerialized]
	public static bool perseguirPersonaje;

	[System.NonSerialized]
	public static bool enPasillo;

	[System.NonSerialized]
	public static bool enAlgunaHabitacion;

	/// <summary>
	/// Set every following frame from the Linecast result and read when placing the camera.
	/// </summary>
	[System.NonSerialized]
	public static bool tocaPared;

	[System.NonSerialized]
	public static Transform referenciaAndar;
	//ESTATICOS///////////////////////////////////////////////////////
	
	private Vector3 velocityCamSmooth = Vector3.zero;
	private float distanceSmooth;

	/// <summary>
	/// Per-frame fraction used to ease desplazamientoCamaraNormal.
	/// </summary>
	public float lerpCambioCam = 0.01f;

	public UnityEngine.UI.Image rotarCamara;

	/// <summary>
	/// GameObject.Find returns null for a missing name, so the GetComponent calls below throw if
	/// any named object is absent from the scene.
	/// </summary>
	void Start ()
	{
		CamPos = (Transform)GameObject.Find("CamPos").GetComponent(typeof(Transform));
		// Unparented so the character's motion does not drag the pivot; LateUpdate positions it
		// explicitly.
		CamPos.parent = null;
		
		entraReposisionarCamara = true;

		camara2Ejes = true;
		invertirEje = false;
		empiezaElCombate = false;

		// Only these scenes look up the cage that AbrirJaula and ActivarBotones animate.
		if(Application.loadedLevelName == "Escenario de Combate Tutorial" || Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo"))
			jaula2 = GameObject.Find("Puerta_Zombie_2");

		personaje = (Transform)GameObject.FindWithTag("Player").GetComponent(typeof(Transform));
		cinturaPersonaje = (Transform)GameObject.Find("Spine1").GetComponent(typeof(Transform));

		puntoMira = (Transform)GameObject.Find("Punto Mira").GetComponent(typeof(Transform));
		posicionPuntoRayo = (Transform)GameObject.Find("Posicion Punto Rayo").GetComponent(typeof(Transform));
		posicionPuntoRayo.parent = null;

		referenciaAndar = (Transform)GameObject.Find ("ReferenciaAndar").GetComponent(typeof(Transform));

		rotarCamara = (UnityEngine.UI.Image)GameObject.Find ("Rotar Camara").GetComponent (typeof(UnityEngine.UI.Image));

		perseguirPersonaje = true;	

		lookDir = personaje.right;

		camaraCinematografica = false;
	}

	//Activa las acciones del personaje por detrás de la camara
	void ActivarPerserguirPersonaje ()
	{
		// Restores the joystick, the interface and movement, and resumes following.
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		SeltanixPersoanje.animPersonaje.SetBool ("entraEnAnimacionCamara", false);

		Jugabilidad.franjaNegra1.animation.Play ("Animacion Franja Negra 1 Cerrar");
		Jugabilidad.franjaNegra2.animation.Play ("Animacion Franja Negra 2 Cerrar");			

		perseguirPersonaje = true;
		// Makes the next LateUpdates run the reposition coroutine.
		entraReposisionarCamara = true;

		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");

		cargarTutorial.etiquetaInformativa.active = true;
		cargarTutorial.textoEtiqueta.active = true;
		cargarTutorial.activarRotarCamara = true;

		CargarIdiomaEtiquetaImformativa(SeleccionDeIdiomas.indiceIdioma);

		Jugabilidad.moverPersonaje = true;

		Jugabilidad.botonMovimientosEspeciales.image.enabled = true;
	}

	/// <summary>
	/// The switch reads SeleccionDeIdiomas.indiceIdioma rather than the parameter; any value other
	/// than 0, 1 or 2 leaves the text unchanged.
	/// </summary>
	void CargarIdiomaEtiquetaImformativa(int indiceIdioma){
		switch(SeleccionDeIdiomas.indiceIdioma) {
		case 0:
			cargarTutorial.textoEtiqueta.text= "¡Recoge el Arma!";
			break;
		case 1:
			cargarTutorial.textoEtiqueta.text = "¡Catch The Weapon!";
			break;
		case 2:
			cargarTutorial.textoEtiqueta.text= "¡Ramasses l´arme!";
			break;
		}
	}
	//Desactiva las acciones del personaje por detrás de la camara
	void DesactivarPerserguirPersonaje ()
	{
		// Only stops the camera block in LateUpdate; the offset smoothing and animator updates at
		// the end still run.
		perseguirPersonaje = false;
	}

	void AbrirJaula()
	{
		collPuertaPrincipalColiseo1.puedeEntrar = false; //Si está entrando en el cuadrado de puerta y sale, activa el script que le impide de nuevo entrar
		((Animator)jaula2.GetComponent(typeof(Animator))).Play("Abrir Jaula 2");

		// Freezes the camera while the cage animation plays.
		perseguirPersonaje = false;
	}

	void ActivarBotones ()
	{
		// Starts the combat: clears the tutorial flag, closes the cage and gives control back to
		// the player.
		Jugabilidad.enAlgunColliderTutorial = false;

		cambiarSonidosPublico = true;
		empiezaElCombate = true;

		collPuertaPrincipalColiseo1.empiezaAContar = true;

		((Animator)jaula2.GetComponent(typeof(Animator))).Play("Cerrar Jaula 2");

		Jugabilidad.franjaNegra1.animation.Play ("Animacion Franja Negra 1 Cerrar");
		Jugabilidad.franjaNegra2.animation.Play ("Animacion Franja Negra 2 Cerrar");

		perseguirPersonaje = true;
		entraReposisionarCamara = true;

		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		Jugabilidad.moverPersonaje = true;

		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");

		// The action button only appears when the character is not flagged as unarmed.
		if(Jugabilidad.animPersonaje.GetBool("sinArmas") != true)
			Jugabilidad.botonAccion.gameObject.SetActive (true);

		cargarTutorial.activarRotarCamara = true;

		if(Application.loadedLevelName == "Escenario de Combate Tutorial" || Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo"))
			Jugabilidad.botonMovimientosEspeciales.image.enabled = true;

		Jugabilidad.barraVidaPersonaje.active = true;
	}

	void AnimacionRey ()
	{
		// rey is not looked up in Start, so it must be assigned in the Inspector.
		rey.animation.Play ("Rey levantandose");
	}

	//Se posiciona en un momento determinado a la "pole position" de la camara
	IEnumerator ReposisionarCamaraFrontal ()
	{
		// Pivot goes in front of the character, shifted left by desplazamientoCamaraStart. Later
		// in the same LateUpdate, lookDir is taken from this new pivot, so with a zero shift
		// lookDir equals -forward and the pivot stays at offset + forward * distanciaCamPos.
		offsetPersonaje = personaje.position + new Vector3(0, alturaCamara, 0);
		CamPos.position = offsetPersonaje + personaje.forward * distanciaCamPos - personaje.right * desplazamientoCamaraStart;		
		
		// Until this wait ends, each frame starts another coroutine that places the pivot again,
		// which holds it for about a second.
		yield return new WaitForSeconds (1);
		entraReposisionarCamara = false;
	}

	IEnumerator ReposisionarCamaraTrasera ()
	{
		offsetPersonaje = personaje.position + new Vector3(0, alturaCamara, 0);
		// Mirror of the frontal case: behind the character and shifted to its right.
		CamPos.position = offsetPersonaje - personaje.forward * distanciaCamPos + personaje.right * desplazamientoCamaraStart;		
		
		yield return new WaitForSeconds (1);
		entraReposisionarCamara = false;
	}

	void LateUpdate ()//Unity3D: El metodo LateUpdate() se llama despues de acabar todos los Update() en este Frame
	{

		//ESCENARIO TUTORIAL 1 ////////////////////////////////////////////////////////////
		if(Application.loadedLevelName == "Tutorial Movimientos 1"){
			if (entraReposisionarCamara) 
				StartCoroutine (ReposisionarCamaraFrontal ());
		}else{
			if (entraReposisionarCamara) 
				StartCoroutine (ReposisionarCamaraTrasera ());
		}
		//ESCENARIO TUTORIAL 1 ////////////////////////////////////////////////////////////

		if (perseguirPersonaje == true) 
		{						
			//Realiza la rotación de la camara
			if (botonRotarCamara.camaraMoviendose == true && botonRotarCamara.tocoBotonRotarCamara == true) {
				// A mouse drag is measured from lastpos. For touch, only the finger recorded as
				// IdDedo supplies the delta, so other fingers do not rotate the camera.
				if(botonRotarCamara.haTocadoConRaton)
					delta = Input.mousePosition - lastpos;
				else
				{
					Touch[] myTouches = Input.touches;
					foreach(Touch touch in myTouches) {
						if(botonRotarCamara.IdDedo == touch.fingerId)
							delta =  touch.deltaPosition;
					}
				}

			} else 
				delta = new Vector3 (0, 0, 0);	

			x = delta.x;
			y = delta.y;

			lastpos = Input.mousePosition;	

			//Darle desplazamiento a la camara y cambios en ejes
			if (Jugabilidad.estaEnEscaleras) 
			{
				// On stairs the placement below uses the stairs distance.
				distanciaCamaraActual = distanciaCamaraEnEscalera;
				alturaCamara = alturaCamaraNormal;
				alturaLookAt = alturaLookAtNormal;
			} else {													
				// 0 is the normal camera and 1 the far one; any other value keeps the previous
				// distance and heights.
				if (menuPausa.contCamara == 0)					//CAMARA NORMAL					
				{
					if (collPuertaPrincipalColiseo1.dentroPuerta) 
					{
						distanciaCamaraActual = distanciaCamaraPuertaPrincipal;
						alturaCamara = alturaCamaraNormal;
						alturaLookAt = alturaLookAtPuertaPrincipal;
					} else {
						if (Jugabilidad.enAccion == true) 
						{
							distanciaCamaraActual = distanciaCamaraAccion;						
							alturaCamara = alturaCamaraNormal;
							alturaLookAt = alturaLookAtNormal;
						} else {
							distanciaCamaraActual = distanciaCamaraNormal;
							alturaCamara = alturaCamaraNormal;
							alturaLookAt = alturaLookAtNormal;
						}
					}

				} else if(menuPausa.contCamara == 1){			//CAMARA ALEJADA
					if (Jugabilidad.enAccion == false) 
					{						
						distanciaCamaraActual = distanciaCamaraAlejada;
						alturaCamara = alturaCamaraAlejada;
						alturaLookAt = alturaLookAtAlejada;
					} else {
						distanciaCamaraActual = distanciaCamaraAccion;						
						alturaCamara = alturaCamaraNormal;
						alturaLookAt = alturaLookAtNormal;
					}
				}
			}
			//Darle desplazamiento a la camara y cambios en ejes

			
			offsetPersonaje = personaje.position + new Vector3(0, alturaCamara, 0);	
			
			// CamPos.forward still comes from the previous frame. With defaults (1 + 0.6) the
			// probe lies 1.6 units back from the center, plus the sideways offset.
			posicionPuntoRayo.position = offsetPersonaje - CamPos.forward * distanciaCamPos - CamPos.forward * distanciaCamaraActual + CamPos.right * SmoothDesplazamientoCamara;
			
			// Aims the probe at the center so its forward points from the probe back to the
			// character.
			rotacionPuntoRayo = Quaternion.LookRotation(offsetPersonaje - posicionPuntoRayo.position);	
			
			posicionPuntoRayo.rotation = rotacionPuntoRayo;	
			
			// Horizontal heading from pivot to center. Reusing it below puts the pivot at the
			// center's height, which drops any pitch from dragging once the drag stops.
			lookDir = offsetPersonaje - CamPos.position;		
			lookDir.y = 0;
			lookDir.Normalize ();
			
			Debug.DrawLine(offsetPersonaje, CamPos.position, Color.green);
			Debug.DrawLine(offsetPersonaje, posicionPuntoRayo.position, Color.red);
			
			// A hit means a wall lies between the character and the ideal camera spot.
			if(Physics.Linecast (offsetPersonaje, posicionPuntoRayo.position, out golpeConMuro, ignoreCapa)){
				tocaPared = true;
			}else{						
				tocaPared = false;
			}
			
			// Keeps the pivot pitch within the limits, in Unity's 0..360 form.
			float ang = ClampAngle(CamPos.transform.eulerAngles.x, limiteMinimoCamara, limiteMaximoCamara);
			Vector3 eulerAngles = CamPos.transform.eulerAngles;
			eulerAngles.x = ang;
			CamPos.transform.eulerAngles = eulerAngles;	
			
			ang = ClampAngle(this.transform.eulerAngles.x, -limiteMinimoCamara, limiteMaximoCamara); 
			Vector3 eulerAngles2 = this.transform.eulerAngles;
			eulerAngles2.x = ang;
			this.transform.eulerAngles = eulerAngles2;	


			//La camara gira en torno a la espalda del personaje
			if (Jugabilidad.enAccion == false){	
				if (botonRotarCamara.rotandoCamara == true) 
				{
					// Tighter smoothing while the player drags.
					suavidadAcercamiento = 0.1f;
					CamPos.position = offsetPersonaje - CamPos.forward * distanciaCamPos;
					
					if(camara2Ejes){			
						xSmooth = Mathf.SmoothDamp (xSmooth, x, ref xVelocity, suavidadRotarCamaraManual);
						if(invertirEje)
							ySmooth = Mathf.SmoothDamp (ySmooth, y, ref yVelocity, suavidadRotarCamaraManual);		
						else
							ySmooth = Mathf.SmoothDamp (ySmooth, -y, ref yVelocity, suavidadRotarCamaraManual);	
						
						// Yaw turns around world up and pitch around the pivot's own right axis.
						// With a factor of 0.5, a damped 10-pixel drag turns 5 degrees that frame.
						CamPos.RotateAround (offsetPersonaje, Vector3.up, xSmooth * velocidadRotacionManual);
						CamPos.RotateAround (offsetPersonaje, CamPos.right, ySmooth * velocidadRotacionManual);				
					}else{			
						xSmooth = Mathf.SmoothDamp (xSmooth, x, ref xVelocity, suavidadRotarCamaraManual);	
						CamPos.RotateAround (offsetPersonaje, Vector3.up, xSmooth * velocidadRotacionManual);
					}
				} else {
					suavidadAcercamiento = 0.3f;
					CamPos.position = offsetPersonaje - lookDir * distanciaCamPos;	
				}
			} else {
				// In action the pitch is fixed at 10 degrees and only yaw follows the drag.
				suavidadAcercamiento = 0.1f;
				int ang36 = 10;
				Vector3 eulerAngles36 = CamPos.eulerAngles;
				eulerAngles36.x = ang36;
				CamPos.eulerAngles = eulerAngles36;	
				CamPos.position = offsetPersonaje - CamPos.forward * distanciaCamPos;
				
				xSmooth = Mathf.SmoothDamp (xSmooth, x, ref xVelocity, suavidadRotarCamaraManual);	
				CamPos.RotateAround (offsetPersonaje, Vector3.up, xSmooth * velocidadRotacionManual);
			}
			
			// Re-aims the pivot so its forward points at the center for the placements below and
			// the next frame's probe.
			rotacionCamPos = Quaternion.LookRotation(offsetPersonaje - CamPos.position);	
			CamPos.rotation = rotacionCamPos;					
			
			if(tocaPared == true){ //Se pega contra el muro cuando golpea con algún Collider que tenga
				// The camera target snaps to the wall; the offsets use fixed values while the wall
				// is touched.
				posicionCamara = golpeConMuro.point - posicionPuntoRayo.forward * distanciaRectificadoMuro2;
				desplazamientoCamaraActual = desplazamientoCamaraNormal;
				desplazamientoLookAtActual = 0.2f;
			}else{			
				if(Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion") == true) 
				{
					desplazamientoCamaraActual = desplazamientoCamaraAccion;
					desplazamientoLookAtActual = desplazamientoCamaraAccion;
				}else{
					desplazamientoCamaraActual = desplazamientoCamaraNormal;
					desplazamientoLookAtActual = desplazamientoCamaraNormal;
				}
				// Same geometry as the probe, but built from this frame's pivot.
				posicionCamara = CamPos.position - CamPos.forward * distanciaCamaraActual + CamPos.right * SmoothDesplazamientoCamara;						
			}		
			
			// Damps toward the target over about suavidadAcercamiento seconds.
			transform.position = Vector3.SmoothDamp (transform.position, posicionCamara, ref velocityCamSmooth, suavidadAcercamiento);	
			// The look point is shifted along the pivot's right axis for the over-the-shoulder
			// framing.
			rotacionCamara = Quaternion.LookRotation(offsetPersonaje + CamPos.right * SmoothDesplazamientoLookAt - transform.position);	
			transform.rotation = rotacionCamara;		
			
		}//Fin del perseguir personaje
		
		
		// Runs even when not following, so the offsets keep settling.
		SmoothDesplazamientoCamara = Mathf.SmoothDamp (SmoothDesplazamientoCamara, desplazamientoCamaraActual, ref xSmoothDesplazamientoCamara, 0.4f);
		SmoothDesplazamientoLookAt = Mathf.SmoothDamp (SmoothDesplazamientoLookAt, desplazamientoLookAtActual, ref xSmoothDesplazamientoLookAt, 0.3f);

		// Feeds the horizontal drag into the turning parameter, damped by
		// agilidadRotarSobreSiMismo while dragging and by 0.7 once the delta is zero.
		if(Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion") == true)
		{
			if(delta.x != 0)			
				Jugabilidad.animPersonaje.SetFloat ("GirarseSobreSiMismo", delta.x, agilidadRotarSobreSiMismo, Time.deltaTime); 
			else
				Jugabilidad.animPersonaje.SetFloat ("GirarseSobreSiMismo", delta.x, 0.7f, Time.deltaTime); 

		}else{ //Lerp para que cuando salga de la acción la camara no se desplace bruscamente, sino poco a poco	
			// When running, the offset eases toward 0 by Direction * lerpCambioCam, and Mathf.Lerp
			// clamps a negative t to 0. Otherwise it eases toward 0.3: starting from 0, the first
			// frame gives 0.003.
			if(Jugabilidad.estaParado == false && PulsarEnBotonMovimientosEspeciales.corriendo == true)
				desplazamientoCamaraNormal = Mathf.Lerp(desplazamientoCamaraNormal, 0, Jugabilidad.animPersonaje.GetFloat ("Direction") * lerpCambioCam);
			else
				desplazamientoCamaraNormal = Mathf.Lerp(desplazamientoCamaraNormal, 0.3f, lerpCambioCam);
		}
	}

	/// <summary>
	/// Example with limits -60 and 60: 350 becomes -10, stays -10 and returns as 350; 300 becomes
	/// -60 and returns as 300; 100 skips the conversion and clamps to 60.
	/// </summary>
	float ClampAngle (float angle,float min,float max)
	{		
		if(angle < 90 || angle > 270){       // if angle in the critic region...
			if(angle > 180) angle -= 360;  // convert all angles to -180..+180
			if(max > 180) max -= 360;
			if(min > 180) min -= 360;
		}
		angle = Mathf.Clamp(angle, min, max);
		if(angle < 0) angle += 360;  // if angle negative, convert to 0..360
		return angle;
	}

}
