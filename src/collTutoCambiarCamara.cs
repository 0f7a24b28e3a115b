/*
 * Shows the wide-camera notice in the movement tutorial. On the player's first entry, the trigger
 * locks movement and controls, opens the tutorial panel and types the localized message. Pressing
 * the start button while inside closes the panel, and ActivarObjetos returns control after half a
 * second. On the following frame, Update enables camera rotation and sets the pause menu's camera
 * index and the corridor flag; leaving the trigger clears that corridor flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class collTutoCambiarCamara : MonoBehaviour {
	
	public string textoCabecera;
	public string textoTutorial;
	
	public bool primeraVez;
	public bool estaEnCollTutoCambiarCamara;
	
	public bool empiezaTutorial;
	public bool haPulsadoEnEmpezar;
	
	public Transform trasnformPersoTutoCambiarCamara;
	
	/// <summary>
	/// Uses the same typing and skip logic as the action trigger: characters appear every tiempo
	/// seconds until two taps set quitarTexto. The whole text is then written, and the ending
	/// buttons are chosen from the scene name and cargarTutorial.estaEnTutoFinalizado.
	/// </summary>
	public IEnumerator TextoProgresivo(Text Objecto, string texto,float tiempo){
		
		string message = texto;
		
		Objecto.text = string.Empty;
		
		yield return new WaitForSeconds(0.2f);	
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
	
	public void OnTriggerEnter (Collider collplayer)
	{
		
		if (collplayer.gameObject.tag == "Player" && primeraVez == true) {
			
			cargarTutorial.activarRotarCamara=false;
			
			Jugabilidad.moverPersonaje=false;
			
			Jugabilidad.palancaJoystick.enabled=false;
			Jugabilidad.baseJoystick.enabled=false;
			
			Jugabilidad.botonMovimientosEspeciales.image.enabled=false;
			
			cargarTutorial.abrirPergamino=true;
			cargarTutorial.pantallaTutorial.active = true;
			
			cargarTutorial.botonReinicio.image.enabled = false;
			cargarTutorial.botonSiguiente.image.enabled = false;
			
			cargarTutorial.textoInicioFin.active = true;
			cargarTutorial.textoTutorial.active = true;
			
			switch(SeleccionDeIdiomas.indiceIdioma){
			case 0:
				textoCabecera="Tutorial de Movimientos: Cámara Amplia";
				textoTutorial="La Cámara ha cambiado a modo cámara amplia.";
				
				break;
				
			case 1:
				textoCabecera="Tutorial of Movements: Far Camera";
				textoTutorial="The Camera has been changed to far camera mode.";
				
				break;
				
			case 2:
				textoCabecera="Tutoriel de Movements: Camera Grand Angle";
				textoTutorial="La Camera a change a mode Grand Angle.";
				
				break;
				
			}
			
			cargarTutorial.textoInicioFin.text = textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial,0.05f));
			
			
			
			
			// From here on the entry block never repeats, and estaEnCollTutoCambiarCamara limits
			// the start button check in Update to the time the player is inside.
			primeraVez= false; 
			estaEnCollTutoCambiarCamara = true;	
			
			
		}//fin if player
		
		
		
	}//fin on trigger enter
	
	public void OnTriggerExit(Collider collplayer){
		if (collplayer.gameObject.tag == "Player") {
			estaEnCollTutoCambiarCamara = false;
			// Leaving the trigger ends the corridor camera mode that Update enabled.
			CamaraPersonaje.enPasillo = false;
		}
	}
	
	// Use this for initialization
	void Start () {
		primeraVez=true;
		haPulsadoEnEmpezar =false;
		empiezaTutorial = false;
		
	}	
	
	public bool quitarTexto;
	public bool estaEnTexto;
	
	/// <summary>
	/// The half-second delay runs after the panel is hidden; setting haPulsadoEnEmpezar lets Update
	/// switch the camera on its next frame.
	/// </summary>
	public IEnumerator ActivarObjetos(){
		
		yield return new WaitForSeconds(0.5f);	
		
		
		Jugabilidad.palancaJoystick.enabled=true;
		Jugabilidad.baseJoystick.enabled=true;
		
		
		Jugabilidad.moverPersonaje=true;
		
		Jugabilidad.botonMovimientosEspeciales.image.enabled=true;
		
		haPulsadoEnEmpezar = true;
		
		cargarTutorial.timer2=0;
		PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// empiezaTutorial makes this camera switch happen only once.
		if (haPulsadoEnEmpezar== true) {
			if (empiezaTutorial == false) {
				
				
				
				cargarTutorial.activarRotarCamara=true;
				
				menuPausa.contCamara=1;
				
				CamaraPersonaje.enPasillo=true;
				
				empiezaTutorial = true;
			}
		}
		
		if (estaEnCollTutoCambiarCamara== true) {
			
			if(PulsarEnBotonInicio.haPulsadoEnBotonInicio==true && cargarTutorial.botonInicio.image.enabled == true){
				
				collSalida.contadorDeToques=0;
				// Disabling the button image first keeps this block from starting ActivarObjetos
				// again on later frames.
				cargarTutorial.botonInicio.image.enabled = false;
				
				cargarTutorial.pantallaTutorial.active = false;
				cargarTutorial.textoInicioFin.active = false;
				cargarTutorial.textoTutorial.active = false;	
				cargarTutorial.activarBotonInicio = false;
				
				StartCoroutine(ActivarObjetos());	
				
			}
		}
		
		if (estaEnTexto) {
			if (Input.GetMouseButtonDown(0)) {
				collSalida.contadorDeToques++;		
			}
			
			// Two taps during typing skip straight to the full text.
			if (collSalida.contadorDeToques>= 2 ) {
				quitarTexto = true;
			}
			
		}
		
	}
}
