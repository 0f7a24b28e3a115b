/*
 * Handles weapon hits on the zombie's right leg. A trigger contact is accepted only during a
 * player strike, turned into damage from the weapon's name, and subtracted from the health shared
 * through cabezaZombiGordo. The resulting health percentage then drives the zombie's reaction.
 * From 50 up to 100 plays walking reactions, from just above 0 to 50 plays hunched ones, and
 * anything else plays death. The player's layer-1 strike state and whether the hit came from
 * behind choose the left or right variant. Reactions are short bool pulses run as coroutines, and
 * blood is spawned at the leg.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class piernaDerechaZombiGordo : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Spawned at the right leg's position for each non-lethal reaction picked in the animation
	/// methods.
	/// </summary>
	public UnityEngine.GameObject sangre;

	/// <summary>
	/// Its AudioSource also acts as a hit gate, because OnTriggerEnter ignores contacts while that
	/// sound is still playing.
	/// </summary>
	public UnityEngine.GameObject torso;

	public UnityEngine.GameObject cabeza;

	public UnityEngine.GameObject piernaDerecha;

	public UnityEngine.GameObject piernaIzquierda;

	/// <summary>
	/// Shows the latest health percentage passed to the animation methods.
	/// </summary>
	public UnityEngine.GUIText prueba;

	/// <summary>
	/// Holds health times 100 from the last damePoercentaVida call.
	/// </summary>
	public float calculo;

	public float peo;

	[NonSerialized]
	public static bool golpepiernaDerecha;

	/// <summary>
	/// Converts absolute health to a percentage of cabezaZombiGordo.VidaZombiGordo; for example,
	/// 150 of 300 gives 15000 / 300 = 50. If that maximum is zero, the float result is infinite or
	/// NaN, and the decimal conversion throws OverflowException.
	/// </summary>
	public virtual decimal damePoercentaVida(float vidaActualZombi)
	{
		float num = default(float);
		calculo = vidaActualZombi * 100f;
		num = calculo / cabezaZombiGordo.VidaZombiGordo;
		return (decimal)num;
	}

	public virtual void animacionesGolpeZombiPiernaDerechaDelante(float porcentaVidaZombi)
	{
		// Writes the percentage back to the shared field before branching, so other scripts see
		// this hit's value.
		cabezaZombiGordo.porcentaVidaActual = porcentaVidaZombi;
		prueba.text = RuntimeServices.op_Addition(string.Empty, porcentaVidaZombi);
		// Worked cases: 60 plays walking, 50 plays hunched, and 0 plays death. A value over 100
		// fails both band tests and also falls through to the death branch.
		if (!(porcentaVidaZombi > 100f) && !(porcentaVidaZombi <= 50f))
		{
			// Layer 1 of the player's animator holds the strike states. A left low strike selects
			// the left reaction, and if neither low-strike state is active, nothing plays and no
			// blood appears.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
			{
				StartCoroutine_Auto(recibirGolpeInferiorIzquierdoPiernaDerechaAndar());
				UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
				{
					StartCoroutine_Auto(recibirGolpeInferiorDerechoPiernaDerechaAndar());
					UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
					StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
				}
			}
		}
		else
		{
			if (!(porcentaVidaZombi > 50f) && !(porcentaVidaZombi <= 0))
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
				{
					StartCoroutine_Auto(recibirGolpeInferiorIzquierdoPiernaDerechaEncorbado());
					UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
					StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
				}
				else
				{
					if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
					{
						StartCoroutine_Auto(recibirGolpeInferiorDerechoPiernaDerechaEncorbado());
						UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
						StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
					}
				}
			}
			else
			{
				// At zero or below, the dead flag and the death parameter are set here; no blood is
				// spawned and no coroutine is started.
				cabezaZombiGordo.muerto = true;
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo")) generalZombieGordo.animZombiGordo.SetBool("muertePiernaDerechaInferiorIzquierdo", true);
				else
				{
					// Unlike the left case, the right death variant is picked from the player's
					// bool parameter, not from the layer-1 state hash.
					if (SeltanixPersoanje.animPersonaje.GetBool("enGolpeInferiorDerecho") == true) generalZombieGordo.animZombiGordo.SetBool("muertePiernaDerechaInferiorDerecho", true);
				}
			}
		}
	}

	public virtual void animacionesGolpeZombiPiernaDerechaDetras(float porcentaVidaZombi)
	{
		cabezaZombiGordo.porcentaVidaActual = porcentaVidaZombi;
		prueba.text = RuntimeServices.op_Addition(string.Empty, porcentaVidaZombi);
		// Uses the same bands as the front method, but each strike side plays the opposite-side
		// reaction and, in the death branch, the opposite-side death parameter.
		if (!(porcentaVidaZombi > 100f) && !(porcentaVidaZombi <= 50f))
		{
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
			{
				StartCoroutine_Auto(recibirGolpeInferiorDerechoPiernaDerechaAndar());
				UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
				{
					StartCoroutine_Auto(recibirGolpeInferiorIzquierdoPiernaDerechaAndar());
					UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
					StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
				}
			}
		}
		else
		{
			if (!(porcentaVidaZombi > 50f) && !(porcentaVidaZombi <= 0))
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
				{
					StartCoroutine_Auto(recibirGolpeInferiorDerechoPiernaDerechaEncorbado());
					UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
					StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
				}
				else
				{
					if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
					{
						StartCoroutine_Auto(recibirGolpeInferiorIzquierdoPiernaDerechaEncorbado());
						UnityEngine.Object.Instantiate(sangre, piernaDerecha.transform.position, UnityEngine.Quaternion.identity);
						StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
					}
				}
			}
			else
			{
				// As on the front path, the death branch also sets the shared death flag.
				cabezaZombiGordo.muerto = true;
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo")) generalZombieGordo.animZombiGordo.SetBool("muertePiernaDerechaInferiorDerecho", true);
				else
				{
					if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Derecho")) generalZombieGordo.animZombiGordo.SetBool("muertePiernaDerechaInferiorIzquierdo", true);
				}
			}
		}
	}

	public virtual void quitarVidaEnGolpePiernaDerechaDelante(float dano)
	{
		// Damage is applied while the player's animator reports a one-handed or two-handed strike,
		// matching what OnTriggerEnter accepts.
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true || SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpeADosManos") == true)
		{
			// Leg damage is tripled. For example, a weapon dealing 10 removes 30, taking 165 of
			// 300 down to 135, which is 45 percent.
			cabezaZombiGordo.vidaActualZombiGordo -= dano * 3f;
			cabezaZombiGordo.porcentaVidaActual = (float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo);
			UnityEngine.MonoBehaviour.print(cabezaZombiGordo.porcentaVidaActual);
			// Only strictly below 50 sets a hunched transition bool, so exactly 50 sets none.
			// Unlike the 0.1 second reaction pulses, these bools get no timed reset here.
			if (!(cabezaZombiGordo.porcentaVidaActual >= 50f))
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioPiernaDerechaInferiorIzquierdoEncorbado", true);
					StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
				}
				else
				{
					if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
					{
						generalZombieGordo.animZombiGordo.SetBool("cambioPiernaDerechaInferiorDerechoEncorbado", true);
						StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
					}
				}
			}
		}
	}

	public virtual void quitarVidaEnGolpePiernaDerechaDetras(float dano)
	{
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true || SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpeADosManos") == true)
		{
			cabezaZombiGordo.vidaActualZombiGordo -= dano * 3f;
			cabezaZombiGordo.porcentaVidaActual = (float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo);
			UnityEngine.MonoBehaviour.print(cabezaZombiGordo.porcentaVidaActual);
			if (!(cabezaZombiGordo.porcentaVidaActual >= 50f))
			{
				// From behind, each strike side sets the opposite-side hunched bool.
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioPiernaDerechaInferiorDerechoEncorbado", true);
					StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
				}
				else
				{
					if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
					{
						generalZombieGordo.animZombiGordo.SetBool("cambioPiernaDerechaInferiorIzquierdoEncorbado", true);
						StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps the collider GameObject's name to damage through atributosArmas. A name must match a
	/// listed case exactly, including spaces and capitals, and any other name yields 0.
	/// </summary>
	public virtual int queArmaHaGolpeado(string nombreArma)
	{
		switch (nombreArma)
		{
			case "Llave Tubular":
			case "Tacon":
			case "Porra":
			case "Baston Ligero":
			case "Cuchillo Corto Ligero":
			case "Cuchillo Largo Ligero":
			case "Hoz Ligera":
			case "Hacha Corta Ligera":
			case "Alabarba Larga Ligera":
			case "Alabarba Corta Ligera":
			case "Piedra":
			case "Alabarba Japonesa SemiPesada":
			case "Acero Doble SemiPesado":
			case "Hacha Barbara SemiPesada":
			case "Palo con Clavos SemiPesado":
			case "Maza SemiPesada":
			case "Hacha Larga SemiPesada":
			case "Guadana SemiPesada":
			case "Maza Pesada":
			case "Martillo Pesado":
			case "Hacha Pesada":
			case "Espada Pesada":
			case "Lanza":
			case "Arco":
				return atributosArmas.DameAtributosArma(nombreArma, "Dano");
			default:
				return 0;
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider collArma)
	{
		// Requires a player strike bool and a silent torso sound. Starting the sound at once
		// blocks further contacts on this part until it finishes.
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true || SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpeADosManos") == true) if (!torso.audio.isPlaying)
			{
				torso.audio.Play();
				// This float is written from porcentaVidaZombi before this hit's damage is
				// applied.
				generalZombieGordo.animZombiGordo.SetFloat("porcentaVidaZombie", cabezaZombiGordo.porcentaVidaZombi);
				// The flag from the view script decides whether the hit counts as coming from
				// behind.
				if (campoVisionZombieGordo.fueraCampoVisionZombie == true)
				{
					StartCoroutine_Auto(cabezaZombiGordo.leHaDadoAlZombiePorDetras());
					// Damage must run before the animation call so that the call reads the reduced
					// health. A zero-damage weapon still reaches the animation step and plays a
					// reaction at the current percentage.
					quitarVidaEnGolpePiernaDerechaDetras(queArmaHaGolpeado(collArma.gameObject.name));
					animacionesGolpeZombiPiernaDerechaDetras((float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo));
				}
				else
				{
					StartCoroutine_Auto(cabezaZombiGordo.leHaDadoAlZombie());
					quitarVidaEnGolpePiernaDerechaDelante(queArmaHaGolpeado(collArma.gameObject.name));
					animacionesGolpeZombiPiernaDerechaDelante((float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo));
				}
			}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Raises the animator bool, waits 0.1 seconds, then lowers it, so each hit gives one short
	/// pulse that the next hit can raise again.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeInferiorIzquierdoPiernaDerechaAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaDerechaAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaDerechaAndar", false);
	}

	public virtual System.Collections.IEnumerator recibirGolpeInferiorDerechoPiernaDerechaAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaDerechaAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaDerechaAndar", false);
	}

	/// <summary>
	/// Gives the same 0.1 second pulse for the hunched band's left reaction.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeInferiorIzquierdoPiernaDerechaEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaDerechaEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaDerechaEncorbado", false);
	}

	public virtual System.Collections.IEnumerator recibirGolpeInferiorDerechoPiernaDerechaEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaDerechaEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaDerechaEncorbado", false);
	}

	public virtual void Main()
	{
	}
}
