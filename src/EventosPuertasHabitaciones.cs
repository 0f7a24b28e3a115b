/*
 * Shows and hides room GameObjects, with one activate and one deactivate method for each of the
 * six rooms set in the inspector. The methods keep no state and do not check which rooms are
 * already active, so showing one room leaves the others as they were. The order of calls is left
 * entirely to the caller.
 */
using UnityEngine;
using System;

[Serializable]
public class EventosPuertasHabitaciones : MonoBehaviour
{
	public GameObject habitacionPersonaje;

	public GameObject habitacionTiendaArmas;

	public GameObject habitacionTiendaPociones;

	public GameObject habitacionTiendaAmpliables;

	public GameObject habitacionPuntosExperiencia;

	public GameObject habitacionPracticaTutorial;

	/// <summary>
	/// Activating a room also activates its children, except those that are inactive themselves.
	/// </summary>
	public virtual void ActivarHabitacionPersonaje()
	{
		habitacionPersonaje.SetActive(true);
	}

	public virtual void ActivarHabitacionTiendaArmas()
	{
		habitacionTiendaArmas.SetActive(true);
	}

	public virtual void ActivarHabitacionTiendaPociones()
	{
		habitacionTiendaPociones.SetActive(true);
	}

	public virtual void ActivarHabitacionTiendaAmpliables()
	{
		habitacionTiendaAmpliables.SetActive(true);
	}

	public virtual void ActivarHabitacionPuntosExperiencia()
	{
		habitacionPuntosExperiencia.SetActive(true);
	}

	public virtual void ActivarHabitacionPracticaTutorial()
	{
		habitacionPracticaTutorial.SetActive(true);
	}

	/// <summary>
	/// Deactivating hides the room with all its children, and their scripts stop receiving Update.
	/// </summary>
	public virtual void DesactivarHabitacionPersonaje()
	{
		habitacionPersonaje.SetActive(false);
	}

	public virtual void DesactivarHabitacionTiendaArmas()
	{
		habitacionTiendaArmas.SetActive(false);
	}

	public virtual void DesactivarHabitacionTiendaPociones()
	{
		habitacionTiendaPociones.SetActive(false);
	}

	public virtual void DesactivarHabitacionTiendaAmpliables()
	{
		habitacionTiendaAmpliables.SetActive(false);
	}

	public virtual void DesactivarHabitacionPuntosExperiencia()
	{
		habitacionPuntosExperiencia.SetActive(false);
	}

	public virtual void DesactivarHabitacionPracticaTutorial()
	{
		habitacionPracticaTutorial.SetActive(false);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
