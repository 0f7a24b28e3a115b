/*
 * Runs the step-by-step flow of each tutorial scene from a trigger collider. Update restarts
 * CambiarToqueEscena every frame, and it polls button flags held by other classes to advance the
 * current scene's state. OnTriggerStay calls CambiarInicioEscena on the player's first stay, which
 * opens the scroll panel and types a localized intro through TextoProgresivo. When TextoProgresivo
 * finishes, it decides which button (start, next or restart) the player gets next. The static
 * timer fields are shared with the countdown. Every branch clears the button flag and hides the
 * button it consumed, so one press is handled only once.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One component per tutorial scene. Its static fields are shared by all instances and can be read
/// and written from other classes. Instance fields reset on each scene load through Start.
/// </summary>
public class collSalida : MonoBehaviour 
{
	//PARA EL TIEMPO
	static public float timer=0;
	/// <summary>
	/// Seconds left, computed as segundosEspera minus timer. Start sets it to 0.2 so it begins
	/// positive; the scenes treat zero or less as time up.
	/// </summary>
	static public float tiempoEspera=0;
	
	//VARIBLES INFORMATIVAS
	public string textoCabecera;
	public string textoTutorial;
	
	/// <summary>
	/// Prefab spawned at the action collider in Tutorial Golpes 1 to show where to stand.
	/// </summary>
	public GameObject flechaIndicadora;
	/// <summary>
	/// Lets the end and failure branches set abrirPergamino only once, although those branches run
	/// every frame. It is set back to true just before the scene reloads.
	/// </summary>
	public bool reiniciarTutorial=true;
	
	//PARA CRONOMETRO INVERSO EN TUTORIALES
	static public int minutos;
	static public int segundos;
	static public int milesimas;
	
	//PARA SABER SI SE HA ENTRADO POR PRIMERA VEZ EN EL COLLIDER DE SALIDA
	public bool primeraVez=true;
	public bool primeraVez2=true;
	
	//PARA SABER SI EL PERSONAJE EN EL MENÚ TUTORIAL HA HECHO EL ROTAR DE 180º CON EL JOYSTICK PARA VER EL PERGAMINO
	public bool haGirado180=false;
	
	//PARA SABER SI EL PERSONAJE ESTA DENTRO DEL PERGAMINO
	public bool estaEnCollSalida=false;
	
	//PARA SABER SI HA PULSADO EN EMPEZAR
	public bool haPulsadoEnEmpezar=false;
	
	/// <summary>
	/// Makes the activarRotarCamara = true that follows a start press apply only once.
	/// </summary>
	public bool empiezaTutorial=false;
	
	//PARA SABER EN QUE TUTORIAL NOS ENCONTRAMOS
	public bool estaEnTutoRotarCamara=false;
	public bool estaEnTutoAndar=false;
	
	//PARA EL GUITEXTURE Y COLLIDERS DE COLOCAR LA CÁMARA DETRÁS DEL PERSONAJE EN EL TUTORIAL DE MOVIMIENTOS
	public float tiempo=0;
	public GUITexture guitexturePrueba;
	/// <summary>
	/// pergaminoTutorial2 replaces the scroll sprite on failure screens. pergaminoTutorial1 is put
	/// back before the reload.
	/// </summary>
	public Sprite pergaminoTutorial1;
	public Sprite pergaminoTutorial2;
	/// <summary>
	/// Set when an object tagged MainCamera enters this trigger.
	/// </summary>
	public bool dentroColliderRotarCamara=false;
	
	//PARA LOS TUTORIALES
	public bool puedeReiniciar=false;
	
	//PARA COGER LOS ARMAS DEL COLLIDER DE TUTORIAL GOLPES
	public GameObject llaveTubular;
	/// <summary>
	/// Spawn pose for the weapon in Tutorial Golpes 2, looked up by name in Start.
	/// </summary>
	static public Transform transformArmasLigeras;
	public GameObject tacon;
	public GameObject porra;
	/// <summary>
	/// Weapon instantiated for the selected character; it keeps its previous value if no case
	/// matches.
	/// </summary>
	public GameObject arma;
	
	public float tiempoEsperarTexto=0.2f;
	/// <summary>
	/// Set by Update after two taps. TextoProgresivo then shows the whole text at once. Every step
	/// that advances sets it back to false.
	/// </summary>
	public bool quitarTexto=false;
	
	/// <summary>
	/// Taps counted by Update while text is being typed. It is reset at the start and end of
	/// TextoProgresivo and on every step change.
	/// </summary>
	static public int contadorDeToques=0;
	/// <summary>
	/// True while TextoProgresivo is adding characters, which enables tap counting in Update.
	/// </summary>
	public bool estaEnTexto = false;
	
	/// <summary>
	/// One-shot permissions to type a failure text, cleared after use. At the end of
	/// TextoProgresivo they also allow the start button to be enabled.
	/// </summary>
	static public bool puedeMostrarTextoTutoMovi2Reinicio=false;
	public bool puedeMostrarTextoTutoGolpes2=false;
	public bool puedeMostrarTextoTutoGolpes2Reinicio=false;
	
	/// <summary>
	/// Once true, every later TextoProgresivo enables the restart button when it finishes.
	/// </summary>
	public bool activarBotonReiniciar=false;
	
	
	/// <summary>
	/// Coroutine started fresh each frame by Update, so every call re-checks the current scene's
	/// flags from scratch. Branches that yield keep running on their own. Each one hides its button
	/// before yielding, so the next frame's copy fails the image.enabled check instead of running
	/// the branch again.
	/// </summary>
	public IEnumerator CambiarToqueEscena(string nombreEscena)
	{
		// The scene name selects the state machine; names with no case do nothing.
		switch (nombreEscena) 
		{
		case "Tutorial Movimientos 1":
			// Ends the rotate-camera step. Once the camera is inside the rotate collider and the
			// rotate button is released, the scroll reopens with the walk text. haGirado180 makes
			// this happen only once.
			if(dentroColliderRotarCamara==true && botonRotarCamara.haSoltado==true && haGirado180==false)
			{
				cargarTutorial.activarRotarCamara=false;
					cargarTutorial.abrirPergamino=true;
				cargarTutorial.pantallaTutorial.active=true;
			
				cargarTutorial.textoInicioFin.active=true;
				cargarTutorial.textoTutorial.active=true;
				
				//----------------------------PARA LOS IDIOMAS
				switch (SeleccionDeIdiomas.indiceIdioma)
				{
				case 0:
					textoCabecera="Tutorial de Movimientos: Andar";
					textoTutorial="Pulsa y arrastra el dedo sobre el Joystick situado en la parte inferior izquierda de la pantalla para mover al personaje.";
					break;
				case 1:
					textoCabecera="Tutorial of Movements: Walk";
					textoTutorial="Click and drag your finger on the joystick on the left bottom of the screen to move the character.";
					break;
				case 2:
					textoCabecera="Tutoriel de Mouvements: Marcher";
					textoTutorial="Cliques et fais glisser le doigt sur le Joystick de la partie inferieure gauche de l'écran pour deplacer ton personnage.";
					break;
				}		
				
				cargarTutorial.textoInicioFin.text= textoCabecera;
				StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
				haGirado180=true;
			}
		
			// The remaining Movimientos 1 steps react only while the player is inside this
			// collider.
			if(estaEnCollSalida==true)
			{
				// Once the joystick has been touched after the rotation, joystick activation is
				// turned off and the tap-skip state is reset.
				if(Simple_Joystick1.haPulsadoEnJoystick1==true && haGirado180==true && Jugabilidad.palancaJoystick.enabled==true)
				{
					cargarTutorial.activarJoystickMovimientos=false;
					contadorDeToques=0;
					quitarTexto=false;
				}
			
				// Walk step confirmed: closes the scroll and turns joystick and camera control
				// back on. It comes before the rotate check below, so a press that starts the walk
				// step there cannot also end it in the same frame.
				if(estaEnTutoAndar==true && cargarTutorial.botonInicio.image.enabled==true 
					&& PulsarEnBotonInicio.haPulsadoEnBotonInicio==true && haGirado180==true)
				{
					estaEnTutoAndar=false;
					contadorDeToques=0;
					quitarTexto=false;
					
					cargarTutorial.activarJoystickMovimientos=true;
					cargarTutorial.activarRotarCamara=true;
					cargarTutorial.botonInicio.image.enabled=false;
					cargarTutorial.pantallaTutorial.active=false;
				
					cargarTutorial.textoInicioFin.active=false;
					cargarTutorial.textoTutorial.active=false;
					cargarTutorial.timer2=0;
					cargarTutorial.botonInicio.image.enabled=false;
					cargarTutorial.activarBotonInicio=false;
					PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
				}

				// Rotate step confirmed: closes the scroll, plays the rotate-camera hint animation
				// and moves on to the walk step, whose text waits for the camera condition above.
				if(estaEnTutoRotarCamara==true && PulsarEnBotonInicio.haPulsadoEnBotonInicio==true)
				{
					cargarTutorial.activarRotarCamara=true;
					contadorDeToques=0;
					quitarTexto=false;
					botonRotarCamara.animRotarCamara.Play("Animacion Esplicar Rotar Camara");
					cargarTutorial.botonInicio.image.enabled=false;
					cargarTutorial.pantallaTutorial.active=false;
					cargarTutorial.textoInicioFin.active=false;
					cargarTutorial.textoTutorial.active=false;
					estaEnTutoAndar=true;
					cargarTutorial.botonInicio.image.enabled=false;
					cargarTutorial.activarBotonInicio=false;
					estaEnTutoRotarCamara=false;
					PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
				}
			
				// First press on the intro scroll: shows the rotate-camera text and enters the
				// rotate step. Clearing the press flag stops the rotate check above from firing on
				// the next frame.
				if(haGirado180==false && haPulsadoEnEmpezar==false
					&& cargarTutorial.botonInicio.image.enabled==true  && PulsarEnBotonInicio.haPulsadoEnBotonInicio==true)
				{
					contadorDeToques=0;
					quitarTexto=false;
					estaEnTutoRotarCamara=true;
				
					//----------------------------PARA LOS IDIOMAS
					switch (SeleccionDeIdiomas.indiceIdioma)
					{
					case 0:
						textoCabecera="Tutorial de Movimientos: Rotar Cámara";
						textoTutorial="Pulsa y arrastra el dedo en la mitad derecha de la pantalla para rotar la cámara del personaje hasta situarla detrás de él.";
						break;
					case 1:
						textoCabecera="Tutorial of Movements: Rotate Camera";
						textoTutorial="Press and drag your finger on the right half of the screen to rotate the character's camera until the camera position is behind him.";
						break;
					case 2:
						textoCabecera="Tutorial de Movements: Tourne la Camera";
						textoTutorial="Cliques et fais glisser le doigt sur la moitié droite de l'écran pour faire tourner la camera jusq a la positioner derriere lui.";
						break;
					}	
				
					cargarTutorial.textoInicioFin.text=textoCabecera;
					StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
	
					cargarTutorial.botonInicio.image.enabled=false;
					cargarTutorial.activarBotonInicio=false;
					haPulsadoEnEmpezar=true;
					PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
				}
			}
			break;
		
		// Timed corridor practice: 30 seconds, ending in failure when time runs out or when 4 or
		// more boxes have been touched.
		case "Tutorial Movimientos 2":
			// Turns camera rotation on once, after the start press has been handled.
			if(haPulsadoEnEmpezar==true && empiezaTutorial==false)
			{
				cargarTutorial.activarRotarCamara=true;
				empiezaTutorial=true;
			}
				
			if(estaEnCollSalida==true)
			{
				// Start press: hides the scroll at once, then after 0.5 s shows the joystick, the
				// timer and the box counter.
				if(cargarTutorial.botonInicio.image.enabled==true  && PulsarEnBotonInicio.haPulsadoEnBotonInicio==true)
				{
					contadorDeToques=0;
					quitarTexto=false;
					cargarTutorial.pantallaTutorial.active=false;
				
					cargarTutorial.textoInicioFin.active=false;
					cargarTutorial.textoTutorial.active=false;
					cargarTutorial.botonInicio.image.enabled=false;
					cargarTutorial.activarBotonInicio=false;
					yield return new WaitForSeconds(0.5f);
					Jugabilidad.palancaJoystick.enabled=true;
					Jugabilidad.baseJoystick.enabled=true;
					Jugabilidad.botonMovimientosEspeciales.image.enabled=true;
					cargarTutorial.tiempo.active=true;
					cargarTutorial.tablaTiempo.active=true;
					cargarTutorial.tablaCajasTocadas.active=true;
					cargarTutorial.valorNumeroCajasTocadas.active=true;
					
					//PARA LOS IDIOMAS
					switch (SeleccionDeIdiomas.indiceIdioma)
					{
					case 0:
						cargarTutorial.valorNumeroCajasTocadas.text="Cajas Tocadas: "+MovimientoCaja.contCajaTocadas;
						break;
					case 1:
						cargarTutorial.valorNumeroCajasTocadas.text="Boxes Hits: "+MovimientoCaja.contCajaTocadas;
						break;
					case 2:
						cargarTutorial.valorNumeroCajasTocadas.text="Boîtes Touché: "+MovimientoCaja.contCajaTocadas;
						break;
					}	
					
					// 0, 30, 0 formatted with {0:00} gives 00:30:00, the full allowance.
					cargarTutorial.tiempo.text=string.Format("{0:00}:{1:00}:{2:00}",0,30,0);
					
					haPulsadoEnEmpezar=true;
					puedeReiniciar=true;
					PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
				}
			}
			else
			{
				// Counts down while the timer is visible, time remains and fewer than 4 boxes have
				// been touched. The last 5 seconds play the timer animation.
				if(cargarTutorial.tiempo.active==true && tiempoEspera>0 && MovimientoCaja.contCajaTocadas<4)
				{
					cronometroInvertidoTutorial(30,5,cargarTutorial.tiempo);
					cargarTutorial.tiempo.text=string.Format("{0:00}:{1:00}:{2:00}",minutos,segundos,milesimas);
				}
				else
				{
					// Failure screen. Before the start press the timer is hidden and
					// puedeReiniciar is false, so this branch stays idle until then.
					if(collEntrada.estaEnCollEntrada==false && puedeReiniciar==true)
					{
						cargarTutorial.activarRotarCamara=false;
						if(reiniciarTutorial==true)
						{
							cargarTutorial.abrirPergamino=true;
							reiniciarTutorial=false;
						}
						cargarTutorial.pantallaTutorial.active=true;
			
						cargarTutorial.textoInicioFin.active=true;
						cargarTutorial.textoTutorial.active=true;
				
						// Fewer than 4 boxes means the time ran out; otherwise the message reports
						// how many boxes were touched.
						if(MovimientoCaja.contCajaTocadas<4)
						{
							//----------------------------PARA LOS IDIOMAS
							switch (SeleccionDeIdiomas.indiceIdioma)
							{
							case 0:
								textoCabecera="¡Tutorial Fallido!";
								textoTutorial="Se ha acabado el tiempo antes de llegar al final del pasillo.";
								break;
							case 1:
								textoCabecera="¡Failed Tutorial!";
								textoTutorial="The time limit to reach the end of the hallway is over.";
								break;
							case 2:
								textoCabecera="¡Tutoriel Raté!";
								textoTutorial="Le temps s´est écouler avant d´arriver a la fin du couloir.";
								break;
							}	
						}
						else
						{
							//----------------------------PARA LOS IDIOMAS
							switch (SeleccionDeIdiomas.indiceIdioma)
							{
							case 0:
								textoCabecera="¡Tutorial Fallido!";
								textoTutorial="Has Tocado "+(MovimientoCaja.contCajaTocadas)+" cajas.";
								break;
							case 1:
								textoCabecera="¡Tutorial Failed!";
								textoTutorial="You have touched "+(MovimientoCaja.contCajaTocadas)+" boxes.";
								break;
							case 2:
								textoCabecera="¡Tutoriel échoué!";
								textoTutorial="Tu as touché "+(MovimientoCaja.contCajaTocadas)+" boîtes.";
								break;
							}	
						}
					
						cargarTutorial.textoInicioFin.text= textoCabecera;
					
						// The failure text is typed only once per screen, and typing it arms the
						// restart button for the end of TextoProgresivo.
						if(puedeMostrarTextoTutoMovi2Reinicio==true)
						{
							activarBotonReiniciar=true;
							StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
							puedeMostrarTextoTutoMovi2Reinicio=false;
						}
						cargarTutorial.pantallaTutorial.sprite= pergaminoTutorial2;
					
						Jugabilidad.moverPersonaje=false;
						Jugabilidad.palancaJoystick.enabled=false;
						Jugabilidad.baseJoystick.enabled=false;
						Jugabilidad.botonMovimientosEspeciales.image.enabled=false;
						cargarTutorial.tiempo.active=false;
						cargarTutorial.tablaTiempo.active=false;
						cargarTutorial.tablaCajasTocadas.active=false;
						cargarTutorial.valorNumeroCajasTocadas.active=false;

						// Restart accepted: restores the scroll sprite, zeroes timer and box
						// count, plays the curtain, waits 2 s and reloads this scene.
						if(cargarTutorial.botonReinicio.image.enabled==true && PulsarEnBotonReinicio.haPulsadoEnBotonReinicio==true)
						{
							puedeReiniciar=false;
							contadorDeToques=0;
							quitarTexto=false;
							cargarTutorial.botonReinicio.image.enabled=false;
							cargarTutorial.pantallaTutorial.active=false;
							cargarTutorial.pantallaTutorial.sprite= pergaminoTutorial1;
							
							cargarTutorial.textoInicioFin.active=false;
							cargarTutorial.textoTutorial.active=false;
							cargarTutorial.botonInicio.image.enabled=false;
							
							cargarTutorial.abrirPergamino=false;
							timer=0;
							MovimientoCaja.contCajaTocadas=0;
						
							reiniciarTutorial=true;
						
							PulsarEnBotonReinicio.haPulsadoEnBotonReinicio=false;
							cargarTutorial.puedeDisminuir=true;
							((Animator) cargarTutorial.cortina.GetComponent( typeof(Animator))).Play("Fin Escena Cortina");

							yield return new WaitForSeconds(2);
							Application.LoadLevel("Tutorial Movimientos 2");
						}
					}
				}
			}
			break;
						
		// Tutorial Golpes 1 only handles the start press. Joystick controls come back 0.5 s after
		// the scroll closes.
		case "Tutorial Golpes 1":
			if(haPulsadoEnEmpezar==true && empiezaTutorial==false)
			{
				cargarTutorial.activarRotarCamara=true;
				empiezaTutorial=true;
			}
			if(estaEnCollSalida==true && haPulsadoEnEmpezar==false &&cargarTutorial.botonInicio.image.enabled==true  && PulsarEnBotonInicio.haPulsadoEnBotonInicio==true)
			{
				cargarTutorial.botonInicio.image.enabled=false;
				cargarTutorial.pantallaTutorial.active=false;
				
				cargarTutorial.textoInicioFin.active=false;
				cargarTutorial.textoTutorial.active=false;
				cargarTutorial.activarBotonInicio=false;
				yield return new WaitForSeconds(0.5f);
				Jugabilidad.palancaJoystick.enabled=true;
				Jugabilidad.baseJoystick.enabled=true;
				Jugabilidad.botonMovimientosEspeciales.image.enabled=true;
				
				haPulsadoEnEmpezar=true;
				cargarTutorial.timer2=0;
				PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
			}
			break;
						
		// Timed hit practice: 60 seconds to land exactly 3 hits each on head, torso and legs.
		case "Tutorial Golpes 2":
			if(haPulsadoEnEmpezar==true && empiezaTutorial==false)
			{
				cargarTutorial.activarRotarCamara=true;
				empiezaTutorial=true;
			}
			if(estaEnCollSalida==true)
			{
				// Start press: hides the scroll and, after 0.5 s, enables movement, the action
				// button and the hit counters.
				if(cargarTutorial.botonInicio.image.enabled==true  && PulsarEnBotonInicio.haPulsadoEnBotonInicio==true)
				{	
					puedeReiniciar=true;
					cargarTutorial.pantallaTutorial.active=false;
					cargarTutorial.textoInicioFin.active=false;
					cargarTutorial.textoTutorial.active=false;
					cargarTutorial.botonInicio.image.enabled=false;
					contadorDeToques=0;
					estaEnTutoRotarCamara=false;
					quitarTexto=false;
					
					cargarTutorial.activarBotonInicio=false;
					yield return new WaitForSeconds(0.5f);
					Jugabilidad.palancaJoystick.enabled=true;
					Jugabilidad.baseJoystick.enabled=true;
					collTutoAccion.haEntradoColliderAccion=true;
					Jugabilidad.baseJoystick2.active=true;
					Jugabilidad.moverPersonaje=true;
					Jugabilidad.botonAccion.active=true;
						Jugabilidad.botonMovimientosEspeciales.image.enabled=true;//prueba tutoriales secundarios
					Jugabilidad.ponerJoystickGolpesATrue=true;
					cargarTutorial.tiempo.active=true;
					cargarTutorial.tablaTiempo.active=true;
					cargarTutorial.tablaGolpes.active=true;
					cargarTutorial.valorNumeroGolpesCabeza.active=true;
					cargarTutorial.valorNumeroGolpesTorso.active=true;
					cargarTutorial.valorNumeroGolpesPiernas.active=true;
					//PARA LOS IDIOMAS
					switch (SeleccionDeIdiomas.indiceIdioma)
					{
					case 0:
						cargarTutorial.valorNumeroGolpesCabeza.text="Cabeza: "+collCabezaMonigote.contGolpeCabeza;
						cargarTutorial.valorNumeroGolpesTorso.text="Torso: "+collTorsoMonigote.contGolpeTorso;
						cargarTutorial.valorNumeroGolpesPiernas.text="Piernas: "+collPiernaDerechaMonigote.contGolpePiernas;
						break;
					case 1:
						cargarTutorial.valorNumeroGolpesCabeza.text="Head: "+collCabezaMonigote.contGolpeCabeza;
						cargarTutorial.valorNumeroGolpesTorso.text="Torso: "+collTorsoMonigote.contGolpeTorso;
						cargarTutorial.valorNumeroGolpesPiernas.text="Leg: "+collPiernaDerechaMonigote.contGolpePiernas;
						break;
					case 2:
						cargarTutorial.valorNumeroGolpesCabeza.text="Tête: "+collCabezaMonigote.contGolpeCabeza;
						cargarTutorial.valorNumeroGolpesTorso.text="Torse: "+collTorsoMonigote.contGolpeTorso;
						cargarTutorial.valorNumeroGolpesPiernas.text="Jambes: "+collPiernaDerechaMonigote.contGolpePiernas;
						break;
					}	
					
					// 1, 0, 0 formats as 01:00:00, the 60 s allowance.
					cargarTutorial.tiempo.text=string.Format("{0:00}:{1:00}:{2:00}",1,0,0);
					haPulsadoEnEmpezar=true;
					PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
				}
			}
			else
			{
			
				if(tiempoEspera>0)
				{
					if(cargarTutorial.tiempo.active==true)
					{
						// 60 s total; the timer animation plays during the last 5 s.
						cronometroInvertidoTutorial(60,5,cargarTutorial.tiempo);
						cargarTutorial.tiempo.text=string.Format("{0:00}:{1:00}:{2:00}",minutos,segundos,milesimas);
					}
					// Success needs every counter at exactly 3, checked each frame while time
					// remains.
					if(collCabezaMonigote.contGolpeCabeza==3 && collTorsoMonigote.contGolpeTorso==3 && 
						collPiernaDerechaMonigote.contGolpePiernas==3 && puedeReiniciar==true)
					{
						
						cargarTutorial.activarRotarCamara=false;
						Jugabilidad.botonAccion.active=false;
						// Tells TextoProgresivo to enable the next button instead of the start
						// button.
						cargarTutorial.estaEnTutoFinalizado=true;
						if(reiniciarTutorial==true)
						{
							cargarTutorial.abrirPergamino=true;
							reiniciarTutorial=false;
						}
						cargarTutorial.pantallaTutorial.active=true;
			
						cargarTutorial.textoInicioFin.active=true;
						cargarTutorial.textoTutorial.active=true;

						//----------------------------PARA LOS IDIOMAS
						switch (SeleccionDeIdiomas.indiceIdioma)
						{
						case 0:
							textoCabecera="Practica Completada";
							textoTutorial="Has finalizado con éxito.\n\nPulsa Siguiente para continuar.";
							break;
						case 1:
							textoCabecera="Complete Practice";
							textoTutorial="You have finished successfully.\n\nClick Next to continue.";
							break;
						case 2:
							textoCabecera="Pratique Complétée";
							textoTutorial="Tu as terminé avec succès.\n\nCliques Suivant pour continuer";
							break;
						}	
						cargarTutorial.textoInicioFin.text= textoCabecera;

						// The success text is typed once, because the flag is cleared after the
						// first pass.
						if(puedeMostrarTextoTutoGolpes2==true)
						{
							StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
							puedeMostrarTextoTutoGolpes2=false;
						}

						Jugabilidad.moverPersonaje=false;
						Jugabilidad.palancaJoystick.enabled=false;
						Jugabilidad.baseJoystick.enabled=false;
						Jugabilidad.palancaJoystick2.enabled=false;
						Jugabilidad.baseJoystick2.enabled=false;
						Jugabilidad.baseGolpe.gameObject.SetActive(false);
						Jugabilidad.botonMovimientosEspeciales.image.enabled=false;
						cargarTutorial.tiempo.active=false;
						cargarTutorial.tablaTiempo.active=false;
						cargarTutorial.tablaGolpes.active=false;
						cargarTutorial.valorNumeroGolpesCabeza.active=false;
						cargarTutorial.valorNumeroGolpesTorso.active=false;
						cargarTutorial.valorNumeroGolpesPiernas.active=false;

						// Next accepted: saves Tutorial Final as the last tutorial reached, fades
						// the ambient sound, plays the save curtain, waits 8 s and loads Tutorial
						// Final.
						if(PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente==true &&
							cargarTutorial.botonSiguiente.image.enabled==true)
						{
							cargarTutorial.estaEnTutoFinalizado=false;
							puedeReiniciar=false;
							contadorDeToques=0;
							quitarTexto=false;
							cargarTutorial.activarBotonSiguiente=false;
							cargarTutorial.botonSiguiente.image.enabled=false;
							cargarTutorial.pantallaTutorial.active=false;
							cargarTutorial.textoInicioFin.active=false;
							cargarTutorial.textoTutorial.active=false;
							cargarTutorial.botonInicio.image.enabled=false;
							PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente=false;
							collTutoAccion.haEntradoColliderAccion=false;
							cargarTutorial.puedeDisminuir=true;
							Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoAmbiente,"Disminuir Sonido",0);

							Jugabilidad.GuardarUltimoTutoFinalizado("Tutorial Final");
							((Animator) cargarTutorial.cortina.GetComponent( typeof(Animator))).Play("Fin Escena Autoguardar");

							yield return new WaitForSeconds(8);
							Application.LoadLevel("Tutorial Final");
						}
					}
				}
				else
				{
					// Time ran out before all hits landed: same failure screen and restart flow as
					// the corridor practice.
					if(collEntrada.estaEnCollEntrada==false && tiempoEspera<=0 && puedeReiniciar==true)
					{
						cargarTutorial.activarRotarCamara=false;
						Jugabilidad.botonAccion.active=false;
						if(reiniciarTutorial==true)
						{
							cargarTutorial.abrirPergamino=true;
							reiniciarTutorial=false;
						}
						cargarTutorial.pantallaTutorial.active=true;
			
						cargarTutorial.textoInicioFin.active=true;
						cargarTutorial.textoTutorial.active=true;
						
						//----------------------------PARA LOS IDIOMAS
						switch (SeleccionDeIdiomas.indiceIdioma)
						{
						case 0:
							textoCabecera="¡Tutorial Fallido!";
							textoTutorial="Se ha acabado el tiempo antes de realizar todos los golpes. Intentalo de nuevo.";
							break;
						case 1:
							textoCabecera="¡Tutorial Failed!";
							textoTutorial="Running out time before performing all the hits. Try again.";
							break;
						case 2:
							textoCabecera="¡Tutoriel Raté!";
							textoTutorial="Le temps s'est écoulé avant de realiser tous les coups. Essayes à nouveau.";
							break;
						}	
						cargarTutorial.textoInicioFin.text= textoCabecera;
						
						if(puedeMostrarTextoTutoGolpes2Reinicio==true)
						{
							activarBotonReiniciar=true;
							StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
							puedeMostrarTextoTutoGolpes2Reinicio=false;
						}
						cargarTutorial.pantallaTutorial.sprite= pergaminoTutorial2;
					
						Jugabilidad.moverPersonaje=false;
						Jugabilidad.palancaJoystick.enabled=false;
						Jugabilidad.baseJoystick.enabled=false;
						Jugabilidad.palancaJoystick2.enabled=false;
						Jugabilidad.baseJoystick2.enabled=false;
						Jugabilidad.baseGolpe.gameObject.SetActive(false);
						Jugabilidad.botonMovimientosEspeciales.image.enabled=false;//prueba tutoriales secundarios
						cargarTutorial.tablaTiempo.active=false;
						cargarTutorial.tablaGolpes.active=false;
						cargarTutorial.tiempo.active=false;
						cargarTutorial.valorNumeroGolpesCabeza.active=false;
						cargarTutorial.valorNumeroGolpesTorso.active=false;
						cargarTutorial.valorNumeroGolpesPiernas.active=false;
						
						// Restart accepted: zeroes the timer and all three hit counters, then
						// reloads Tutorial Golpes 2 after the 2 s curtain.
						if(cargarTutorial.botonReinicio.image.enabled==true && PulsarEnBotonReinicio.haPulsadoEnBotonReinicio==true)
						{
							puedeReiniciar=false;
							contadorDeToques=0;
							quitarTexto=false;
							cargarTutorial.botonReinicio.image.enabled=false;
							cargarTutorial.pantallaTutorial.active=false;
							cargarTutorial.pantallaTutorial.sprite= pergaminoTutorial1;
							
							cargarTutorial.textoInicioFin.active=false;
							cargarTutorial.textoTutorial.active=false;
							cargarTutorial.botonInicio.image.enabled=false;
							
							timer=0;
							collCabezaMonigote.contGolpeCabeza=0;
							collTorsoMonigote.contGolpeTorso=0; 
							collPiernaDerechaMonigote.contGolpePiernas=0;
						
							reiniciarTutorial=true;
						
							PulsarEnBotonReinicio.haPulsadoEnBotonReinicio=false;
							cargarTutorial.puedeDisminuir=true;
							((Animator) cargarTutorial.cortina.GetComponent( typeof(Animator))).Play("Fin Escena Cortina");
						
							yield return new WaitForSeconds(2);
							Application.LoadLevel("Tutorial Golpes 2");
						}
							
					}
				}
			}
			break;
			
		// Start press in Tutorial Final: hides the scroll and shows the character interface,
		// health bar and info panels with their animations.
		case "Tutorial Final":
			if(estaEnCollSalida==true && haPulsadoEnEmpezar==false && PulsarEnBotonInicio.haPulsadoEnBotonInicio==true)
			{
				puedeMostrarTextoTutoMovi2Reinicio=false;
				contadorDeToques=0;
				quitarTexto=false;
				
				cargarTutorial.botonInicio.image.enabled=false;
				cargarTutorial.pantallaTutorial.active=false;
				
				cargarTutorial.textoInicioFin.active=false;
				cargarTutorial.textoTutorial.active=false;
				
				Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
				cargarTutorial.barraVidaPersonaje.SetActive(true);
				cargarTutorial.fondoTextoInformativos.SetActive(true);
				cargarTutorial.canvasElementosTutorialFinal.SetActive(true);
				((Animator)cargarTutorial.canvasElementosTutorialFinal.GetComponent(typeof(Animator))).Play("Mostrar Barra Herramientas Y Vida");
				((Animator)cargarTutorial.fondoTextoInformativos.GetComponent(typeof(Animator))).Play("Mostrar Fondo Textos Informativos");
				
				cargarTutorial.activarBotonInicio=false;
				haPulsadoEnEmpezar=true;
				cargarTutorial.timer2=0;
				PulsarEnBotonInicio.haPulsadoEnBotonInicio=false;
			}
			break;
		}
	}
	
	//EN ESTA FUNCION CAMBIAREMOS QUÉ SE MUESTRA EN LAS VENTANAS INFORMATIVAS DE INICIO DE ESCENA SEGÚN ESTEMOS EN ELLA
	public void CambiarInicioEscena(string nombreEscena)
	{
		// Sets up the opening scroll for each scene: hides the restart and next buttons, opens the
		// scroll, sets the localized header and types the body. The one-shot flags set here decide
		// which button TextoProgresivo enables afterwards.
		switch (nombreEscena) 
		{
		case "Tutorial Movimientos 1":
			// Lets TextoProgresivo enable the start button once the intro has been typed.
			puedeMostrarTextoTutoMovi2Reinicio=true;
			cargarTutorial.botonReinicio.image.enabled=false;
			cargarTutorial.botonSiguiente.image.enabled=false;
			
			cargarTutorial.abrirPergamino=true;
			cargarTutorial.pantallaTutorial.active=true;
			
			cargarTutorial.textoInicioFin.active=true;
			cargarTutorial.textoTutorial.active=true;
			
			//----------------------------PARA LOS IDIOMAS
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				textoCabecera="¡Bienvenido al Tutorial!";
				textoTutorial="Aquí aprenderás todos los movimientos y golpes del personaje.";
				break;
			case 1:
				textoCabecera="¡Wellcome to The Tutorial!";
				textoTutorial="Here you’ll can learn all the character's movements and hits.";
				break;
			case 2:
				textoCabecera="¡Bienvenue au Tutoriel!";
				textoTutorial="Ici tu apprendras tous les mouvements et coups de ton personnage.";
				break;
			}	
			
			cargarTutorial.textoInicioFin.text= textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
			break;
						
		case "Tutorial Movimientos 2":
			cargarTutorial.botonReinicio.image.enabled=false;
			cargarTutorial.botonSiguiente.image.enabled=false;
			
			cargarTutorial.abrirPergamino=true;
			cargarTutorial.pantallaTutorial.active=true;
			
			puedeMostrarTextoTutoMovi2Reinicio=true;
			cargarTutorial.textoInicioFin.active=true;
			cargarTutorial.textoTutorial.active=true;
			
			//----------------------------PARA LOS IDIOMAS
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				textoCabecera="Practica de Movimientos";
				textoTutorial="Corre hasta llegar al final del pasillo esquivando las cajas antes de que se acabe el tiempo. Recuerda que solo puedes tocar 3 cajas.";
				break;
			case 1:
				textoCabecera="Practice of Movements";
				textoTutorial="Run to the end of the hallway dodging the boxes before the time runs out. Remind that you can touch only 3 boxes.";
				break;
			case 2:
				textoCabecera="Pratique de Mouvements";
				textoTutorial="Cours jusqu'au bout du couloir en evitant les boîtes avant que le temps s'écoule. Souviens-toi que tu ne peux toucher que 3 boîtes.";
				break;
			}	
			
			cargarTutorial.textoInicioFin.text= textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
			break;
						
		case "Tutorial Golpes 1":
			// Same start-button permission as the first movements scene; the arrow prefab is
			// spawned at the action collider.
			puedeMostrarTextoTutoMovi2Reinicio=true;
			cargarTutorial.botonReinicio.image.enabled=false;
			cargarTutorial.botonSiguiente.image.enabled=false;
		
			cargarTutorial.abrirPergamino=true;
			cargarTutorial.pantallaTutorial.active=true;
			
			cargarTutorial.textoInicioFin.active=true;
			cargarTutorial.textoTutorial.active=true;
			
			//----------------------------PARA LOS IDIOMAS
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				textoCabecera="Tutorial de Golpes";
				textoTutorial="Aquí aprenderás los distintos golpes que hay y a familiarizarte con el entorno de combate.";
				break;
			case 1:
				textoCabecera="Hits Tutorial";
				textoTutorial="Here you will learn that there are different hits and you could become familiar with the combat environment.";
				break;
			case 2:
				textoCabecera="Tutoriel de Coups";
				textoTutorial="Ici tu apprendras les differents coups et tu te familiariseras avec l'environnement de combat.";
				break;
			}	
			
			cargarTutorial.textoInicioFin.text= textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
			
			//PARA ENSEÑAR DONDE TENDRAS QUE PONERTE DE SITUARTE EN EL TUTORIAL DE GOLPES
			Instantiate(flechaIndicadora,cargarTutorial.collTutoAccion.transform.position,Quaternion.identity);
			menuPausa.contCamara=0;
			break;
						
		case "Tutorial Golpes 2":
			cargarTutorial.abrirPergamino=true;
			// Arms the one-shot success and failure texts and clears the movements flag, so only
			// the Golpes 2 flags govern the start button here.
			puedeMostrarTextoTutoGolpes2=true;
			puedeMostrarTextoTutoGolpes2Reinicio=true;
			puedeMostrarTextoTutoMovi2Reinicio=false;
			cargarTutorial.pantallaTutorial.active=true;
			cargarTutorial.botonReinicio.image.enabled=false;
			cargarTutorial.botonSiguiente.image.enabled=false;
			
			cargarTutorial.textoInicioFin.active=true;
			cargarTutorial.textoTutorial.active=true;
			
			//CREAMOS EL ARMA CORRESPONDIENTE AL PERSONAJE SELECCCIONADO
			if(cargarTutorial.personajeSeleccinado==0)
			{
				// personajeSeleccinado 0, 1 or 2 picks the tube wrench, club or heel. The weapon
				// spawns at transformArmasLigeras and is parented to the right hand; any other
				// value spawns nothing.
				arma=(GameObject) Instantiate(llaveTubular,transformArmasLigeras.position,transformArmasLigeras.rotation);
				arma.transform.parent=Jugabilidad.manoDerecha.transform;
			}
			else if(cargarTutorial.personajeSeleccinado==1)
			{
				arma=(GameObject) Instantiate(porra,transformArmasLigeras.position,transformArmasLigeras.rotation);
				arma.transform.parent=Jugabilidad.manoDerecha.transform;
			}
			else if(cargarTutorial.personajeSeleccinado==2)
			{
				arma=(GameObject) Instantiate(tacon,transformArmasLigeras.position,transformArmasLigeras.rotation);
				arma.transform.parent=Jugabilidad.manoDerecha.transform;
			}
				
			collTutoAccion.haEntradoColliderAccion=true;
			
			//----------------------------PARA LOS IDIOMAS
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				textoCabecera="Practica de Golpes.";
				textoTutorial="Aquí pondrás en práctica los golpes aprendidos.\n\nGolpea al zombie tres veces en la cabeza, tres en el torso y tres en las piernas antes de que acabe el tiempo.";
				break;
			case 1:
				textoCabecera="Hit Practice";
				textoTutorial="Here you can put into practice the learned hits.\n\nHit the zombie thrice in over his head, three times the on his torso and three times on his legs before time runs out.";
				break;
			case 2:
				textoCabecera="Pratique de Coups";
				textoTutorial="Ici tu mettras en pratique les coups appris.\n\nFrappes le zombie trois fois à la tête, trois fois au torse et trois fois aux jambes avant que le temps s'ecoule.";
				break;
			}	
			
			cargarTutorial.textoInicioFin.text= textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
		
			//PARA QUE PUEDA MOSTRAR EL TEXTO PROGRESIVO DE INFORMACÓN
			menuPausa.contCamara=0;
			break;
						
			//--PARA EL TUTORIAL FINAL--------------------
		case "Tutorial Final":
			// Enables the start button at the end of the intro text.
			puedeMostrarTextoTutoMovi2Reinicio=true;
			cargarTutorial.abrirPergamino=true;
			cargarTutorial.pantallaTutorial.active=true;
			cargarTutorial.botonReinicio.image.enabled=false;
			cargarTutorial.botonSiguiente.image.enabled=false;
			
			cargarTutorial.textoInicioFin.active=true;
			cargarTutorial.textoTutorial.active=true;
			
			//----------------------------PARA LOS IDIOMAS
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				textoCabecera="Tutorial de Interacción: Barra Herramientas";
				textoTutorial="Aquí aprenderás a manejar la barra de herramientas de tu personaje.";
				break;
			case 1:
				textoCabecera="Interaction Tutorial: Toolbar";
				textoTutorial="Here you’ll learn to handle the character’s toolbar.";
				break;
			case 2:
				textoCabecera="Tutoriel d'interaction: Barre d'Outils";
				textoTutorial="Ici tu apprendras a utiliser la bar Barre d'Outils de ton personnage.";
				break;
			}	
			
			cargarTutorial.textoInicioFin.text= textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
			
			//PARA QUE PUEDA MOSTRAR EL TEXTO PROGRESIVO DE INFORMACÓN
			menuPausa.contCamara=0;

			break;
		}
	}
	
	/// <summary>
	/// Every entry marks the player as inside some tutorial collider. For the camera it completes
	/// the rotate condition. Removing the camera's collider and rigidbody stops further trigger
	/// events from it.
	/// </summary>
	public void OnTriggerEnter(Collider collplayer)
	{
		Jugabilidad.enAlgunColliderTutorial=true;
		
		if(collplayer.gameObject.tag=="MainCamera")
		{
			dentroColliderRotarCamara=true;
			
			//ESTE ELIMINA LOS COMPONENTES RIGIDBODY Y COLLIDER DE LA MAINCAMERA
			Destroy(cargarTutorial.mainCamara.collider);
			Destroy(cargarTutorial.mainCamara.rigidbody);
		}
		
	}
	
	/// <summary>
	/// Stay is used instead of Enter so the intro waits until the curtain animation has finished,
	/// even if the player is already inside.
	/// </summary>
	public void OnTriggerStay(Collider collplayer)
	{
		Jugabilidad.enAlgunColliderTutorial=true;
		
		if(collplayer.gameObject.tag=="Player" && primeraVez==true && cargarTutorial.cortinaReproduciendose==false)
		{
			//FUNCION PARA CAMBIAR EN EL TUTORIAL LAS CARACTERÍSTICAS INICIALES DE LA ESCENA
			CambiarInicioEscena(Application.loadedLevelName);
			primeraVez=false;
			estaEnCollSalida=true;
		}
	}
	
	/// <summary>
	/// On leaving, both the exit and entrance flags are cleared. In Tutorial Golpes 2 this collider
	/// also becomes solid, so the player cannot walk back in.
	/// </summary>
	public void OnTriggerExit(Collider collplayer)
	{
		Jugabilidad.enAlgunColliderTutorial=false;
		
		//ESTE IF ES EL QUE BLOQUEA EL COLLTUTOACCION NADA MÁS ACABAR EL TUTORIAL GOLPES 2
		if(collplayer.gameObject.tag=="Player" && Application.loadedLevelName=="Tutorial Golpes 2")
		{
			estaEnCollSalida=false;
			collEntrada.estaEnCollEntrada=false;
			this.collider.isTrigger=false;
		}
		else if(collplayer.gameObject.tag=="Player")
		{
			estaEnCollSalida=false;
			collEntrada.estaEnCollEntrada=false;
		}
		
	}
	
	/// <summary>
	/// Called once per frame while a countdown runs. For segundosEspera 30 and timer 26.5,
	/// tiempoEspera is 3.5 and the display is 00:03:50; since 3.5 ≤ limiteSegundos 5, the text's
	/// animation plays.
	/// </summary>
	static public void cronometroInvertidoTutorial(float segundosEspera,float limiteSegundos, UnityEngine.UI.Text objecto)
	{
		timer+=Time.deltaTime;
		tiempoEspera=segundosEspera-timer;
		minutos=(int)(tiempoEspera/60);
		segundos=(int)(tiempoEspera%60);
		milesimas=(int)((tiempoEspera*100)%100);
		
		if(tiempoEspera<=limiteSegundos)
			objecto.gameObject.animation.Play();
		else
			objecto.gameObject.animation.Stop();
	}
	
	//MOSTRAR DE FORMA PROGRESIVA EL TEXTO DE INFORMACIÓN
	public IEnumerator TextoProgresivo(UnityEngine.UI.Text Objecto, string texto, float tiempo)//sirve para ir mostrando poco a poco el texto del pergamino(es una medida informativa)
	{
		// Clears the target text, then waits 0.2 s before typing.
		Objecto.text=string.Empty;//inicialmente no tiene nada el string pergamino
		string message = texto;//al string pergamino le asignaremos la variable texto de parametro
		yield return new WaitForSeconds(0.2f);
		// Resets the tap count after the wait, so taps made before typing starts cannot skip the
		// text.
		contadorDeToques=0;
		foreach(char letter in message.ToCharArray())//se le pasa todos los caracteres de pergamino al objeto letter
		{	
			// After a skip, each remaining pass writes the full text without waiting, so the loop
			// finishes within the same frame.
			if(quitarTexto==false)
			{
				Objecto.text+=letter;//el string pergamino empezará a concatenarse con los caracteres del objeto letter que contendrá cada caracter del string
				estaEnTexto=true;
				yield return new WaitForSeconds(tiempo);//entre el leer cad caracter hay una espera
			}
			else
			{
				Objecto.text=string.Empty;
				Objecto.text=texto;
			}
		}
		// Chooses the follow-up button: next after a success, otherwise start when no Movimientos
		// 1 sub-step is active and a permission flag is set. In Movimientos 1 either sub-step also
		// enables start.
		contadorDeToques=0;
		estaEnTexto=false;
			
		if(cargarTutorial.estaEnTutoFinalizado==true)
			cargarTutorial.activarBotonSiguiente=true;
		else if(estaEnTutoRotarCamara==false && estaEnTutoAndar==false &&(puedeMostrarTextoTutoGolpes2Reinicio==true || puedeMostrarTextoTutoMovi2Reinicio==true))
			cargarTutorial.activarBotonInicio=true;//para que pueda desaparecer el boton de inicio y dejar mover al personaje con su cámara
		if(estaEnTutoRotarCamara==true && Application.loadedLevelName=="Tutorial Movimientos 1")
			cargarTutorial.activarBotonInicio=true;//para que pueda desaparecer el boton de inicio y dejar mover al personaje con su cámara
		else if(estaEnTutoAndar==true && Application.loadedLevelName=="Tutorial Movimientos 1")
			cargarTutorial.activarBotonInicio=true;//para que pueda desaparecer el boton de inicio y dejar mover al personaje con su cámara
			
		// Restart button appears only after a failure text has been fully shown.
		if(activarBotonReiniciar==true)
		{
			cargarTutorial.botonReinicio.image.enabled=true;
			activarBotonReiniciar=true;
		}
	}
	
	// Use this for initialization
	public void Start () 
	{
		// Resets the instance flags for the newly loaded scene. Static fields survive scene loads,
		// so timer and tiempoEspera are reset explicitly below.
		primeraVez=true;
		primeraVez2=true;
		haGirado180=false;
		haPulsadoEnEmpezar=false;
		empiezaTutorial=false;
		estaEnTutoRotarCamara=false;
		estaEnTutoAndar=false;
		reiniciarTutorial=true;
		
		//PARA EL BOTON NO FALLE SI PULSAS UN POCO ANTES DEL COLLSALIDA
		transformArmasLigeras=(Transform) GameObject.Find("Transform Armas Ligeras").GetComponent(typeof (Transform));
		
		// In these two practice scenes the player counts as inside from the first frame, so a
		// start press registers before OnTriggerStay has run.
		if(Application.loadedLevelName=="Tutorial Movimientos 2" || Application.loadedLevelName=="Tutorial Golpes 2")
			estaEnCollSalida=true;
		
		//ASIGNAMOS UN VALOR A LA VARIABLE PARA EL COLLIDERENTRADA TENGA EL VALOR FALSE PARA QUE NO SE DISMINUYA EL VOLUMEN AUTOMÁTICAMENTE
		if(Application.loadedLevelName=="Tutorial Golpes 2")
			Jugabilidad.enAlgunColliderTutorial=true;
	
		timer=0;
		tiempoEspera=0.2f;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		
		// A new coroutine each frame, so every branch of CambiarToqueEscena is re-evaluated per
		// frame.
		StartCoroutine(CambiarToqueEscena(Application.loadedLevelName));
		
		// Two clicks while text is being typed skip to the full text.
		if(estaEnTexto==true)
		{
			if(Input.GetMouseButtonDown(0))
			{
				contadorDeToques=contadorDeToques+1;
			}
			if(contadorDeToques>=2)
			{
				quitarTexto=true;
			}
		}
		
		// While puedeDisminuir is set, the sounds fade every frame, including the box sound in
		// Tutorial Movimientos 2.
		if(cargarTutorial.puedeDisminuir==true)
		{
			if(Application.loadedLevelName=="Tutorial Movimientos 2")
				Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoCajasMovimientos2,"Disminuir Sonido",0);
			
			Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoAmbiente,"Disminuir Sonido",0);
		}
	}
}
