/*
 * Keeps touch state for the hit base in static flags that other code reads. Pressing and releasing
 * set haPulsadoEnBaseGolpe, while leaving or moving within the base sets
 * Jugabilidad.seEstaMoviendoFuera.
 */
using UnityEngine;
using System;

[Serializable]
public class HaPulsadoBaseGolpe : MonoBehaviour
{
	[NonSerialized] public static bool haPulsadoEnBaseGolpe;

	[NonSerialized] public static bool seEstaMoviendoEnBaseGolpe;

	[NonSerialized] public static bool seHaSalidoBaseGolpe;

	public virtual void PulsadoBaseGolpe()
	{
		haPulsadoEnBaseGolpe = true;
	}

	public virtual void SeEstaMovimiendoBaseGolpe()
	{
		Jugabilidad.seEstaMoviendoFuera = false;
	}

	public virtual void HaSalidoBaseGolpe()
	{
		Jugabilidad.seEstaMoviendoFuera = true;
	}

	public virtual void haSoltadoBaseGolpe()
	{
		haPulsadoEnBaseGolpe = false;
		seEstaMoviendoEnBaseGolpe = false;
	}

	public virtual void Start()
	{
		// Starts as pressed, so the flag reads true until haSoltadoBaseGolpe runs.
		haPulsadoEnBaseGolpe = true;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
