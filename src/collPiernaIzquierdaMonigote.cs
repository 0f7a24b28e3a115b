/*
 * Handles weapon hits on the left leg of the training dummy zombie, with the same gating,
 * first-hit and lesson-finished handling as the right leg. Its reaction plays only for the
 * right-side low strike. It updates the leg-hit count and label stored on
 * collPiernaDerechaMonigote, so both legs add to one counter of at most three. The lesson-finished
 * flag it sets also lives on collPiernaDerechaMonigote, and this class keeps only its own
 * primeraVez.
 */
using System;
using System.Text;
using UnityEngine;

[Serializable]
public class collPiernaIzquierdaMonigote : MonoBehaviour
{
	/// <summary>
	/// Compares the hash of layer 1's current state with the three low-strike state names for the
	/// selected weapon, and returns true on any match.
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
			if (collCabezaMonigote.primeraVez2 == true)
			{
				collPrimerGolpeZombie.haGolpeadoZombie = true;
				collCabezaMonigote.primeraVez2 = false;
			}
			// Fires once per instance, clearing primeraVez, and only while the legs are
			// highlighted and the strike is a low one.
			if (primeraVez == true && collPrimerGolpeZombie.resaltarPiernasZombie == true && HaRealizadoGolpeInferior() == true)
			{
				collPiernaDerechaMonigote.saltarMenuTutoFinalizado = true;
				primeraVez = false;
			}
			if (Jugabilidad.contGolpe == 0)
			{
				torso.audio.Play();
				collPrimerGolpeZombie.golpeaZombie = true;
				animacionesGolpePiernaIzquierdaZombiTutorial(((UnityEngine.Object)((Component)collArma).gameObject).name);
			}
		}
	}

	public virtual void animacionesGolpePiernaIzquierdaZombiTutorial(string nombreArma)
	{
		// Only the right-side low strike plays the left-leg reaction, spawns blood and sets the
		// contGolpe lock. Other strikes go straight to experience and counting.
		if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash((new StringBuilder()).Append("Locomotion2.Golpe Inferior Derecho").Append(Jugabilidad.estadoArmaSeleccionada).ToString()))
		{
			collCabezaMonigote.animZombie.Play("Recibir Golpe Inferior Derecho Piernas Zombie Tutorial", 0);
			if (Application.loadedLevelName == "Tutorial Golpes 1" || Application.loadedLevelName == "Tutorial Golpes 2")
			{
				UnityEngine.Object.Instantiate(sangre, cargarTutorial.DamePuntoSangreArma(nombreArma), Quaternion.identity);
			}
			else if (Application.loadedLevelName == "Tutorial Final")
			{
				UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
			}
			Jugabilidad.contGolpe = 1;
		}
		if (Application.loadedLevelName == "Tutorial Final")
		{
			sincronizarEquipo.expRecogida += 10;
			// aux2 keeps the experience collected before this hit, so 30 becomes 40 with aux2 at
			// 30. expTotal also rises by 10.
			sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 10;
			sincronizarEquipo.expTotal += 10;
			sincronizarEquipo.porcentajeExperiencia.text = "+10";
			((Animator)((Component)sincronizarEquipo.porcentajeExperiencia).gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
			if (!sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name))
			{
				sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] -= 3;
			}
		}
		// The counter is reset to 0 only in the right-leg script's Start. Here a hit at count 1
		// shows Piernas: 2 for language index 0.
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
	}

	public virtual void Update()
	{
	}

	public bool primeraVez;
	public GameObject sangre;
	public GameObject torso;
}
