/*
 * Drives the action-mode step of the "Tutorial Golpes 1" scene. On the player's first entry,
 * CambiarInicioEscena locks movement and controls, gives the selected character a light weapon in
 * the right hand, marks the next point with an arrow and types the localized instructions with
 * TextoProgresivo. Update restarts CambiarToqueEscena every frame. Once the start button is
 * pressed while the player is inside, that coroutine hides the panel, waits half a second and
 * hands the controls back, and a later pass enables camera rotation. Two taps during typing show
 * the full text at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class collTutoAccion : MonoBehaviour {
	
	/// <summary>
	/// Shared elapsed time for cronometroInvertidoTutorial; reset to 0 in Start.
	/// </summary>
	public static float timer;
	public string textoCabecera;
	public string textoTutorial;
	public GameObject flechaIndicadora;
	
	public Transform transformCollTutoAccion;
	
	public bool primeraVez;
	public static bool estaEnCollTutoAccion;
	
	public bool haPulsadoEnEmpezar;
	public bool empiezaTutorial;
	public GameObject collTutoGolpes;
	public static bool haEntradoColliderAccion;
	
	public Texture texturaAceptar;
	
	/// <summary>
	/// Remaining seconds written by cronometroInvertidoTutorial; Start restores 0.2 when the value
	/// has reached zero or below.
	/// </summary>
	public static float tiempoEspera = 0.2f;
	
	public GameObject llaveTubular;
	/// <summary>
	/// Static, so it is set by whichever instance runs Start last; CambiarInicioEscena spawns the
	/// weapon at its position and rotation.
	/// </summary>
	public static Transform transformArmasLigeras;
	public GameObject tacon;
	public GameObject porra;
	
	public GameObject arma;
	
	public bool quitarTexto;
	public bool estaEnTexto;
	
	/// <summary>
	/// Only "Tutorial Golpes 1" has behaviour; any other scene name skips the switch and the
	/// coroutine ends at once.
	/// </summary>
	public IEnumerator CambiarToqueEscena(string nombreEscena){
		switch (nombreEscena){
			
		case "Tutorial Golpes 1":
			if (haPulsadoEnEmpezar == true) {
				if (empiezaTutorial == false) {
					
					cargarTutorial.activarRotarCamara=true;
					
					empiezaTutorial = true;
				}
			}
			
			if (estaEnCollTutoAccion == true) {
				
				// The start button image is disabled before the wait below, so coroutines started
				// on the following frames fail this check and the block runs once per press.
				if( haPulsadoEnEmpezar == false &&  cargarTutorial.botonInicio.image.enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true) {
					
					collSalida.contadorDeToques=0;
					
					quitarTexto = false;
					
					cargarTutorial.pantallaTutorial.active = false;
					cargarTutorial.textoInicioFin.active = false;
					cargarTutorial.textoTutorial.active = false;
					
					cargarTutorial.botonInicio.image.enabled = false;
					cargarTutorial.activarBotonInicio = false;
					
					// The half-second pause separates closing the panel from returning control to
					// the player.
					yield return new WaitForSeconds(0.5f);	
					
					
					
					Jugabilidad.palancaJoystick.enabled=true;
					Jugabilidad.baseJoystick.enabled=true;
					
					Jugabilidad.palancaJoystick2.enabled=true;
					Jugabilidad.baseJoystick2.enabled=true;
					
					Jugabilidad.botonAccion.active = true;
					Jugabilidad.botonMovimientosEspeciales.image.enabled=true;
					
					Jugabilidad.moverPersonaje=true;
					// Setting this lets the first block of a later call enable camera rotation,
					// once, through empiezaTutorial.
					haPulsadoEnEmpezar = true;
					
					cargarTutorial.timer2=0;
					PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
				}
				
			}
			
			break;
			
		}//fin switch
		
	}
	
	public void CambiarInicioEscena (string nombreEscena){
		
		
		
		switch (nombreEscena){
			
		case "Tutorial Golpes 1":
			
			cargarTutorial.activarRotarCamara=false;
			
			cargarTutorial.botonReinicio.image.enabled = false;
			cargarTutorial.botonSiguiente.image.enabled = false;
			
			Jugabilidad.moverPersonaje=false;
			Jugabilidad.palancaJoystick.enabled=false;
			Jugabilidad.baseJoystick.enabled=false;
			
			Jugabilidad.palancaJoystick2.enabled=false;
			Jugabilidad.baseJoystick2.enabled=false;
			
			Jugabilidad.botonMovimientosEspeciales.image.enabled=false;
			cargarTutorial.pantallaTutorial.active = true;
			
			
			// Character indices 0, 1 and 2 receive llaveTubular, porra and tacon respectively; any
			// other index spawns nothing and leaves arma unchanged.
			if(cargarTutorial.personajeSeleccinado==0){
				
				
				arma = (GameObject)Instantiate(llaveTubular,transformArmasLigeras.position,transformArmasLigeras.rotation);
				// Parenting to the right hand makes the weapon follow the hand's animation.
				arma.transform.parent = Jugabilidad.manoDerecha.transform;	
				
				
			}else if(cargarTutorial.personajeSeleccinado==1){
				
				arma = (GameObject)Instantiate(porra,transformArmasLigeras.position,transformArmasLigeras.rotation);
				arma.transform.parent = Jugabilidad.manoDerecha.transform;	
				
			}else if(cargarTutorial.personajeSeleccinado==2){
				
				arma = (GameObject)Instantiate(tacon,transformArmasLigeras.position,transformArmasLigeras.rotation);
				arma.transform.parent = Jugabilidad.manoDerecha.transform;	
				
				
			}
			
			
			
			
			// The arrow is placed at cargarTutorial.collTutoGolpes, the point the text tells the
			// player to reach next.
			Instantiate(flechaIndicadora, cargarTutorial.collTutoGolpes.transform.position, Quaternion.identity);
			
			
			
			switch(SeleccionDeIdiomas.indiceIdioma){
			case 0:
				textoCabecera="Tutorial de Golpes: Modo Acción";
				textoTutorial=("Solo podrás enfrentarte a los enemigos " +
				               "si estas en modo Acción. Para entrar " +
				               "a este modo pulsa el botón A situado " +
				               "en la parte izquierda de la pantalla." +
				               "\n\nDirígete hasta el siguiente punto.");
				
				break;
				
			case 1:
				textoCabecera="Hits Tutorial: Action Mode";
				textoTutorial=("You can only face the enemies " +
				               "if you are in action mode. " +
				               "To get into Action mode you must press the " +
				               "" +
				               "A button on the left side of the screen." + 
				               "\n\nThen get to the next point.");
				break;
				
			case 2:
				textoCabecera="Tutoriel de Coups: Mode Accion";
				textoTutorial=("Tu pourras affronter les ennemis seulement " +
				               "en mode Accion. Pour entrer dans ce mode " +
				               "cliques le bouton A situé sur la partie gauche " +
				               "de l´écran.\n\nDirige toi au point suivant");
				
				break;
			
			}
			cargarTutorial.textoInicioFin.active = true;
			cargarTutorial.textoTutorial.active = true;
			cargarTutorial.textoInicioFin.text = textoCabecera;
			// The header appears at once, while the body is typed one character every 0.05 s.
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial,0.05f));
			
			
			break;
			
		}//fin switch
		
		
	}
	
	public void OnTriggerEnter (Collider collplayer)
	{
		
		// This flag is set by any collider entering and cleared by any collider leaving, without a
		// tag check.
		Jugabilidad.enAlgunColliderTutorial=true;
		
		
		if (collplayer.gameObject.tag == "Player" && primeraVez == true) {
			
			
			CambiarInicioEscena(Application.loadedLevelName);
			
			// primeraVez makes the setup run only on the first player entry. estaEnCollTutoAccion
			// is cleared on exit, so the start button only counts while the player is inside.
			primeraVez= false; 
			estaEnCollTutoAccion = true;
			haEntradoColliderAccion = true;
			
		}
		
	}
	
	public void OnTriggerExit(Collider collplayer){
		Jugabilidad.enAlgunColliderTutorial=false;
		if (collplayer.gameObject.tag == "Player") {
			estaEnCollTutoAccion = false;
		}
		
	}
	/// <summary>
	/// Types texto into Objecto one character per tiempo seconds; for example, 60 characters at
	/// 0.05 s take about 3 s after the initial 0.2 s pause. Once quitarTexto is true, the remaining
	/// iterations write the full text without waiting, so the loop finishes in that frame. At the
	/// end it picks the buttons to offer: restart and next after a finished tutorial in the two
	/// second-part scenes, next alone after a finished tutorial elsewhere, and start otherwise.
	/// </summary>
	public IEnumerator TextoProgresivo(Text Objecto, string texto,float tiempo){
		
		string message = texto;
		
		Objecto.text = string.Empty;
		
		yield return new WaitForSeconds(0.2f);	
		// Resets the tap count, so taps made before typing starts don't count toward skipping.
		collSalida.contadorDeToques=0;
		
		
		
		
		for (int i = 0; i < message.ToCharArray().Length; i++) {
			
			if (quitarTexto == false) {
				
				Objecto.text += message.ToCharArray()[i];
				estaEnTexto = true;
				
				yield return new WaitForSeconds(tiempo);
			}else{
				
				Objecto.text = string.Empty;
				Objecto.text = texto;
				
			}
		}
		
		estaEnTexto = false;
		collSalida.contadorDeToques=0;
		if ((Application.loadedLevelName == "Tutorial Movimientos 2" || Application.loadedLevelName == "Tutorial Golpes 2")
		    && cargarTutorial.estaEnTutoFinalizado == true) {
			cargarTutorial.activarBotonReinicio = true;
			cargarTutorial.activarBotonSiguiente= true;
		} else if (cargarTutorial.estaEnTutoFinalizado == true) {
			cargarTutorial.activarBotonSiguiente = true;		
		} else {
			cargarTutorial.activarBotonInicio = true;
			
		}
		
	}
	
	/// <summary>
	/// Counts down from segundosEspera using the shared timer and colours objecto green while more
	/// than limiteSegundos remain, red otherwise. For example, a 10 s wait with 7 s elapsed and a
	/// limit of 5 leaves 3 s, which shows red. It must be called every frame to accumulate time.
	/// </summary>
	public static void cronometroInvertidoTutorial (float segundosEspera, float limiteSegundos, GUIText objecto){
		
		timer += Time.deltaTime;
		tiempoEspera = segundosEspera - timer;
		
		if(tiempoEspera > limiteSegundos){
			objecto.color = Color.green;
			
		}else{
			
			objecto.color = Color.red;
			
		}
	}
	
	// Use this for initialization
	void Start () {
		primeraVez = true;
		haPulsadoEnEmpezar =false;
		empiezaTutorial = false;
		
		// Both lookups are by object name, and this one replaces any inspector value of
		// collTutoGolpes.
		collTutoGolpes = GameObject.Find ("collTutoGolpes");
		
		transformArmasLigeras =GameObject.Find("Transform Armas Ligeras").GetComponent(typeof(Transform)) as Transform;
		
		timer = 0;
		
		if (tiempoEspera <= 0) {
			tiempoEspera = 0.2f;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		StartCoroutine(CambiarToqueEscena(Application.loadedLevelName));
		if (estaEnTexto) {
			if (Input.GetMouseButtonDown(0)) {
				collSalida.contadorDeToques++;		
			}
			// Two taps while text is typing request the skip; TextoProgresivo resets the counter
			// at its start and end.
			if (collSalida.contadorDeToques>= 2) {
				quitarTexto = true;
			}
			
		}
		
		
		
		
	}
}
