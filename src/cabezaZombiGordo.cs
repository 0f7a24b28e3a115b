/*
 * Handles weapon hits on the fat zombie's head and some of its chase behaviour, all through the
 * shared animator generalZombieGordo.animZombiGordo. OnTriggerEnter looks up the weapon's damage,
 * lowers the health, and hands the new percentage to a front or rear reaction method, chosen by
 * the vision script. Reactions are picked from the player's current attack state; they spawn blood
 * and pulse animator bools through short coroutines. Update measures distance, turns the body
 * toward a player in line of sight, and feeds distance and random values to the animator. Health,
 * death and the hit lock are static, so every instance shares them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cabezaZombiGordo : MonoBehaviour
{
	/// <summary>
	/// Turns an absolute health value into a percentage of VidaZombiGordo. The product is kept in
	/// the calculo field and then divided. With 240 health and the default maximum of 300, 24000 /
	/// 300 gives 80. Health below zero gives a negative percentage. The float result is cast to
	/// decimal, and callers cast it back to float. A zero maximum would make the division infinite,
	/// and the cast of an infinite float to decimal throws an OverflowException.
	/// </summary>
	public virtual decimal damePoercentaVida(float vidaActualZombi)
	{
		float porcentajeVida;
		porcentajeVida = 0;
		calculo = vidaActualZombi * 100;
		porcentajeVida = calculo / VidaZombiGordo;
		return (decimal)porcentajeVida;
	}


	/// <summary>
	/// Front-hit reaction with three bands. Above 50 up to 100 plays upright 'Andar' reactions, and
	/// above 0 up to 50 plays hunched 'Encorbado' reactions. Every other value falls to the final
	/// branch, which marks the zombie dead. Within a band the reaction is picked from the player's
	/// current state on animator layer 1, matched by full-path hash. A state with no branch in the
	/// band does nothing here.
	/// </summary>
	public virtual void  animacionesGolpeZombiDelante(float porcentaVidaZombi)
	{
		// Stores the percentage in the shared static field and shows it on the prueba text.
		porcentaVidaActual = porcentaVidaZombi;
		prueba.text = string.Empty + porcentaVidaZombi;

		if (porcentaVidaZombi <= 100 && porcentaVidaZombi > 50)
		{
			// Each branch starts a 0.1 second animator pulse and spawns the blood prefab at the
			// head with no rotation. It also starts the three second hit lock that stops Update
			// from turning the body.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				StartCoroutine(recibirGolpeSuperiorIzquierdoCabezaAndar());	
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			} else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				StartCoroutine(recibirGolpeSuperiorDerechoCabezaAndar());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				StartCoroutine(recibirGolpeSuperiorCabezaAndar());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}

		}
		else if (porcentaVidaZombi <= 50 && porcentaVidaZombi > 0)
		{
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				StartCoroutine(recibirGolpeIzquierdoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				StartCoroutine(recibirGolpeDerechoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				StartCoroutine(recibirGolpeSuperiorCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				// In this band the diagonal upper attacks reuse the side reactions: upper left
				// plays the left hunched reaction and upper right plays the right one.
				StartCoroutine(recibirGolpeIzquierdoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				StartCoroutine(recibirGolpeDerechoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				// Only this branch plays the torso sound here, and OnTriggerEnter has already
				// started that same AudioSource before calling this method.
				torso.audio.Play();
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior") || SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo") || SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
			{
				StartCoroutine(recibirGolpeInferiorCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			
		}
		else//si la vida actual es menor o igual a 0
		{
			// Set before the state checks, so death is recorded even when the attack state matches
			// no branch. From then on Update freezes the rigidbody instead of turning the body.
			muerto = true;
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaSuperiorIzquierdo", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaSuperiorDerecho", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaSuperior", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}

			// This is a separate chain for low attacks. Layer 1 is in one state at a time, so at
			// most one death bool across both chains is set per call. These bools are set and not
			// cleared here.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaInferiorIzquierdo", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaInferiorDerecho", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaInferior", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
		}
	
	}

	/// <summary>
	/// Rear-hit reaction. It uses the same bands and layer-1 state checks as the front version, and
	/// it sets muerto the same way. Straight upper hits use the 'Detras' reactions in both the
	/// upright and the hunched band. The hunched band has no branch for low attacks, so from behind
	/// those give no reaction until death.
	/// </summary>
	public virtual void  animacionesGolpeZombiDetras(float porcentaVidaZombi)
	{
		porcentaVidaActual = porcentaVidaZombi;
		prueba.text = string.Empty + porcentaVidaZombi;

		if (porcentaVidaZombi <= 100 && porcentaVidaZombi > 50)
		{
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				StartCoroutine(recibirGolpeSuperiorIzquierdoDetrasCabezaAndar());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				StartCoroutine(recibirGolpeSuperiorDerechoDetrasCabezaAndar());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				StartCoroutine(recibirGolpeSuperiorDetrasCabezaAndar());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}

		}
		else if (porcentaVidaZombi <= 50 && porcentaVidaZombi > 0)
		{
			// From behind the sides are swapped: a left attack plays the right hunched reaction
			// and a right attack plays the left one. The diagonal upper attacks below are swapped
			// the same way.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				StartCoroutine(recibirGolpeDerechoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				StartCoroutine(recibirGolpeIzquierdoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				StartCoroutine(recibirGolpeSuperiorDetrasCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				StartCoroutine(recibirGolpeDerechoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				StartCoroutine(recibirGolpeIzquierdoCabezaEncorbado());
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
				StartCoroutine(EnAnimacionGolpe());
			}
			
		}
		else//si la vida actual es menor o igual a 0
		{
			muerto = true;
			// The death bools are swapped by side too. Straight upper and straight lower attacks
			// keep their own bools.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaSuperiorDerecho", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaSuperiorIzquierdo", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaSuperior", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}

			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaInferiorDerecho", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaInferiorIzquierdo", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteCabezaInferior", true);
				Instantiate(sangre, cabeza.transform.position, Quaternion.identity);
			}

		}
	}

	//dar golpe en la cabeza mientras el zombi esta encorbado
	public virtual void  quitarVidaEnGolpeCabezaDelante(float dano)//dar golpe en la cabeza mientras el zombi esta encorbado
	{
		// Damage counts only while the player's animator has enCualquierGolpe set. The parameter
		// dano hides the static field of the same name, so the weapon value is used. Health drops
		// by five times that value. For example, a weapon value of 10 takes 50 from 300, leaving
		// 250, which is about 83.3 percent. A weapon value of 0 leaves health unchanged.
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
		{
			vidaActualZombiGordo -= dano * 5;
			porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
			// At 50 percent or less, an upper attack also sets a 'cambio' bool for the hunched
			// posture and starts the hit lock. The check uses the percentage after this hit, so
			// the hit that crosses 50 sets the bool as well.
			if (porcentaVidaActual <= 50)
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioCabezaSuperiorIzquierdoEncorbado", true);
					StartCoroutine(EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioCabezaSuperiorDerechoEncorbado", true);
					StartCoroutine(EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioCabezaSuperiorEncorbado", true);
					StartCoroutine(EnAnimacionGolpe());
				}
			}
		}
	}

	/// <summary>
	/// Uses the same damage rule as the front version. The upper right and upper left cases set the
	/// same 'cambio' bools as the front, without swapping sides. A straight upper hit sets its own
	/// rear bool.
	/// </summary>
	public virtual void  quitarVidaEnGolpeCabezaDetras(float dano)//dar golpe en la cabeza mientras el zombi esta encorbado
	{
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
		{
			vidaActualZombiGordo -= dano * 5;
			porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
			if (porcentaVidaActual <= 50)
			{
				
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioCabezaSuperiorDerechoEncorbado", true);
					StartCoroutine(EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioCabezaSuperiorIzquierdoEncorbado", true);
					StartCoroutine(EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"))
				{
					generalZombieGordo.animZombiGordo.SetBool("cambioCabezaSuperiorDetrasEncorbado", true);
					StartCoroutine(EnAnimacionGolpe());
				}
			}
		}
	}

	//funcion que  verifica que arma ha usado el mecanico
	public virtual int  queArmaHaGolpeado(string nombreArma)
	{
		// Matches the collider's GameObject name exactly and case-sensitively. Each listed name is
		// passed unchanged to atributosArmas.DameAtributosArma with the key 'Dano', and that int
		// is returned. Any other name returns 0, including an object whose name differs only by a
		// suffix.
		switch(nombreArma)
		{
			//armas  para la cabeza
			case "Llave Tubular":
				return atributosArmas.DameAtributosArma("Llave Tubular", "Dano");
			case "Tacon":
				return atributosArmas.DameAtributosArma("Tacon", "Dano");
			case "Porra":
				return atributosArmas.DameAtributosArma("Porra", "Dano");
			case "Baston Ligero":
				return atributosArmas.DameAtributosArma("Baston Ligero", "Dano");
			case "Cuchillo Corto Ligero":
				return atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano");
			case "Cuchillo Largo Ligero":
				return atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano");
			case "Hoz Ligera":
				return atributosArmas.DameAtributosArma("Hoz Ligera", "Dano");
			case "Hacha Corta Ligera":
				return atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano");
			case "Alabarba Larga Ligera":
				return atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano");
			case "Alabarba Corta Ligera":
				return atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano");
			case "Piedra":
				return atributosArmas.DameAtributosArma("Piedra", "Dano");
			//armas semipesados
			case "Alabarba Japonesa SemiPesada":
				return atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano");
			case "Acero Doble SemiPesado":
				return atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano");
			case "Hacha Barbara SemiPesada":
				return atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano");
			case "Palo con Clavos SemiPesado":
				return atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano");
			case "Maza SemiPesada":
				return atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano");
			case "Hacha Larga SemiPesada":
				return atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano");
			case "Guadana SemiPesada":
				return atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano");
			//armas pesadas
			case "Maza Pesada":
				return atributosArmas.DameAtributosArma("Maza Pesada", "Dano");
			case "Martillo Pesado":
				return atributosArmas.DameAtributosArma("Martillo Pesado", "Dano");
			case "Hacha Pesada":
				return atributosArmas.DameAtributosArma("Hacha Pesada", "Dano");
			case "Espada Pesada":
				return atributosArmas.DameAtributosArma("Espada Pesada", "Dano");
			case "Lanza":
				return atributosArmas.DameAtributosArma("Lanza", "Dano");
			case "Arco":
				return atributosArmas.DameAtributosArma("Arco", "Dano");
			//otros golpes
			default:
				return 0;//da 0 de daño
		}
	}

	//verificar si el collider del arma esta colisionando con colider de la cabeza del zombi gordo
	public virtual void OnTriggerEnter(Collider collArma)
	{
		// There are two gates: the player must be in an attack, and the torso AudioSource must not
		// be playing. A hit starts that sound at once, so further trigger entries are ignored
		// until the sound finishes. This keeps one swing from counting many times.
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true && !torso.audio.isPlaying)
		{
			torso.audio.Play();
			// The vision script's out-of-view flag picks the rear path. In both paths damage is
			// applied first and the percentage is then recomputed from the new health. As a
			// result, the reaction band reflects the health after this hit.
			if (campoVisionZombieGordo.fueraCampoVisionZombie == true)
			{
				StartCoroutine(leHaDadoAlZombiePorDetras());
				quitarVidaEnGolpeCabezaDetras(queArmaHaGolpeado(collArma.gameObject.name));
				animacionesGolpeZombiDetras((float)damePoercentaVida(vidaActualZombiGordo));

				
			}
			else
			{

				StartCoroutine(leHaDadoAlZombie());
				quitarVidaEnGolpeCabezaDelante(queArmaHaGolpeado(collArma.gameObject.name));
				animacionesGolpeZombiDelante((float)damePoercentaVida(vidaActualZombiGordo));
			}
		}
	}

	/// <summary>
	/// Resets the shared static health to 300, which equals the default VidaZombiGordo and so gives
	/// 100 percent. Because the field is static, each instance's Start resets the health shared by
	/// all instances. Start also finds the object tagged Player and clears the hit lock.
	/// </summary>
	public virtual void  Start()
	{
		vidaActualZombiGordo = 300;
		mecanico = GameObject.FindWithTag("Player");
		enAnimacionGolpe = false;

	}

	/// <summary>
	/// The int overload of Random.RandomRange excludes the upper bound, so 20 gives a value from 1
	/// to 19.
	/// </summary>
	public virtual int dameAleatorio(int num)
	{
		int aleatorio;
		aleatorio = 0;
		aleatorio = Random.RandomRange(1, num);
		return aleatorio;
	}

	/// <summary>
	/// The float overload includes both bounds, and the result is rounded to the nearest whole
	/// number. For example, num 5 gives a value from 1 to 5 held as a float.
	/// </summary>
	public virtual float dameAleatoriofloat(float num)
	{
		float aleatorio;
		aleatorio = 0;
		aleatorio = Random.RandomRange(1, num);
		return Mathf.Round(aleatorio);
	}

	public virtual void  Update()
	{

		// While the animator's primeraVez bool is false, a PrimeraVez coroutine is started. That
		// coroutine sets the bool true after 1.5 seconds, which stops further starts.
		if (!generalZombieGordo.animZombiGordo.GetBool("primeraVez"))
			StartCoroutine(PrimeraVez());


		// Distance is measured from the zombie body to the player's spine object, not from this
		// head.
		DistanciaJugador = Vector3.Distance(generalZombieGordo.zombieGordo.transform.position, SeltanixPersoanje.espinadorsalPersonaje.transform.position);

		// Linecast runs from this head to the player, and HitRay receives the first collider it
		// crosses. Nothing in this block runs when the line hits nothing or when the vision script
		// marks the player as not visible.
		if (Physics.Linecast(transform.position, SeltanixPersoanje.personaje.transform.position, out HitRay) && !campoVisionZombieGordo.personajeNoVisible)
		{
			if (HitRay.collider.gameObject.tag == "Player")
			{
				Debug.DrawLine(transform.position, SeltanixPersoanje.personaje.transform.position, Color.red);

				// With a clear view to the player, a living zombie outside the hit lock turns its
				// body toward the player. Slerp uses deltaTime times suavidadLookAt as its
				// fraction. At 60 frames per second and 0.5, that is about 0.0083 of the remaining
				// angle per frame. A dead zombie has its rigidbody frozen on every axis instead.
				if (!muerto && enAnimacionGolpe != true)
				generalZombieGordo.zombieGordo.transform.rotation = Quaternion.Slerp(generalZombieGordo.zombieGordo.transform.rotation, Quaternion.LookRotation(SeltanixPersoanje.personaje.transform.position - generalZombieGordo.zombieGordo.transform.position), Time.deltaTime * suavidadLookAt);
				else if(muerto)  ((Rigidbody)generalZombieGordo.zombieGordo.GetComponent(typeof(Rigidbody))).rigidbody.constraints = RigidbodyConstraints.FreezeAll;


			}
			else
			{
				// When something blocks the line, a value from 1 to 19 is written to
				// numeroAleatorioParaBuscar each frame.
				Debug.DrawLine(transform.position, SeltanixPersoanje.personaje.transform.position, Color.green);

				int numeroAleatorio = dameAleatorio(20);
				generalZombieGordo.animZombiGordo.SetInteger("numeroAleatorioParaBuscar", numeroAleatorio);
			}
		}

		// Distance is written every frame, whether or not the player is in line of sight.
		generalZombieGordo.animZombiGordo.SetFloat("distanciaJugador", DistanciaJugador);

		// Within 5 units and while the player is visible, a value from 1 to 999 goes to
		// numeroAleatorioParaCorrer each frame.
		if (DistanciaJugador < 5 && !campoVisionZombieGordo.personajeNoVisible)
		{
			int numeroAleatorioCorrido = dameAleatorio(1000);
			generalZombieGordo.animZombiGordo.SetInteger("numeroAleatorioParaCorrer", numeroAleatorioCorrido);
		}

		// enGolpeZombie is true only within 1.5 units while the player is visible, and it is
		// cleared otherwise. On the next frame this overwrites any value set by enAtaqueZombie1.
		if (DistanciaJugador < 1.5 && !campoVisionZombieGordo.personajeNoVisible)
			generalZombieGordo.animZombiGordo.SetBool("enGolpeZombie", true);
		else
			generalZombieGordo.animZombiGordo.SetBool("enGolpeZombie", false);
		print(DistanciaJugador);
	}

	/// <summary>
	/// Each recibirGolpe coroutine below holds its animator bool true for 0.1 seconds and then
	/// clears it, so the animator sees a short pulse. The static ones still work with
	/// StartCoroutine, because they only return an IEnumerator and touch static state.
	/// </summary>
	public static IEnumerator recibirGolpeSuperiorIzquierdoCabezaAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorIzquierdoCabezaAndar", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorIzquierdoCabezaAndar", false);
	}

	public static IEnumerator recibirGolpeSuperiorDerechoCabezaAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDerechoCabezaAndar", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDerechoCabezaAndar", false);
	}

	public virtual IEnumerator recibirGolpeSuperiorIzquierdoDetrasCabezaAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorIzquierdoDetrasCabezaAndar", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorIzquierdoDetrasCabezaAndar", false);
	}

	public virtual IEnumerator recibirGolpeSuperiorDerechoDetrasCabezaAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDerechoDetrasCabezaAndar", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDerechoDetrasCabezaAndar", false);
	}

	public virtual IEnumerator recibirGolpeSuperiorCabezaAndar()//recibe golpe superioir para la cabeza mientras el zombi se mueve
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorCabezaAndar", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorCabezaAndar", false);
	}

	public virtual IEnumerator recibirGolpeSuperiorDetrasCabezaAndar()//recibe golpe superioir para la cabeza mientras el zombi se mueve
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDetrasCabezaAndar", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDetrasCabezaAndar", false);
	}


	public static IEnumerator recibirGolpeIzquierdoCabezaEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoCabezaEncorbado", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoCabezaEncorbado", false);
	}

	public static IEnumerator recibirGolpeDerechoCabezaEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoCabezaEncorbado", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoCabezaEncorbado", false);
	}

	public virtual IEnumerator recibirGolpeSuperiorCabezaEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorCabezaEncorbado", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorCabezaEncorbado", false);
	}

	public virtual IEnumerator recibirGolpeSuperiorDetrasCabezaEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDetrasCabezaEncorbado", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDetrasCabezaEncorbado", false);
	}

	public virtual IEnumerator recibirGolpeInferiorCabezaEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorCabezaEncorbado", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorCabezaEncorbado", false);
	}

	/// <summary>
	/// Sets both the attack bool and enGolpeZombie for 0.1 seconds, then clears both.
	/// </summary>
	public virtual IEnumerator enAtaqueZombie1()
	{
		generalZombieGordo.animZombiGordo.SetBool("enGolpeZombie", true);
		generalZombieGordo.animZombiGordo.SetBool("enAtaqueZombie1", true);
		yield return new WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("enAtaqueZombie1", false);
		generalZombieGordo.animZombiGordo.SetBool("enGolpeZombie", false);
	}

	/// <summary>
	/// The guard leaves an active pulse alone, so hits during its 0.5 seconds do not start a second
	/// one.
	/// </summary>
	public static IEnumerator leHaDadoAlZombie()
	{

		if (!generalZombieGordo.animZombiGordo.GetBool("leHaDadoAlZombie"))
		{
			generalZombieGordo.animZombiGordo.SetBool("leHaDadoAlZombie", true);
			yield return new WaitForSeconds(0.5f);
			generalZombieGordo.animZombiGordo.SetBool("leHaDadoAlZombie", false);
		}

		
	}

	/// <summary>
	/// Uses the same guard, with a two second pulse for hits from behind.
	/// </summary>
	public static IEnumerator leHaDadoAlZombiePorDetras()
	{

		if (!generalZombieGordo.animZombiGordo.GetBool("leHaDadoAlZombiePorDetras"))
		{
			generalZombieGordo.animZombiGordo.SetBool("leHaDadoAlZombiePorDetras", true);
			yield return new WaitForSeconds(2);
			generalZombieGordo.animZombiGordo.SetBool("leHaDadoAlZombiePorDetras", false);
		}

		

	}

	/// <summary>
	/// The bool is checked only at the start. The coroutine then waits 7 seconds, holds girarse
	/// true for 8 seconds and clears it, 15 seconds in all.
	/// </summary>
	public virtual IEnumerator Girarse()
	{

		if (!generalZombieGordo.animZombiGordo.GetBool("girarse"))
		{
			yield return new WaitForSeconds(7);
			generalZombieGordo.animZombiGordo.SetBool("girarse", true);
			yield return new WaitForSeconds(8);
			generalZombieGordo.animZombiGordo.SetBool("girarse", false);
		}


	}

	/// <summary>
	/// Holds primeraVez false for 1.5 seconds. Update starts this coroutine while the bool is
	/// false.
	/// </summary>
	public virtual IEnumerator PrimeraVez()
	{
		generalZombieGordo.animZombiGordo.SetBool("primeraVez", false);
		yield return new WaitForSeconds(1.5f);
		generalZombieGordo.animZombiGordo.SetBool("primeraVez", true);
	}

	/// <summary>
	/// Sets the static hit lock for 3 seconds, and Update skips the turn toward the player while it
	/// is true. Each started copy clears the lock when its own 3 seconds end.
	/// </summary>
	public static IEnumerator EnAnimacionGolpe()
	{
		enAnimacionGolpe = true;
		yield return new WaitForSeconds(3);
		enAnimacionGolpe = false;

	}

	/// <summary>
	/// Static default damage. The quitarVida methods use their own parameter of this name instead.
	/// </summary>
	public static float dano = 50;
	/// <summary>
	/// Shared current health, set in Start and lowered by hits. It is static, so every instance
	/// reads and writes the same value.
	/// </summary>
	public static float vidaActualZombiGordo ;
	public static bool recibiendoGolpe ;
	/// <summary>
	/// Set when a hit leaves the percentage outside both living bands. Update and
	/// RecibirGolpeCabeza read it.
	/// </summary>
	public static bool muerto ;
	public static bool leHeDado;
	/// <summary>
	/// Maximum health and the divisor in damePoercentaVida, so it must stay non-zero.
	/// </summary>
	public static float VidaZombiGordo = 300;
	public GameObject personaje;
	/// <summary>
	/// Scales deltaTime to give the per-frame Slerp fraction in Update.
	/// </summary>
	public float suavidadLookAt= 0.5f;
	/// <summary>
	/// Prefab spawned at the cabeza position on each reacting hit.
	/// </summary>
	public GameObject sangre;
	public GameObject cabeza;
	/// <summary>
	/// Its AudioSource is the hit sound, and through isPlaying it is also the gate against repeated
	/// trigger hits.
	/// </summary>
	public GameObject torso;
	public GameObject piernaDerecha;
	public GameObject piernaIzquierda;
	public GameObject brazoDerecho;
	public GameObject brazoIzquierdo;
	/// <summary>
	/// Filled by the Linecast in Update.
	/// </summary>
	public RaycastHit HitRay;
	public float AtaqueAleatorio;

	public float DistanciaJugador;

	public GUIText prueba;

	public static  bool golpeCabeza;

	/// <summary>
	/// Hit lock set by EnAnimacionGolpe.
	/// </summary>
	public static bool enAnimacionGolpe;

	/// <summary>
	/// Latest percentage, written by both the damage methods and the reaction methods.
	/// </summary>
	public static float porcentaVidaActual;

	

	public static float porcentaVidaZombi;

	/// <summary>
	/// Holds health times 100 between the two steps of damePoercentaVida.
	/// </summary>
	public float calculo;
	public float peo ;

	public GameObject mecanico;

	public GameObject zombieGordo;

	/// <summary>
	/// Waits one second. If the zombie is dead by then, it waits three more and destroys the
	/// GameObject this component is on.
	/// </summary>
	public virtual IEnumerator RecibirGolpeCabeza()
	{
		yield return new WaitForSeconds(1);
		if (muerto)
		{
			yield return new WaitForSeconds(3);
			Destroy(gameObject);
		}
	}
}
