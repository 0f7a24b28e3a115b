/*
 * Drives the character statistics scroll that opens from the level button. A press sets a one-shot
 * flag. On the next frame, while puedeMostrarEstadisticas is true, Update hides the joysticks,
 * action buttons, open equipment menus and camera control. It then opens the menu curtain and
 * writes the static counters and values taken from Jugabilidad and sincronizarEquipo into the text
 * fields. Afterwards each frame applies touch scrolling and clamps the sheet's height. The back
 * button starts a coroutine that rolls the sheet up and turns off the curtain Animator. Most state
 * is static, so other scripts set these flags and the values carry over between scenes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ControlTablaEstadisticas : MonoBehaviour {
	
	public UnityEngine.UI.Button botonNivelPersonaje;
	
	public UnityEngine.UI.Button flechaEstadisticas;
	/// <summary>
	/// Set in Start from the scene object "Estadisticas Personaje". Static, so the last scene's
	/// Start decides which sheet every reader sees.
	/// </summary>
	[System.NonSerialized]
	public static UnityEngine.UI.Image tablaEstadisticas;
	public float YVelocity;
	public float tiempo;
	/// <summary>
	/// Scales the touch drag per frame: a 50-pixel upward move gives a target offset of 50 × 0.002
	/// = 0.1 units per frame.
	/// </summary>
	public float fuerzaDesplazamientoEstadisticas=0.002f;
	/// <summary>
	/// Smoothing time passed to SmoothDamp. Larger values make the sheet ease in and out more
	/// slowly.
	/// </summary>
	public float suavidadMoverEstadisticas;
	public float ySmoothEstadisticas;
	public float yVelocityEstadisticas;
	public float ScrollOffsetY;
	
	
	public UnityEngine.UI.Image caraPersonajeEstadisticas;
	public Sprite texturaCaraMecanico;
	public Sprite texturaCaraPolicia;
	public Sprite texturaCaraModelo;
	
	
	public Sprite texturaStadisticasESP;
	public Sprite texturaStadisticasING;
	public Sprite texturaStadisticasFRA;
	
	
	public Text valorDinero;
	public Text valorDineroGastado;
	public Text valorDistanciaRecorrida;
	public Text valorExp;
	public Text valorNivelPersonaje;
	public Text valorPocionesTomadas;
	public Text valorTesorosAdquiridos;
	public Text valorVecesMuerto;
	public Text valorZombiesMatados;
	
	/// <summary>
	/// Running totals shown on the sheet. Other scripts increment them, and being static they
	/// persist across scene loads.
	/// </summary>
	[System.NonSerialized]
	public static int dineroGastado;
	[System.NonSerialized]
	public static int distanciaRecorrida;
	[System.NonSerialized]
	public static int pocionesTomadas;
	[System.NonSerialized]
	public static int recompensasAdquiridas;
	[System.NonSerialized]
	public static int vecesMuerto;
	[System.NonSerialized]
	public static int zombiesMatados;
	
	[System.NonSerialized]
	public static bool estaEnEstadisticas;
	
	[System.NonSerialized]
	public static bool haPulsadoEnBotonNivelPersonaje;
	[System.NonSerialized]
	public static bool puedeMostrarEstadisticas;
	
	/// <summary>
	/// While true, the position clamp in Update is skipped so the roll-up animation can move the
	/// sheet outside the scroll range.
	/// </summary>
	[System.NonSerialized]
	public static bool enrrollarTablaEstadisticas;
	
	[System.NonSerialized]
	public static GameObject conjuntoEstadisticas;
	
	[System.NonSerialized]
	public static GameObject rotarCamara;
	
	[System.NonSerialized]
	public static bool puedePulsarBotonNivelPersonaje;
	
	/// <summary>
	/// Only records the press. The panel itself is built in Update on a frame where
	/// puedeMostrarEstadisticas is true. In "Tutorial Final" that permission arrives half a second
	/// later through the coroutine.
	/// </summary>
	public virtual void HaPulsadoEnBotonNivelPersonaje()
	{
		if(puedePulsarBotonNivelPersonaje)
		{
			haPulsadoEnBotonNivelPersonaje=true;
			estaEnEstadisticas=true;
			
			Jugabilidad.animPersonaje.SetBool("mostrarBanner", false);
			
			if(Application.loadedLevelName=="Tutorial Final")
			{
				StartCoroutine(EsperarActivarTablaEstadisticas(0.5f));
			}
		}
	}
	
	/// <summary>
	/// Hides the tutorial text panels first, then after the delay grants permission to show the
	/// statistics. Update then acts on the still-pending press flag.
	/// </summary>
	public virtual IEnumerator EsperarActivarTablaEstadisticas(float segundo)
	{
		cargarTutorial.fondoTextoInformativos.SetActive(false);
		cargarTutorial.canvasElementosTutorialFinal.SetActive(false);
		
		yield return new WaitForSeconds(segundo);
		puedeMostrarEstadisticas=true;
	}
	
	/// <summary>
	/// Each frame with a moving touch sets the target offset from the drag. When the touch ends the
	/// target returns to 0. A held but stationary finger keeps the last target, so the sheet keeps
	/// drifting. SmoothDamp eases ySmoothEstadisticas toward the target, and that value is added to
	/// the position every frame. After release the movement therefore decays rather than stopping
	/// at once.
	/// </summary>
	public virtual void MoverseporelTablaEstadisticas()
	{
		if((tablaEstadisticas as Behaviour).active==true)
		{
			if (Input.touchCount > 0)
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			ScrollOffsetY = Input.GetTouch(0).deltaPosition.y * fuerzaDesplazamientoEstadisticas;
			if (Input.touchCount > 0)
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			ScrollOffsetY = 0;
			
			ySmoothEstadisticas = Mathf.SmoothDamp(ySmoothEstadisticas, ScrollOffsetY, ref yVelocityEstadisticas, suavidadMoverEstadisticas);
			tablaEstadisticas.transform.Translate(0,ySmoothEstadisticas,0);
		}
	}
	
	/// <summary>
	/// Language 0, 1 and 2 pick the Spanish, English and French sheet. Characters 0 to 2 pick
	/// mechanic, police and model. Any other value leaves that sprite unchanged.
	/// </summary>
	public virtual void CambiarCaraPersonajeEIdioma( int personajeSeleccionado  ,  int idiomaSeleccionado  )
	{
		if( idiomaSeleccionado==0 )
		{
			tablaEstadisticas.sprite=texturaStadisticasESP;
		}
		
		if( idiomaSeleccionado==1 )
		{
			tablaEstadisticas.sprite=texturaStadisticasING;
		}
		
		if( idiomaSeleccionado==2 )
		{
			tablaEstadisticas.sprite=texturaStadisticasFRA;
		}
		
		// Unlike the language checks, these are exclusive. An index outside 0 to 2 keeps whatever
		// face sprite the Image already had.
		if( personajeSeleccionado == 0 )
		{
			caraPersonajeEstadisticas.sprite=texturaCaraMecanico;
		}
		else if( personajeSeleccionado == 1 )
		{
			caraPersonajeEstadisticas.sprite=texturaCaraPolicia;
		}
		else if( personajeSeleccionado == 2 )
		{
			caraPersonajeEstadisticas.sprite=texturaCaraModelo;
		}
	}
	
	public virtual void Start () {
		tablaEstadisticas=(GameObject.Find("Estadisticas Personaje").GetComponent(typeof(Image)) as Image);
		
		// PlayerPrefs.GetInt returns 0 when the key is missing, so a fresh install shows the
		// mechanic's face.
		CambiarCaraPersonajeEIdioma(PlayerPrefs.GetInt("indicePersonaje"), SeleccionDeIdiomas.indiceIdioma);
		
		conjuntoEstadisticas=GameObject.Find("Conjunto Estadisticas");
		
		// The panel group starts hidden and is only looked for once here, so it must be active in
		// the scene when Start runs.
		conjuntoEstadisticas.SetActive(false);
		
		rotarCamara=GameObject.Find("Rotar Camara");
		
		// Combat scenes and the tunnels allow both pressing and showing right away. Any other
		// scene leaves the static flags as the previous scene set them.
		if(Application.loadedLevelName=="Escenario de Combate Tutorial" || Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo") || Application.loadedLevelName=="Tuneles")
		{
			puedePulsarBotonNivelPersonaje=true;
			puedeMostrarEstadisticas=true;
		}
		else if(Application.loadedLevelName=="Tutorial Final")
		{
			// puedeMostrarEstadisticas is not touched here, so it keeps its carried-over value
			// until the coroutine sets it.
			puedePulsarBotonNivelPersonaje=false;
		}
	}
	
	/// <summary>
	/// Clears both press flags so Update does not reopen the sheet. It starts the roll-up,
	/// back-button and curtain-closing animations together, then disables the curtain Animator
	/// after 0.7 seconds. Update enables it again before the next opening.
	/// </summary>
	public virtual IEnumerator EsperarCerrarCortina()
	{
		PulsaEnFlechaEstadistica.haPulsadoFlechaEstadisticas=false; 
		
		haPulsadoEnBotonNivelPersonaje=false;
		
		enrrollarTablaEstadisticas=true;
		conjuntoEstadisticas.animation.Play("Recoger Pergamino Estadisticas");
		
		pulsaEnBotonAtras.fondoBotonAtras.gameObject.animation.Play("Recoger Boton Atras");
		
		EventosCortinasMenus.animCortinaMenus.Play("Cerrar Cortina Menus");
		
		yield return new WaitForSeconds(0.7f);
		
		EventosCortinasMenus.animCortinaMenus.enabled=false;
	}
	
	public virtual void Update () {
		
		// Nothing here runs until a scene setup or the tutorial coroutine grants permission.
		if(puedeMostrarEstadisticas==true)
		{
			// One-shot: the flag is cleared at the end of this block, so the panel is built once
			// per press.
			if(haPulsadoEnBotonNivelPersonaje==true)
			{
				// The Animator is re-enabled before Play, because the closing coroutine left it
				// disabled.
				EventosCortinasMenus.animCortinaMenus.enabled=true;
				
				GameObject.Find("Sonido Entrar").audio.Play();
				
				if(Application.loadedLevelName=="Tutorial Final")
				{
					cargarTutorial.textoInformativo1.active=false;
					cargarTutorial.textoInformativo2.active=false;
					cargarTutorial.textoInformativo3.active=false;
					cargarTutorial.textoInformativo4.active=false;
					cargarTutorial.textoInformativo5.active=false;
					cargarTutorial.textoInformativo6.active=false;
					cargarTutorial.textoInformativo7.active=false;
					cargarTutorial.textoInformativo8.active=false;
					cargarTutorial.textoInformativo9.active=false;
					cargarTutorial.textoInformativo10.active=false;
					
					cargarTutorial.resaltarBotonEstadisticasPersonaje.active=false;
					cargarTutorial.etiquetaInformativa.active=false;
					cargarTutorial.textoEtiqueta.active=false;
					cargarTutorial.fondoTextoInformativos.SetActive(false);
					cargarTutorial.canvasElementosTutorialFinal.SetActive(false);
					
					// The tutorial scene uses its own camera-rotation object instead of the one
					// found in Start.
					cargarTutorial.rotarCamara.active=false;	
				}
				else
				{
					rotarCamara.active=false;
				}
				
				Jugabilidad.palancaJoystick.enabled=false;
				Jugabilidad.baseJoystick.enabled=false;
				
				Jugabilidad.palancaJoystick2.enabled=false;
				Jugabilidad.baseJoystick2.enabled=false;
							
				Jugabilidad.baseGolpe.gameObject.SetActive(false);
				
				Jugabilidad.botonAccion.active=false;
				Jugabilidad.botonMovimientosEspeciales.gameObject.SetActive(false);
				
				Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
				
				// Any equipment menu left open is rolled up and its flag cleared, so it is not
				// shown as open behind the statistics.
				if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas)
				{
					Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
					sincronizarEquipo.haPulsadoEnFlechaEquipoArmas=false;
				}
				
				if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos)
				{
					Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
					pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos=false;
				}
				
				// Stops the equipment and potion timers and zeroes them so they restart from 0
				// later.
				pulsaEnBotonPocion.activarCronometro=false;
				pulsaEnBotonPocion.timer=0;
				
				sincronizarEquipo.activarCronometro=false;
				sincronizarEquipo.timer2=0;
				
				Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
				
				pulsaEnBotonAtras.fondoBotonAtras.gameObject.animation.Play("Desplegar Boton Atras");
				
				EventosCortinasMenus.animCortinaMenus.Play("Abrir Cortina Menus");
				
				// Values are written only at opening time. Counters that change while the sheet is
				// open are not refreshed. For example, 150 money shows as "150$".
				valorDinero.text=""+Jugabilidad.ValorDineroDisponible+"$";
				valorDineroGastado.text=""+dineroGastado+"$";
				valorDistanciaRecorrida.text=""+distanciaRecorrida+"m";
				valorExp.text=""+sincronizarEquipo.expTotal;
				valorNivelPersonaje.text=""+sincronizarEquipo.valorNivelPersonaje;
				valorPocionesTomadas.text=""+pocionesTomadas;
				valorTesorosAdquiridos.text=""+recompensasAdquiridas;
				valorVecesMuerto.text=""+vecesMuerto;
				valorZombiesMatados.text=""+zombiesMatados;
				
				haPulsadoEnBotonNivelPersonaje=false;
			}	
			
			// The back-button flag is consumed here only while the statistics group is active.
			// Otherwise it is left for other listeners.
			if(pulsaEnBotonAtras.tocaBotonAtras && conjuntoEstadisticas.active==true)
			{
				StartCoroutine(EsperarCerrarCortina());
				pulsaEnBotonAtras.tocaBotonAtras=false;
			}
			
			MoverseporelTablaEstadisticas();
			
			if(!enrrollarTablaEstadisticas)
			{
				// Keeps the sheet's local height between -136.5625 and 190. A drag that reaches y
				// = 250 is set back to 190 the same frame.
				float posicionYLimitada=Mathf.Clamp(tablaEstadisticas.transform.localPosition.y,-136.5625f,190);
				Vector3 posicionTabla= tablaEstadisticas.transform.localPosition;
				posicionTabla.y = posicionYLimitada;
				tablaEstadisticas.transform.localPosition = posicionTabla;
			}
		}
	}
}
