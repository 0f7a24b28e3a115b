/*
 * Handles weapon hits on the right leg of a training dummy zombie. A trigger hit counts only while
 * the character's hit flag and the animator's enCualquierGolpe are set and the collider is tagged
 * Arma. Such a hit can record the first hit and mark the low-strike lesson finished. When
 * Jugabilidad.contGolpe is 0, it also plays the hit sound and runs the reaction. The reaction
 * plays the leg animation and spawns blood for a matching strike, grants experience in the final
 * tutorial and counts leg hits in the second hits tutorial, using a static counter shared with the
 * left-leg script.
 */
using System;
using System.Text;
using UnityEngine;

[Serializable]
public class collPiernaDerechaMonigote : MonoBehaviour
{
	/// <summary>
	/// True when animator layer 1 is in any of the three low strikes for the selected weapon. Names
	/// are built by appending estadoArmaSeleccionada and compared by hash, so a value of 2 checks
	/// Locomotion2.Golpe Inferior Izquierdo2 and the other two names ending in 2.
	/// </summary>
	public virtual bool HaRealizadoGolpeInferior()
	{
		int estadoActual = Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash;
		return estadoActual == Animator.StringToHash((new StringBuilder()).Append("Locomotion2.Golpe Inferior Izquierdo").Append(Jugabilidad.estadoArmaSeleccionada).ToString())
			|| estadoActual == Animator.StringToHash((new StringBuilder()).Append("Locomotion2.Golpe Inferior").Append(Jugabilidad.estadoArmaSeleccionada).ToString())
			|| estadoActual == Animator.StringToHash((new StringBuilder()).Append("Locomotion2.Golpe Inferior Derecho").Append(Jugabilidad.estadoArmaSeleccionada).ToString());
	}

	public virtual void OnTriggerEnter(Collider collArma)
	{
		if (Jugabilidad.encajarGolpeDelPersonaje == true && SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true && collArma.gameObject.tag == "Arma")
		{
			// collCabezaMonigote.primeraVez2 is a shared once-only flag, so only the first hit
			// that reaches this check on either leg sets haGolpeadoZombie.
			if (collCabezaMonigote.primeraVez2 == true)
			{
				collPrimerGolpeZombie.haGolpeadoZombie = true;
				collCabezaMonigote.primeraVez2 = false;
			}
			if (primeraVez == true && collPrimerGolpeZombie.resaltarPiernasZombie == true && HaRealizadoGolpeInferior() == true)
			{
				saltarMenuTutoFinalizado = true;
				primeraVez = false;
			}
			if (Jugabilidad.contGolpe == 0)
			{
				torso.audio.Play();
				collPrimerGolpeZombie.golpeaZombie = true;
				animacionesGolpePiernaDerechaZombiTutorial(((UnityEngine.Object)((Component)collArma).gameObject).name);
			}
		}
	}

	public virtual void animacionesGolpePiernaDerechaZombiTutorial(string nombreArma)
	{
		if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash((new StringBuilder()).Append("Locomotion2.Golpe Inferior Izquierdo").Append(Jugabilidad.estadoArmaSeleccionada).ToString()))
		{
			collCabezaMonigote.animZombie.Play("Recibir Golpe Inferior Izquierdo Piernas Zombie Tutorial", 0);
			if (Application.loadedLevelName == "Tutorial Golpes 1" || Application.loadedLevelName == "Tutorial Golpes 2")
			{
				UnityEngine.Object.Instantiate(sangre, cargarTutorial.DamePuntoSangreArma(nombreArma), Quaternion.identity);
			}
			else if (Application.loadedLevelName == "Tutorial Final")
			{
				UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
			}
			// Setting contGolpe to 1 blocks further reactions from OnTriggerEnter until it is 0
			// again.
			Jugabilidad.contGolpe = 1;
		}
		if (Application.loadedLevelName == "Tutorial Final")
		{
			// Experience is granted even when the strike state did not match. For example,
			// expRecogida 40 becomes 50 and aux2 keeps 40, the value before this hit.
			sincronizarEquipo.expRecogida += 10;
			sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 10;
			sincronizarEquipo.expTotal += 10;
			sincronizarEquipo.porcentajeExperiencia.text = "+10";
			((Animator)((Component)sincronizarEquipo.porcentajeExperiencia).gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
			if (!sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name))
			{
				// Each counted hit takes 3 from the life of the selected item, unless its sprite
				// name marks it as a principal weapon.
				sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] -= 3;
			}
		}
		// Capped at three: counts 0, 1 and 2 step up, so the label reaches 3 and later hits leave
		// it alone. For example, count 2 with language index 1 shows Leg: 3.
		if (Application.loadedLevelName == "Tutorial Golpes 2" && !(collPiernaDerechaMonigote.contGolpePiernas >= 3))
		{
			collPiernaDerechaMonigote.contGolpePiernas += 1;
			switch (SeleccionDeIdiomas.indiceIdioma)
			{
			case 0:
				cargarTutorial.valorNumeroGolpesPiernas.text = (new StringBuilder()).Append("Piernas: ").Append(collPiernaDerechaMonigote.contGolpePiernas).ToString();
				break;
			case 1:
				cargarTutorial.valorNumeroGolpesPiernas.text = (new StringBuilder()).Append("Leg: ").Append(collPiernaDerechaMonigote.contGolpePiernas).ToString();
				break;
			case 2:
				cargarTutorial.valorNumeroGolpesPiernas.text = (new StringBuilder()).Append("Jambes: ").Append(collPiernaDerechaMonigote.contGolpePiernas).ToString();
				break;
			}
		}
	}

	public virtual void Start()
	{
		primeraVez = true;
		saltarMenuTutoFinalizado = false;
		contGolpePiernas = 0;
	}

	public virtual void Update()
	{
	}

	public bool primeraVez;
	[NonSerialized]
	public static bool saltarMenuTutoFinalizado;
	public GameObject sangre;
	public GameObject torso;
	[NonSerialized]
	public static float contGolpePiernas;
}
