using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class collTutoCorrer:MonoBehaviour {
	
	//Texto
	public string textoCabecera;
	public string textoTutorial;
	
	//Control
	public bool primeraVez;
	public bool estaEnCollTutoCorrer;
	public bool empiezaTutorial;
	
	public bool haPulsadoEnEmpezar;
	
	public Transform trasnformPersoTutoCorrer;
    
	public bool quitarTexto;
	public bool estaEnTexto;

	void Start()
	{
		// Start clears the flags on every load, so the zone can trigger again after a scene
		// reload.
		primeraVez=true;
		haPulsadoEnEmpezar=false;
		empiezaTutorial=false;
	}

	public IEnumerator TextoProgresivo(UnityEngine.UI.Text Objecto, string texto, float tiempo)
	{
		//--Control del texto
		string message = texto;
		
		//--Línea que borra el ultimo texto mostrado
		Objecto.text = string.Empty;
		//--Tiempo antes de poder tocar porque justo cuando aparece el pergamino el jugador tocaría varias veces a la vez y pasaría mensajes a lo loco
		yield return new WaitForSeconds(0.2f);
		
		//--Contador que contará el número de toques a la pantalla
		collSalida.contadorDeToques=0;
		
		//--Se recorrerá el mensaje letra a letra
		foreach(char c in message.ToCharArray())
		{
			//--Si no quitarTexto es false significa que toca aún el boton del jugador en la pantalla
			if(quitarTexto==false)
			{
				// Once quitarTexto is true, every remaining character takes the else branch and
				// writes the whole text again, so the reveal ends within the same frame.
				Objecto.text += c;
				//--Cuando empieza a mostrar texto significa que estaEnTexto pasa a true
				estaEnTexto=true;
				
				//--Tiempo en mostrar una letra y la siguiente
				yield return new WaitForSeconds(tiempo);
			}
			//--Si el jugador ha tocado la primera vez la variable quitarTexto se activa y el texto se muestra entero sin mostrarse letra por letra
			else
			{
				//--Se borra el texto
				Objecto.text = string.Empty;
				//--Se muestra el texto entero directamente
				Objecto.text = texto;
			}
		}
		//--estaEnTexto pasa a false cuando se termina de mostrar el texto
		estaEnTexto=false;
		
		//--Se pone a 0 el área que cuenta los toquesPorTutorial por si el jugador ha tocado demasiado, así se refresca y deja un nuevo cálculo que empezará para comprobar si ha llegado al mínimo indicado
		collSalida.contadorDeToques=0;
		
		// In either practice tutorial, a finished one shows the retry and next buttons.
		if((Application.loadedLevelName =="Tutorial Movimientos 2" || Application.loadedLevelName == "Tutorial Golpes 2") && cargarTutorial.estaEnTutoFinalizado==true)
		{
			//--Activan los botones del reset y el ir a por otro tutorial
			cargarTutorial.activarBotonReinicio=true;
			cargarTutorial.activarBotonSiguiente=true;
		}
		else if(cargarTutorial.estaEnTutoFinalizado==true)
			cargarTutorial.activarBotonSiguiente=true;
		else
		{
			//--Se activa el botón de iniciar para seguir al tutorial
			cargarTutorial.activarBotonInicio=true;
		}
	}
	
	void OnTriggerEnter(Collider collplayer)
	{
		if(collplayer.gameObject.tag=="Player" && primeraVez == true)
		{
			cargarTutorial.activarRotarCamara=false;
			//--El jugador no se mueve
			Jugabilidad.moverPersonaje=false;
			//--No se mostrará el joystick
			Jugabilidad.palancaJoystick.enabled=false;					
			Jugabilidad.baseJoystick.enabled=false;

			//--El pergamino se abre
			 cargarTutorial.abrirPergamino=true;
			
			//--Todo lo necesario para mostrar el pergamino y los textos que aparecerán en su interior--
			cargarTutorial.pantallaTutorial.active=true;
			
			//--Ya no se ve el botón del resetLevel
			cargarTutorial.botonReinicio.image.enabled=false;
			
			//--Tampoco aparece el botón de "ir a por otro tutorial"
			cargarTutorial.botonSiguiente.image.enabled=false;
			
			//--Una vez el pergamino se ha abierto, en su interior aparecerá el texto de "comienzo del tutorial"
			cargarTutorial.textoInicioFin.active=true;
			
			//--Aparecerá el texto que se debe seguir para cumplir al pie de la letra el objetivo del tutorial
			cargarTutorial.textoTutorial.active=true;
			
			//---Texto según el idioma, español, inglés o francés---
			int indIdi=SeleccionDeIdiomas.indiceIdioma;
			//--Español
			if(indIdi==0)
			{
				// Any indiceIdioma other than 0, 1 or 2 leaves both texts as set in the Inspector.
				textoCabecera="Tutorial de Movimientos: Correr";
				textoTutorial="Mantén pulsado el botón B mientras te mueves para correr.";
			}
			//--Inglés
			else if(indIdi==1)
			{
				textoCabecera="Tutorial of Movements: Run";
				textoTutorial="Keep the B boton button pressed while you move to run.";
			}
			//--Francés
			else if(indIdi==2)
			{
				textoCabecera="Tutorial de Movements: Courir";
				textoTutorial="Maintiens le bouton B pulsé pendant que tu te déplaces pour courir.";
				}
			
			
			//----Aparece en pantalla el textoTutorial mediante una coroutine
			cargarTutorial.textoInicioFin.text=textoCabecera;
			// With 0.05 seconds per character, the 57-character Spanish text takes about 2.85
			// seconds, plus the 0.2 second opening wait.
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
			
			// Clearing primeraVez makes the zone fire only once per load; leaving it and coming
			// back does not reopen the scroll.
			primeraVez=false;
			
			// Update closes the scroll on start only while this is true, so leaving the trigger
			// before pressing start keeps the scroll open.
			estaEnCollTutoCorrer=true;
		}
	}
	
	void OnTriggerExit(Collider collplayer)
	{
		if(collplayer.gameObject.tag=="Player")
			estaEnCollTutoCorrer=false;
	}
    
	//-------Activa los não-objetos-activados al volver a jugar
	IEnumerator ActivarObjetos()
	{
		// Control comes back half a second after the scroll closes, so the press that closed it
		// does not also move the player.
		yield return new WaitForSeconds(0.5f);
		
		//--Ya se podrá ver el joystick
		Jugabilidad.palancaJoystick.enabled=true;					
		Jugabilidad.baseJoystick.enabled=true;
		
		//--El jugador volverá a moverse
		Jugabilidad.moverPersonaje=true;
		
		//--El boton de Movimientos Especiales del jugador aparece y será pulsable
		Jugabilidad.botonMovimientosEspeciales.image.enabled=true;
		
		// Update reads this on its next frame to turn camera rotation back on, once only because
		// empiezaTutorial is set with it.
		haPulsadoEnEmpezar=true;
		cargarTutorial.timer2=0;
		// The press is consumed here; until then it stays true, but botonInicio is already hidden,
		// so Update does not start this coroutine twice.
		PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
	}
	
	//-------A partir de este método comienza a mostrar o no mostrar los componentes de la pantalla-------
	void Update()
	{
		if(haPulsadoEnEmpezar==true && empiezaTutorial==false)
		{
			cargarTutorial.activarRotarCamara=true;
			empiezaTutorial=true;
		}
		
		// All three must hold, so a start press before the text has finished revealing is ignored.
		if(estaEnCollTutoCorrer==true && PulsarEnBotonInicio.haPulsadoEnBotonInicio==true && cargarTutorial.botonInicio.image.enabled==true)
		{
			//--Se reinicia siempre el contador de toques, así aunque se haya intentado dar al botón varias veces si no es en el momento deseado o requerido no habrá problemas ni agobios por si el jugador ha tocado antes de tiempo o demasiado
			collSalida.contadorDeToques=0;
			
			//--Desaparecen los botones y los textos que no están de nuevo del pergaminio
			cargarTutorial.botonInicio.image.enabled=false;
			
			//--Una vez el pergamino se ha abierto, en su interior aparecerá el texto de "comienzo del tutorial"
			cargarTutorial.textoInicioFin.active=false;
			
			//--Aparecerá el texto que se debe seguir para cumplir al pie de la letra el objetivo del tutorial
			cargarTutorial.textoTutorial.active=false;
			
			// The scroll is hidden before the inputs are restored, and the restore only happens
			// after the wait in ActivarObjetos.
			cargarTutorial.pantallaTutorial.active=false;
			
			cargarTutorial.activarBotonInicio=false;
			
			//----Que empiezan a desaparecer o se desactivan ya que no se necesitan más
			StartCoroutine(ActivarObjetos());
		}
		
		//--Dos opciones para cerrar el pergamino, por si el jugador ha tocado demasiado antes de tiempo o no en el lugar correcto----
		
		//--Una es si el contadorDeToques llega a 2
		
		if(estaEnTexto==true)
		{
			//--El jugador puede empezar a tocar la pantalla para que el texto del pergamino, letra a letra, se muestre completo en el mismo frame
			if(Input.GetMouseButtonDown(0))
				collSalida.contadorDeToques=collSalida.contadorDeToques+1;
			
			//--Cuando se llega a dos toques quitarTexto se activa y el texto saldrá sin perder tiempo en formarse letra a letra
			if(collSalida.contadorDeToques>=2)
				quitarTexto=true;
		}
	}
}
