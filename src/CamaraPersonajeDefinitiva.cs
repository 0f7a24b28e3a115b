using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Drives a pivot transform, CamPos, that orbits a point above the fighter, then smooths this
/// camera toward a spot behind CamPos. The static flags are shared with other scripts.
/// </summary>
[System.Serializable] public class CamaraPersonajeDefinitiva : MonoBehaviour {

#region VARIABLES

	//Variables publicas
	[System.NonSerialized]
	static public bool camaraCinematografica; 
	[System.NonSerialized]
	static public bool camara2Ejes;
	[System.NonSerialized]
	static public bool invertirEje = false;
	[System.NonSerialized]
	static public bool entraReposisionarCamara = true;
	[System.NonSerialized]
	static public bool cambiarSonidosPublico = false;
	[System.NonSerialized]
	static public bool empiezaElCombate = false;
	[System.NonSerialized]
	static public bool perseguirPersonaje = false;
	[System.NonSerialized]
	static public bool enPasillo = false;
	[System.NonSerialized]
	static public bool enAlgunaHabitacion = false;
	[System.NonSerialized]
	static public bool tocaPared = false;
	[System.NonSerialized]
	static public Transform referenciaAndar;

	//Variables Privadas
	private float x;
	private float y;

	private Vector3 offsetPersonaje;
	private RaycastHit golpeConMuro;
	private Vector3 posicionPuntoRayo;
		
	private Vector3 delta;
	private Vector3 lastpos;
	private Quaternion rotacionCamPos;
	private Vector3 posicionCamara;
	private Quaternion rotacionCamara;
		
	private float xSmooth;
	private float ySmooth;
	private float distanciaSuave;
	private float xSmoothAccion;
	private float xVelocityCamPosAccion;
	private float yVelocityCamPosAccion;
	private float xVelocity;
	private float yVelocity;
	private float xVelocityAccion;
		
	private Vector3 posSmooth;
	private Vector3 posVelocity;
	private Vector3 lookDir;
	private Vector3 velocityCamSmooth;
	private float distanceSmooth;

	//Variables publicas
	public float distanciaCamaraActual;
	public float distanciaCamPos = 1;
	public float distanciaCamara = 3.25f;
	public float distanciaCamaraNormal = 0.6f;
	public float distanciaCamaraAccion = 0.25f;
	public float distanciaCamaraEnEscalera = 0.6f;
	public float distanciaCamaraAlejada = 1.8f;
	public float distanciaCamaraPuertaPrincipal = 1.6f;

	public float distanciaRectificadoMuro = 1.2f;
	public float alturaCamara = 1.5f;
	public float alturaLookAt = -0.25f;
	public float alturaCamaraNormal = 1.4f;
	public float alturaLookAtNormal = 0;
	public float alturaCamaraAlejada = 1.4f;
	public float alturaLookAtAlejada = -0.6f;
	public float alturaCamaraPuertaPrincipal = 1;
	public float alturaLookAtPuertaPrincipal = 0.2f;
		
		
	public float desplazamientoCamara = 0.4f;
	public float suavidadAcercamiento = 0.2f;
	public float suavidadDistancia = 0.2f;
	public float limiteMinimoCamara = -80;
	public float limiteMaximoCamara = 80;
	public float velocidadRotacionManual = 0.5f;
	public float suavidadRotarCamaraManual = 0.1f;
		
	public float fuerzaDesplazamientoCamaraAccion = 0.3f;
	public int agilidadRotarSobreSiMismo = 5;
	public float suavidadRotarCamaraAccion = 0.1f;
		
	public LayerMask ignoreCapa;
	public GameObject jaula2;
	public Image rotarCamara;
	public Transform CamPos;
	public Transform personaje;
	public Transform cinturaPersonaje;
	public Transform puntoMira;
	public GameObject rey;

#endregion

#region START
	
void Start () {

	//Le desvinculamos la cámara a la camara posición
	CamPos.parent = null;
	// Static fields keep their values across scene loads, so Start resets them for each scene.
	entraReposisionarCamara = true;
	camara2Ejes = true;
	invertirEje = false;
	empiezaElCombate = false;
	// Only these two scenes look up the cage door; elsewhere jaula2 keeps the value assigned in
	// the inspector.
	if(Application.loadedLevelName == "Escenario de Combate Tutorial" || Application.loadedLevelName == "Escenario de Combate Coliseo Pequeño")
		jaula2 = GameObject.Find("Puerta_Zombie_2");

	//Buscamos los distintos objetos
	personaje = GameObject.FindWithTag("Player").GetComponent<Transform>();
	// Each Find must match exactly one object in the scene; if none is found, the GetComponent
	// call throws and the rest of Start does not run.
	cinturaPersonaje = GameObject.Find("Spine1").GetComponent<Transform>();
	puntoMira = GameObject.Find("Punto Mira").GetComponent<Transform>();
	referenciaAndar = GameObject.Find("ReferenciaAndar").GetComponent<Transform>();
	rotarCamara = GameObject.Find("Rotar Camara").GetComponent<Image>();

	//Juegabilidad antes no tenia referencia debido a que se instanciaba el personaje y hasta un segundo después no existia. Ahora es diferente y nos interesa
	// que como muy tarde en el siguiente frame la variable perseguirPersonaje este a true
	perseguirPersonaje = true;

	//Tomamos como referencia la derecha del personaje
	lookDir = personaje.right;

	//En un principio estamos con el personaje no vela pues no puede ser
	camaraCinematografica = false;	
}

//En este Start activamos el personaje desde el principio
public virtual void ActivarPerserguirPersonaje(){
	Jugabilidad.palancaJoystick.enabled = true;
	Jugabilidad.baseJoystick.enabled = true;
	
	//Activamos la analog
	SeltanixPersoanje.animPersonaje.SetBool ("entraEnAnimacionCamara",false);
	
	Jugabilidad.franjaNegra1.animation.Play("Animacion Franja Negra 1 Cerrar");
	Jugabilidad.franjaNegra2.animation.Play("Animacion Franja Negra 2 Cerrar");	
	
	perseguirPersonaje = true;
	entraReposisionarCamara = true;
	Jugabilidad.canvasInterfazPersonaje.animation.Play ("Desplegar Interfaz");
	
	//Activamos el etiqueta informativa que pone recoge el arma 
	cargarTutorial.etiquetaInformativa.active = true;
	cargarTutorial.textoEtiqueta.active = true;
	cargarTutorial.activarRotarCamara = true;
	// The switch below reads SeleccionDeIdiomas.indiceIdioma directly, not the parameter.
	CargarIdiomaEtiquetaImformativa(SeleccionDeIdiomas.indiceIdioma);
	
	Jugabilidad.moverPersonaje = true;
	Jugabilidad.botonMovimientosEspeciales.image.enabled = true;
}
//Cargamos cambiamos el idioma de la etiqueta informativa cuando mostramso el recoje el arma
public virtual void CargarIdiomaEtiquetaImformativa(int indiceIdioma){	
	// Indices other than 0, 1 and 2 leave the label text unchanged.
	switch (SeleccionDeIdiomas.indiceIdioma){
		case 0:
			cargarTutorial.textoEtiqueta.text = "¡Recoge el Arma!";
		break;
		case 1:				
			cargarTutorial.textoEtiqueta.text = "¡Catch The Weapon!";	
		break;
		
		case 2:				
			cargarTutorial.textoEtiqueta.text = "¡Ramasses l´arme!";			
		break;
	}			
}
//Este Start no activamos el personaje desde el principio
public virtual void DesactivarPerserguirPersonaje(){	
	perseguirPersonaje = false;
}
//Este metodo sirve para abrir la jaula que teniamos en el coliseo pequeño cuando pasa a velar al personaje
public virtual void AbrirJaula(){
	collPuertaPrincipalColiseo1.puedeEntrar = false;
	jaula2.GetComponent<Animator>().Play("Abrir Jaula 2");
	CamaraPersonaje.perseguirPersonaje = false;
	perseguirPersonaje = false;
}
//Este metodo sirve para activar personaje, analog y franjas cuando el personaje ha entrado en la habitacion de combate de nuevo
public virtual void ActivarBotones(){	
	Jugabilidad.enAlgunColliderTutorial = false;	
	cambiarSonidosPublico = true;
	empiezaElCombate = true;
	collPuertaPrincipalColiseo1.empiezaAContar = true;
	jaula2.GetComponent<Animator>().Play("Cerrar Jaula 2");
	Jugabilidad.franjaNegra1.animation.Play("Animacion Franja Negra 1 Cerrar");
	Jugabilidad.franjaNegra2.animation.Play("Animacion Franja Negra 2 Cerrar");
	CamaraPersonaje.perseguirPersonaje = true;
	perseguirPersonaje = true;
	entraReposisionarCamara = true;

	Jugabilidad.palancaJoystick.enabled = true;
	Jugabilidad.baseJoystick.enabled = true;
	
	Jugabilidad.moverPersonaje = true;	
	Jugabilidad.canvasInterfazPersonaje.animation.Play ("Desplegar Interfaz");
	// The action button appears only while the fighter carries weapons.
	if(!Jugabilidad.animPersonaje.GetBool("sinArmas"))	
		Jugabilidad.botonAccion.gameObject.SetActive(true);
	
	cargarTutorial.activarRotarCamara = true;

	// In other scenes the special-moves button stays as it was.
	if(Application.loadedLevelName == "Escenario de Combate Tutorial" || Application.loadedLevelName == "Escenario de Combate Coliseo Pequeño")
		Jugabilidad.botonMovimientosEspeciales.image.enabled = true;
	Jugabilidad.barraVidaPersonaje.active = true;

}
public virtual void AnimacionRey(){
	rey.animation.Play("Rey levantandose");
}
//Metodo que utilizamos para posicionar la camara justo detras de las espaldas del personaje en la tuotiral1 desde cero
public virtual IEnumerator ReposisionarCamaraFrontal(){

	// Example: a fighter at (0,0,0) with alturaCamara 1.4 gives a pivot at (0,1.4,0). With
	// distanciaCamPos 1, CamPos sits 1 unit in front of the fighter and 0.2 to its left.
	offsetPersonaje = personaje.position + new Vector3(0,alturaCamara,0);

	CamPos.position = offsetPersonaje + personaje.forward * distanciaCamPos - personaje.right * 0.2f;
	yield return new WaitForSeconds (1.0f);
	entraReposisionarCamara = false;
}
//Metodo que utilizamos para posicionar la camara justo detras de las espaldas del personaje cuando estamos en el resto de mapas, no queremos que la camara
//me posicione por delante del personaje, sino por detras.
public virtual IEnumerator ReposisionarCamaraTrasera(){
	
	offsetPersonaje = personaje.position + new Vector3(0,alturaCamara,0);
	
	// This is the mirror of the frontal version: CamPos sits behind the fighter and 0.2 to its
	// right.
	CamPos.position = offsetPersonaje  - personaje.forward * distanciaCamPos + personaje.right * 0.2f;
	yield return new WaitForSeconds (1.0f);
	entraReposisionarCamara = false;
}
#endregion

#region LATEUPDATE
	
void LateUpdate () {




	//Si es la tutorial los eventos se ejecutan desde posiciones iniciales diferentes al resto de mapas, por esa razón hago esta comparación
	if(Application.loadedLevelName == "Tutorial Movimientos 1"){
		// The flag is cleared only after the one-second wait, so a new coroutine starts on every
		// frame until then. Each one places CamPos again.
		if(entraReposisionarCamara)
			StartCoroutine(ReposisionarCamaraFrontal());
		//Si se da uno de los casos que he comentado o he vuelto a reaparecer he accedido a una nueva habitacion entonces queremos que la cámara me siga desde atras y no que se vaya la pasta
	}else{
		if(entraReposisionarCamara)
			StartCoroutine(ReposisionarCamaraTrasera());
	}

	//Rotacion manual de la cámara
	if (perseguirPersonaje == true){

		// Without an active rotate-button drag, delta is zero, and the smoothed x and y decay
		// toward zero.
		if(botonRotarCamara.camaraMoviendose == true  && botonRotarCamara.tocoBotonRotarCamara == true){
			if(botonRotarCamara.haTocadoConRaton){
				// lastpos is updated only while following, so the first mouse delta after
				// following resumes covers all movement since then.
				delta = Input.mousePosition - lastpos;
			}else{
				// Only the finger that pressed the rotate button counts. If that finger is gone,
				// delta keeps last frame's value.
				foreach (var touch in Input.touches) {
					
					if(botonRotarCamara.IdDedo == touch.fingerId)
						delta = touch.deltaPosition;
				}			
			}
		}else
			delta = new Vector3(0,0,0);

		x = delta.x ;
		y = delta.y;
			
		// This must run after delta is computed, so the next frame measures one frame of mouse
		// movement.
		lastpos = Input.mousePosition;
			
		//Si el personaje est'a en las escaleras hay unas posiciones de camara especificos para ese caso
		if(Jugabilidad.estaEnEscaleras){
			distanciaCamara = distanciaCamaraEnEscalera;
			alturaCamara = alturaCamaraNormal;
			alturaLookAt = alturaLookAtNormal;	
		}else{
			// contCamara 0 selects the normal view and 1 the distant view. Other values keep the
			// previous distance and heights.
			if(menuPausa.contCamara == 0){
				if(collPuertaPrincipalColiseo1.dentroPuerta){
					distanciaCamaraActual = distanciaCamaraPuertaPrincipal;
					alturaCamara = alturaCamaraNormal;
					alturaLookAt = alturaLookAtPuertaPrincipal;
				}else{
					if(Jugabilidad.enAccion == true){
						distanciaCamaraActual = distanciaCamaraAccion;
						alturaCamara = alturaCamaraNormal;
						alturaLookAt = alturaLookAtNormal;		
					}else{
						distanciaCamaraActual = distanciaCamaraNormal;
						alturaCamara = alturaCamaraNormal;
						alturaLookAt = alturaLookAtNormal;	
					}
				}
			}else if(menuPausa.contCamara == 1){
				if(!Jugabilidad.enAccion){
					distanciaCamaraActual = distanciaCamaraAlejada;
					alturaCamara = alturaCamaraAlejada;
					alturaLookAt = alturaLookAtAlejada;
				}else{
					distanciaCamaraActual = distanciaCamaraAccion;
					alturaCamara = alturaCamaraNormal;
					alturaLookAt = alturaLookAtNormal;
				}
			}
		}
			
			
		//Posiciones donde se encuentra
		offsetPersonaje =  personaje.position + new Vector3(0,alturaCamara,0) + CamPos.right * desplazamientoCamara;
			
		// This is the camera's ideal spot: distanciaCamPos plus distanciaCamaraActual behind the
		// pivot, e.g. 1 + 0.6 = 1.6 units.
		posicionPuntoRayo = offsetPersonaje  - CamPos.forward * distanciaCamPos - CamPos.forward * distanciaCamaraActual;
			
		// The pivot is the raised fighter position shifted desplazamientoCamara along
		// CamPos.right, e.g. (0.4,1.4,0) with the defaults.
		lookDir = offsetPersonaje - CamPos.position;
		// With y zeroed the direction is horizontal. If CamPos is straight above the pivot the
		// vector becomes zero, and Normalize leaves it zero.
		lookDir.y = 0;
		lookDir.Normalize();
			
		//Pintriitos chulos para saber con los que estamos
		Debug.DrawLine (offsetPersonaje,CamPos.position,Color.green);
		Debug.DrawLine (offsetPersonaje,posicionPuntoRayo,Color.red);
			
			
			
		//Ahora voy a hacer comparaciones para que la cámara no me traspase la pared.
		//Si el rayo toca con el muro que lo vea y haga que la cámara esté justo delante del muro
		if(Physics.Linecast(offsetPersonaje , posicionPuntoRayo,out golpeConMuro,ignoreCapa)){	
			// Only colliders on the layers in ignoreCapa stop the line. golpeConMuro.distance is
			// measured from the pivot.
			tocaPared = true;
			//Si el rayo no toca con el muro la cámara estará en su posición original
		}else{			
			tocaPared = false;
		}
			
		//Limitar el angulo de rotacion vertical
		float angle = ClampAngle(CamPos.transform.eulerAngles.x, limiteMinimoCamara, limiteMaximoCamara);
		// The pitch of CamPos is held within limiteMinimoCamara and limiteMaximoCamara (-80 to 80
		// by default) before it is moved this frame.
		Vector3 euler = CamPos.transform.eulerAngles;
		euler.x = angle;
		CamPos.transform.eulerAngles = euler;
			
		float angle2 = ClampAngle(this.transform.eulerAngles.x, -limiteMinimoCamara, limiteMaximoCamara);
		Vector3 euler2 = this.transform.eulerAngles;
		euler2.x = angle2;
		this.transform.eulerAngles = euler2;
			
		//Posición de la cámara
		if(!Jugabilidad.enAccion){

			//Esto se ejecuta mientras el personaje se desplaza por el mapa
			if(botonRotarCamara.rotandoCamara == true){
				// Rotating uses a shorter follow time, 0.1 instead of 0.2, so the camera keeps up
				// with the drag.
				suavidadAcercamiento = 0.1f;
				CamPos.position = offsetPersonaje  - CamPos.forward * distanciaCamPos;
				// Two-axis mode adds pitch. invertirEje drops the sign flip on y.
				if(camara2Ejes){
					xSmooth = Mathf.SmoothDamp(xSmooth,x,ref xVelocity,suavidadRotarCamaraManual);
					if(invertirEje){
						ySmooth = Mathf.SmoothDamp(ySmooth,y,ref yVelocity,suavidadRotarCamaraManual);
					}else{
						ySmooth = Mathf.SmoothDamp(ySmooth,-y,ref yVelocity,suavidadRotarCamaraManual);
					}
					
					// Yaw turns around world up first, then pitch turns around CamPos.right as it
					// is after the yaw.
					CamPos.RotateAround(offsetPersonaje,Vector3.up,xSmooth * velocidadRotacionManual);
					CamPos.RotateAround(offsetPersonaje,CamPos.right,ySmooth * velocidadRotacionManual);
						
				}else{
					xSmooth = Mathf.SmoothDamp(xSmooth,x,ref xVelocity,suavidadRotarCamaraManual);
					CamPos.RotateAround(offsetPersonaje,Vector3.up,xSmooth * velocidadRotacionManual);
				}
			}else{
				suavidadAcercamiento = 0.2f;			
				// Without manual rotation, CamPos trails the pivot along the horizontal lookDir,
				// so it settles behind the direction of travel.
				CamPos.position = offsetPersonaje - lookDir * distanciaCamPos;			
			}
		}else{
			suavidadAcercamiento = 0.1f;
			// In action the pitch is forced to 10 degrees and only horizontal input turns the
			// camera.
			int ak = 10;
			Vector3 eak = CamPos.eulerAngles;
			eak.x = ak;
			CamPos.eulerAngles = eak;
			CamPos.position = offsetPersonaje  - CamPos.forward * distanciaCamPos;	
			xSmooth = Mathf.SmoothDamp(xSmooth,x,ref xVelocity,suavidadRotarCamaraManual);
			CamPos.RotateAround(offsetPersonaje,Vector3.up,xSmooth * velocidadRotacionManual);
		}

		//Rota la cámara hacia la parte donde esta el personaje
		rotacionCamPos = Quaternion.LookRotation(offsetPersonaje - CamPos.position);	
		// CamPos is re-aimed at the pivot, so its forward, used below to push the camera back,
		// points from CamPos to the pivot.
		CamPos.rotation = rotacionCamPos;
			
		//Posicion final de la camara siguiendo al personaje
		if(tocaPared)
			posicionCamara = CamPos.position - CamPos.forward * (golpeConMuro.distance - distanciaRectificadoMuro);
		else
			posicionCamara = CamPos.position - CamPos.forward * distanciaCamaraActual;
				
		// The target sits distanciaCamaraActual behind CamPos, or the hit distance minus
		// distanciaRectificadoMuro after a wall hit: 1.5 - 1.2 = 0.3.
		transform.position = Vector3.SmoothDamp (transform.position,posicionCamara,ref velocityCamSmooth,suavidadAcercamiento);
			
			
		//Vector con el que miramos al personaje
		rotacionCamara = Quaternion.LookRotation(offsetPersonaje + CamPos.right * desplazamientoCamara- transform.position );
			
		//Ahora muestro el vector dirigido hacia el personaje con la cámara
		transform.rotation = rotacionCamara;
	}
	// This runs even while not following, using the last delta. Turning blends over
	// agilidadRotarSobreSiMismo (5 by default), and a zero delta blends over 0.7.
	if(Jugabilidad.animPersonaje.GetBool ("MovimientoEnAccion") == true){
		if(delta.x != 0){
			Jugabilidad.animPersonaje.SetFloat("GirarseSobreSiMismo",delta.x, agilidadRotarSobreSiMismo, Time.deltaTime);
		}else{
			Jugabilidad.animPersonaje.SetFloat("GirarseSobreSiMismo",delta.x, 0.7f, Time.deltaTime);
		}
	}
}
#endregion

#region CLAMPANGLE

/// <summary>
/// eulerAngles.x comes in 0 to 360. Angles under 90 or above 270 become signed before clamping: 350
/// gives -10, which stays inside -80..80 and returns as 350.
/// </summary>
public virtual float ClampAngle(float angle, float min, float max){
	if(angle < 90 || angle > 270){
		if(angle > 180) angle -= 360;
		if(max> 180) max -= 360;
		if(min> 180) min -= 360;
	}

	// Angles from 90 to 270 are clamped unconverted, so 100 with a max of 80 gives 80.
	angle = Mathf.Clamp (angle,min,max);
	// A negative result is wrapped back into 0 to 360.
	if(angle < 0) angle += 360;
	return angle;
}

#endregion

#region MAIN

public virtual void Main(){
}

#endregion

}
