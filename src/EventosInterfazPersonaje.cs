/*
 * Handlers for the character interface: freezing time for the pause menu, playing open and close
 * sounds for the weapon and item equipment panels, closing the statistics scroll, and showing or
 * hiding the two panel arrow buttons. The sound methods share two static GameObjects that Start
 * finds by name. They therefore need one of the listed scenes loaded and an AudioSource on those
 * objects. EventoRecogerPergaminoEstadisticas undoes the opening of the statistics, resetting the
 * ControlTablaEstadisticas flags and, outside Tutorial Final, re-enabling the joysticks and
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class EventosInterfazPersonaje : MonoBehaviour
{
	public AudioClip sonidoDesplegarMenuEquipoArmas;

	public AudioClip sonidoRecogerMenuEquipoArmas;

	/// <summary>
	/// Static and shared by every instance; one AudioSource plays both clips, so starting one sound
	/// replaces the clip of the other.
	/// </summary>
	[NonSerialized] public static GameObject sonidoMenuEquipoArmas;

	public AudioClip sonidoDesplegarMenuEquipoObjetos;

	public AudioClip sonidoRecogerMenuEquipoObjetos;

	[NonSerialized] public static GameObject sonidoMenuEquipoObjetos;

	public Button flechaEquipoObjetos;

	public Button flechaEquipoArmas;

	public virtual void EventoPausarTiempoMenuPausa()
	{
		// Time is frozen only in Tuneles and only when no room, shop, armory, bed, save point,
		// reward, statistics, colosseum selection or tunnel explanation is active; otherwise
		// timeScale is left unchanged.
		if (Application.loadedLevelName == "Tuneles" &&
			!CollPergaminoHabilidades.estaEnMenuHabilidades &&
			!CollEstanteria.estaDentroEstanteria &&
			!CollTiendaPociones.estaDentroCompraVentaPociones &&
			!CollTiendaArmas.estaDentroCompraVentaArmas &&
			!CollTiendaAmpliables.estaEnTiendaAmpliables &&
			!CollArmeroLigeras.estaDentroMenuArmeroLigeras &&
			!CollArmeroSemiPesadas.estaDentroMenuArmeroSemiPesadas &&
			!CollArmeroPesadas.estaDentroMenuArmeroPesadas &&
			!CollCama.estaEnCama &&
			!entrarEnColliderGuardar.enCollGuardar && 
			!collRecompensa.enCollRecompensa &&
			!ControlTablaEstadisticas.estaEnEstadisticas &&
			!SeleccionColiseo.estaDentroMenuSeleccionColiseo &&
			!tuneles.permitirExplicacionTuneles) {
			Time.timeScale = 0;
		}
	}

	public virtual void SonidoDesplegarEquipoArmas()
	{
		sonidoMenuEquipoArmas.audio.clip = sonidoDesplegarMenuEquipoArmas;
		sonidoMenuEquipoArmas.audio.Play();
	}

	public virtual void SonidoRecogerEquipoArmas()
	{
		sonidoMenuEquipoArmas.audio.clip = sonidoRecogerMenuEquipoArmas;
		sonidoMenuEquipoArmas.audio.Play();
	}

	public virtual void SonidoDesplegarEquipoObjeto()
	{
		sonidoMenuEquipoObjetos.audio.clip = sonidoDesplegarMenuEquipoObjetos;
		sonidoMenuEquipoObjetos.audio.Play();
	}

	public virtual void SonidoRecogerEquipoObjeto()
	{
		sonidoMenuEquipoObjetos.audio.clip = sonidoRecogerMenuEquipoObjetos;
		sonidoMenuEquipoObjetos.audio.Play();
	}

	public virtual void EventoRecogerPergaminoEstadisticas()
	{
		// Puts the statistics table back at a fixed local y, keeping its x and z, before the
		// interface unfolds again.
		float num = -136.5625f;
		Vector3 vector = ControlTablaEstadisticas.tablaEstadisticas.transform.localPosition;
		float num2;
		vector.y = num2 = num;
		Vector3 vector2;
		ControlTablaEstadisticas.tablaEstadisticas.transform.localPosition = vector2 = vector;
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
		// In Tutorial Final the controls stay off and the tutorial is marked finished instead.
		if (Application.loadedLevelName == "Tutorial Final") {
			sincronizarEquipo.tutorialFinalFinalizado = true;
			ControlTablaEstadisticas.puedePulsarBotonNivelPersonaje = false;
		}
		else {
			Jugabilidad.palancaJoystick.enabled = true;
			Jugabilidad.baseJoystick.enabled = true;
			Jugabilidad.palancaJoystick2.enabled = true;
			Jugabilidad.baseJoystick2.enabled = true;
			Jugabilidad.baseGolpe.gameObject.SetActive(true);
			// Only one of the special-moves button or the action button is switched on here,
			// chosen by the animator's MovimientoEnAccion flag.
			if (!Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion")) {
				Jugabilidad.botonMovimientosEspeciales.gameObject.SetActive(true);
			}
			else {
				Jugabilidad.botonAccion.gameObject.SetActive(true);
			}
			ControlTablaEstadisticas.rotarCamara.active = true;
		}
		// These resets run in every scene, so estaEnEstadisticas ends false and ActivarMenus no
		// longer takes its statistics branch.
		ControlTablaEstadisticas.conjuntoEstadisticas.SetActive(false);
		ControlTablaEstadisticas.enrrollarTablaEstadisticas = false;
		ControlTablaEstadisticas.estaEnEstadisticas = false;
	}

	public virtual void DesactivarFlechaEquipoArmas()
	{
		flechaEquipoArmas.gameObject.SetActive(false);
	}

	public virtual void ActivarFlechaEquipoArmas()
	{
		flechaEquipoArmas.gameObject.SetActive(true);
	}

	public virtual void DesactivarFlechaEquipoObjetos()
	{
		flechaEquipoObjetos.gameObject.SetActive(false);
	}

	public virtual void ActivarFlechaEquipoObjetos()
	{
		flechaEquipoObjetos.gameObject.SetActive(true);
	}

	public virtual void Start()
	{
		// These sound objects are only looked up in these scenes, so the Sonido methods need
		// one of them loaded.
		if ((((Application.loadedLevelName == "Tuneles" || Application.loadedLevelName == "Tutorial Final") || Application.loadedLevelName == "Escenario de Combate Tutorial") || Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo"))) {
			sonidoMenuEquipoArmas = GameObject.Find("Sonido Menu Equipo Armas");
			sonidoMenuEquipoObjetos = GameObject.Find("Sonido Menu Equipo Objetos");
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
