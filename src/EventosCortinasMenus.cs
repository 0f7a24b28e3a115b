/*
 * Public handlers that turn the in-game controls off while a menu or the statistics scroll is
 * shown and back on when it closes. ActivarMenus and DesactivarMenus mirror each other, reading
 * the pause flag from menuPausa and the room and control references from Jugabilidad.
 * DesactivarMenus asks DimeSiActivarBotonAcion whether the action button may return. Start caches
 * the curtain Image and Animator in static fields for other code, and reads juegoIniciado, which
 * decides whether the tunnel explanation is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class EventosCortinasMenus : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance and other classes share the one curtain found by the latest Start
	/// that ran in a listed scene.
	/// </summary>
	[NonSerialized] public static Image cortinaMenus;

	[NonSerialized] public static Animator animCortinaMenus;

	/// <summary>
	/// While false, being in the character, experience or any of the three shop rooms makes
	/// DimeSiActivarBotonAcion return false.
	/// </summary>
	[NonSerialized] public static bool puedeActivarBotonAccion;

	/// <summary>
	/// Copied from the PlayerPrefs key juego_iniciado in Start; an unset key reads as 0, and only 1
	/// skips the tunnel explanation.
	/// </summary>
	[NonSerialized] public static int juegoIniciado;

	public virtual void ActivarPermitirCogerArma()
	{
		menuArmero.permitirCogerArma = true;
	}

	/// <summary>
	/// Acts only in the Tuneles scene; otherwise nothing changes.
	/// </summary>
	public virtual void ActivarPermitirExplicacionTuneles()
	{
		if (Application.loadedLevelName == "Tuneles") {
			if (juegoIniciado == 1) {
				tuneles.permitirExplicacionTuneles = false;
			} else {
				Jugabilidad.botonAccion.gameObject.SetActive(false);
				Jugabilidad.palancaJoystick.enabled = false;
				Jugabilidad.baseJoystick.enabled = false;
				Jugabilidad.botonMovimientosEspeciales.active = false;
				tuneles.permitirExplicacionTuneles = true;
				tuneles.mostrarExplicacion = true;
				tuneles.activarElementosExplicacionTuneles = true;
			}
		}
	}

	/// <summary>
	/// The statistics scroll takes priority: if it is open, only it is shown, and the pause branch
	/// is skipped even while paused.
	/// </summary>
	public virtual void ActivarMenus()
	{
		if (ControlTablaEstadisticas.estaEnEstadisticas) {
			ControlTablaEstadisticas.conjuntoEstadisticas.SetActive(true);
			ControlTablaEstadisticas.conjuntoEstadisticas.animation.Play("Mostrar Pergamino Estadisticas");
		}
		else if (menuPausa.enPausa) {
			menuPausa.aao.SetActive(true);
			menuPausa.botonPausa.image.enabled = false;
			Jugabilidad.palancaJoystick.enabled = false;
			Jugabilidad.baseJoystick.enabled = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
			Jugabilidad.botonMovimientosEspeciales.gameObject.SetActive(false);
			// The second joystick and hit base are touched only while the character animator has
			// MovimientoEnAccion set.
			if (Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion")) {
				Jugabilidad.palancaJoystick2.enabled = false;
				Jugabilidad.baseJoystick2.enabled = false;
				Jugabilidad.baseGolpe.gameObject.SetActive(false);
			}
		}
	}

	public virtual void DesactivarMenus()
	{
		// Controls come back only when not paused and not in Tutorial Final, so in those cases the
		// pause menu and its disabled controls stay as they are.
		if (!menuPausa.enPausa && (Application.loadedLevelName != "Tutorial Final")) {
			menuPausa.aao.SetActive(false);
			menuPausa.botonPausa.image.enabled = true;
			Jugabilidad.palancaJoystick.enabled = true;
			Jugabilidad.baseJoystick.enabled = true;
			// In the arena the action button always returns; elsewhere it needs
			// DimeSiActivarBotonAcion to be true outside the tutorial room.
			if ((DimeSiActivarBotonAcion() == true && !tuneles.estaEnHabitacionTutorial) || Jugabilidad.estaEnArena) {
				Jugabilidad.botonAccion.gameObject.SetActive(true);
			}
			Jugabilidad.botonMovimientosEspeciales.gameObject.SetActive(true);
			if (Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion")) {
				Jugabilidad.palancaJoystick2.enabled = true;
				Jugabilidad.baseJoystick2.enabled = true;
				Jugabilidad.baseGolpe.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Example: in the weapon shop with puedeActivarBotonAccion true, the first test fails and the
	/// second returns true; with it false, the result is false.
	/// </summary>
	public virtual bool DimeSiActivarBotonAcion()
	{
		int result;
		if (((((Jugabilidad.enHabitacionPersonaje && !puedeActivarBotonAccion) || (Jugabilidad.enHabitacionExperiencia && !puedeActivarBotonAccion)) || (Jugabilidad.enHabitacionTiendaAmpliables && !puedeActivarBotonAccion)) || (Jugabilidad.enHabitacionTiendaArmas && !puedeActivarBotonAccion)) || (Jugabilidad.enHabitacionTiendaPociones && !puedeActivarBotonAccion)) {
			print("false");
			result = 0;
		}
		else if (Jugabilidad.enHabitacionTutorial || puedeActivarBotonAccion) {
			print("true");
			result = 1;
		}
		else {
			result = 0;
		}
		return result != 0;
	}

	public virtual void Start()
	{
		juegoIniciado = PlayerPrefs.GetInt("juego_iniciado");
		// The menu curtain is only looked up in these scenes. In any other scene cortinaMenus
		// and animCortinaMenus keep whatever they held before.
		if (((Application.loadedLevelName == "Tutorial Final" || Application.loadedLevelName == "Escenario de Combate Tutorial") || Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo")) || Application.loadedLevelName == "Tuneles") {
			cortinaMenus = (Image)GameObject.Find("Cortina Menus").GetComponent(typeof(Image));
			cortinaMenus.enabled = false;
			animCortinaMenus = (Animator)GameObject.Find("Cortina Menus").GetComponent(typeof(Animator));
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
