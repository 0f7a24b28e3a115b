/*
 * Runs the end-of-tutorial panel for the two movement tutorials. When the player enters this
 * trigger, the name of the loaded scene picks localized header and body text, player control is
 * frozen, and the body is typed out one character at a time. Two taps during typing make the rest
 * appear at once. When typing ends, a Siguiente or Inicio button is enabled through cargarTutorial
 * flags. Update starts CambiarDeTutorialEscena every frame, and it acts only once the player is
 * inside the trigger and the matching button is visible and pressed: it then saves progress and
 * loads the next scene, or reloads this one.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class collEntrada : MonoBehaviour
{
	/// <summary>
	/// Only the two scene names below are handled, and any other name leaves the UI untouched. Both
	/// branches stop movement and the joystick before showing the panel, so the character stays put
	/// while the text is shown.
	/// </summary>
	public virtual void CambiarFinalEscena(string nombreEscena)
	{
		switch (nombreEscena)
		{
		case "Tutorial Movimientos 1":
			cargarTutorial.estaEnTutoFinalizado = true;
			Jugabilidad.moverPersonaje = false;
			Jugabilidad.palancaJoystick.enabled = false;
			Jugabilidad.baseJoystick.enabled = false;
			cargarTutorial.activarRotarCamara = false;
			Jugabilidad.botonMovimientosEspeciales.gameObject.SetActive(false);
			cargarTutorial.abrirPergamino = true;
			cargarTutorial.pantallaTutorial.active = true;
			cargarTutorial.textoInicioFin.active = true;
			cargarTutorial.textoTutorial.active = true;
			// Indexes 0, 1 and 2 select the Spanish, English and French strings. Any other index
			// keeps whatever textoCabecera and textoTutorial already held.
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				textoCabecera = "Tutorial Completado";
				textoTutorial = "Por defecto dejaremos activada la cámara en modo normal pero puedes cambiar de modo desde el menú de Opciones.\n\nPulsa Siguiente para continuar.";
				break;
			case 1:
				textoCabecera = "Complete Tutorial";
				textoTutorial = "By default We leave activated the camera in normal mode but you can change the mode from menu options.\n\nClick Next to continue.";
				break;
			case 2:
				textoCabecera = "Tutoriel Complété";
				textoTutorial = "A défaut la camera restera activée en mode Normal mais tu peux changer de mode dans le menu d´options.\n\nCliques suivant pour continuer";
				break;
			}
			cargarTutorial.textoInicioFin.text = textoCabecera;
			// At 0.05 seconds per character, a 120-character body takes about 0.2 + 120 × 0.05 =
			// 6.2 seconds to type out if it is not skipped.
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f));
			break;
		case "Tutorial Movimientos 2":
			// Resets the practice timer and hides the time and boxes-touched counters before the
			// panel appears.
			cargarTutorial.timer2 = 0;
			cargarTutorial.estaEnTutoFinalizado = true;
			Jugabilidad.moverPersonaje = false;
			Jugabilidad.palancaJoystick.enabled = false;
			Jugabilidad.baseJoystick.enabled = false;
			cargarTutorial.tablaTiempo.active = false;
			cargarTutorial.tablaCajasTocadas.active = false;
			cargarTutorial.tiempo.active = false;
			cargarTutorial.valorNumeroCajasTocadas.active = false;
			Jugabilidad.botonMovimientosEspeciales.gameObject.SetActive(false);
			cargarTutorial.activarRotarCamara = false;
			cargarTutorial.abrirPergamino = true;
			cargarTutorial.pantallaTutorial.active = true;
			cargarTutorial.textoInicioFin.active = true;
			cargarTutorial.textoTutorial.active = true;
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				textoCabecera = "Practica Completada";
				textoTutorial = "Has completado correctamente la practica de movimientos del personaje.\n\nPulsa Siguiente para continuar.";
				break;
			case 1:
				textoCabecera = "Complete Practice";
				textoTutorial = "You have completed the practice of movements of the character correctly.\n\nClick Next to continue.";
				break;
			case 2:
				textoCabecera = "Pratique Complétée";
				textoTutorial = "Tu as compléte correctement la pratique de movements du personnage.\n\nCliques suivant pour continuer.";
				break;
			}
			cargarTutorial.textoInicioFin.text = textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f));
			break;
		}
	}

	/// <summary>
	/// Update starts this every frame, so each call is a fresh check. It does nothing unless the
	/// player is inside the trigger, the relevant button's image is enabled and its pressed flag is
	/// set.
	/// </summary>
	public virtual IEnumerator CambiarDeTutorialEscena(string nombreEscena)
	{
		switch (nombreEscena)
		{
		case "Tutorial Movimientos 1":
			if (estaEnCollEntrada == true && cargarTutorial.botonSiguiente.image.enabled == true && PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente == true)
			{
				// The pressed flag and the button images are cleared before the 8-second wait.
				// Coroutines started on the following frames then fail the check, so only one
				// scene load is queued.
				collSalida.puedeMostrarTextoTutoMovi2Reinicio = false;
				collSalida.contadorDeToques = 0;
				cargarTutorial.botonInicio.image.enabled = false;
				cargarTutorial.botonSiguiente.image.enabled = false;
				cargarTutorial.botonReinicio.image.enabled = false;
				cargarTutorial.pantallaTutorial.active = false;
				cargarTutorial.textoInicioFin.active = false;
				cargarTutorial.textoTutorial.active = false;
				cargarTutorial.estaEnTutoFinalizado = false;
				cargarTutorial.activarBotonSiguiente = false;
				PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente = false;
				Jugabilidad.moverPersonaje = true;
				menuPausa.contCamara = 0;
				cargarTutorial.puedeDisminuir = true;
				Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoAmbiente, "Disminuir Sonido", 0);
				// Progress is saved as the next tutorial's name before the curtain closes, so it
				// is stored even though the load waits 8 seconds.
				Jugabilidad.GuardarUltimoTutoFinalizado("Tutorial Movimientos 2");
				((Animator)cargarTutorial.cortina.GetComponent(typeof(Animator))).Play("Fin Escena Autoguardar");
				yield return new WaitForSeconds(8);
				Application.LoadLevel("Tutorial Movimientos 2");
			}
			break;
		case "Tutorial Movimientos 2":
			if (estaEnCollEntrada == true)
			{
				if (cargarTutorial.botonSiguiente.image.enabled == true && PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente == true)
				{
					collSalida.puedeMostrarTextoTutoMovi2Reinicio = false;
					collSalida.contadorDeToques = 0;
					cargarTutorial.botonInicio.image.enabled = false;
					cargarTutorial.botonSiguiente.image.enabled = false;
					cargarTutorial.botonReinicio.image.enabled = false;
					cargarTutorial.pantallaTutorial.active = false;
					cargarTutorial.textoInicioFin.active = false;
					cargarTutorial.textoTutorial.active = false;
					PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente = false;
					cargarTutorial.activarBotonReinicio = false;
					cargarTutorial.activarBotonSiguiente = false;
					Jugabilidad.moverPersonaje = true;
					cargarTutorial.puedeDisminuir = true;
					Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoAmbiente, "Disminuir Sonido", 0);
					Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoCajasMovimientos2, "Disminuir Sonido", 0);
					Jugabilidad.GuardarUltimoTutoFinalizado("Tutorial Golpes 1");
					((Animator)cargarTutorial.cortina.GetComponent(typeof(Animator))).Play("Fin Escena Autoguardar");
					yield return new WaitForSeconds(8);
					Application.LoadLevel("Tutorial Golpes 1");
				}
				// Restart path: resets the practice timer and the touched-box count, then reloads
				// this same scene after a 2-second curtain. Unlike the Siguiente path, it saves no
				// progress.
				if (cargarTutorial.botonReinicio.image.enabled == true && PulsarEnBotonReinicio.haPulsadoEnBotonReinicio == true)
				{
					collSalida.timer = 0;
					MovimientoCaja.contCajaTocadas = 0;
					cargarTutorial.botonInicio.image.enabled = false;
					cargarTutorial.botonSiguiente.image.enabled = false;
					cargarTutorial.botonReinicio.image.enabled = false;
					cargarTutorial.pantallaTutorial.active = false;
					cargarTutorial.textoInicioFin.active = false;
					cargarTutorial.textoTutorial.active = false;
					cargarTutorial.activarBotonReinicio = false;
					cargarTutorial.activarBotonSiguiente = false;
					PulsarEnBotonReinicio.haPulsadoEnBotonReinicio = false;
					Jugabilidad.moverPersonaje = true;
					cargarTutorial.puedeDisminuir = true;
					Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoAmbiente, "Disminuir Sonido", 0);
					Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoCajasMovimientos2, "Disminuir Sonido", 0);
					((Animator)cargarTutorial.cortina.GetComponent(typeof(Animator))).Play("Fin Escena Cortina");
					yield return new WaitForSeconds(2);
					Application.LoadLevel("Tutorial Movimientos 2");
				}
			}
			break;
		}
	}

	/// <summary>
	/// Only objects tagged Player count, and the panel text is chosen from the name of the scene
	/// currently loaded.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
		{
			CambiarFinalEscena(Application.loadedLevelName);
			estaEnCollEntrada = true;
		}
	}

	/// <summary>
	/// Writes texto into Objecto one character every tiempo seconds, then enables the next button.
	/// </summary>
	public virtual IEnumerator TextoProgresivo(Text Objecto, string texto, float tiempo)
	{
		string message = texto;
		Objecto.text = string.Empty;
		yield return new WaitForSeconds(0.2f);
		// The tap counter is reset after the short delay so that taps made before typing started
		// do not count toward the two-tap skip.
		collSalida.contadorDeToques = 0;
		int i = 0;
		char[] chars = message.ToCharArray();
		int charsLength = chars.Length;
		for (; i < charsLength; i++)
		{
			// Once quitarTexto is set, every remaining iteration writes the full string without
			// yielding, so the loop ends within the same frame.
			if (!quitarTexto)
			{
				Objecto.text += chars[i];
				estaEnTexto = true;
				yield return new WaitForSeconds(tiempo);
				continue;
			}
			Objecto.text = string.Empty;
			Objecto.text = texto;
		}
		estaEnTexto = false;
		collSalida.contadorDeToques = 0;
		// In both branches a finished tutorial enables Siguiente, and a tutorial not yet finished
		// enables Inicio instead.
		if (Application.loadedLevelName == "Tutorial Movimientos 2" || Application.loadedLevelName == "Tutorial Golpes 2")
		{
			if (cargarTutorial.estaEnTutoFinalizado == true)
			{
				cargarTutorial.activarBotonSiguiente = true;
				yield break;
			}
		}
		if (cargarTutorial.estaEnTutoFinalizado == true)
		{
			cargarTutorial.activarBotonSiguiente = true;
		}
		else
		{
			cargarTutorial.activarBotonInicio = true;
		}
	}

	public virtual void OnTriggerExit(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
		{
			estaEnCollEntrada = false;
		}
	}

	public virtual void Start()
	{
		primeraVez = true;
		haGirado180 = false;
	}

	/// <summary>
	/// Starts a new CambiarDeTutorialEscena coroutine each frame, and the checks inside it decide
	/// whether anything happens.
	/// </summary>
	public virtual void Update()
	{
		StartCoroutine(CambiarDeTutorialEscena(Application.loadedLevelName));
		if (estaEnTexto)
		{
			// Taps count only while text is being typed. Two presses take the counter 0 → 1 → 2,
			// which sets quitarTexto so the remaining text appears at once.
			if (Input.GetMouseButtonDown(0))
			{
				collSalida.contadorDeToques++;
			}
			if (collSalida.contadorDeToques >= 2)
			{
				quitarTexto = true;
			}
		}
	}

	public string textoCabecera;
	public string textoTutorial;
	public bool primeraVez;
	public bool haGirado180;
	/// <summary>
	/// Static and not serialized, so one flag is shared by every collEntrada and survives scene
	/// loads until a trigger exit clears it.
	/// </summary>
	[NonSerialized]
	public static bool estaEnCollEntrada;
	/// <summary>
	/// Set by Update after two taps during typing, which makes TextoProgresivo finish the text at
	/// once.
	/// </summary>
	public bool quitarTexto;
	public bool estaEnTexto;
}
