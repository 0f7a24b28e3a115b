/*
 * Handles weapon hits that land on the fat zombie's torso trigger. OnTriggerEnter acts only while
 * the player's Animator reports a swing and the torso's AudioSource is silent. It then picks a
 * front or rear path from campoVisionZombieGordo.fueraCampoVisionZombie. Each path turns the
 * colliding object's name into damage and subtracts three times that from the health held on
 * cabezaZombiGordo. The new health percentage picks a reaction band, and the player's current
 * state on Animator layer 1 picks which zombie Animator bool to pulse, set or raise for death.
 */
using System;

[Serializable]
public class torsoZombiGordo : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Prefab cloned at the torso's position on every hit that plays a reaction in either band. The
	/// death branches spawn none.
	/// </summary>
	public UnityEngine.GameObject sangre;

	/// <summary>
	/// Supplies the spawn point for blood and the AudioSource whose playing state gates
	/// OnTriggerEnter. It must carry an AudioSource or the hit handler fails on first contact.
	/// </summary>
	public UnityEngine.GameObject torso;

	public UnityEngine.GameObject cabeza;

	public UnityEngine.GameObject piernaDerecha;

	public UnityEngine.GameObject piernaIzquierda;

	public UnityEngine.GameObject brazoDerecho;

	public UnityEngine.GameObject brazoIzquierdo;

	/// <summary>
	/// Both animation handlers write to this before branching, so it must be assigned.
	/// </summary>
	public UnityEngine.GUIText prueba;

	/// <summary>
	/// Holds health times 100 from the last damePoercentaVida call, before the division by maximum
	/// health.
	/// </summary>
	public float calculo;

	public float peo;

	[NonSerialized]
	public static bool golpeTorso;

	/// <summary>
	/// Returns current health as a percentage of cabezaZombiGordo.VidaZombiGordo: with 150 left of
	/// 300, calculo becomes 15000 and the result is 50. Negative health gives a negative
	/// percentage, which the animation handlers treat as death. If the maximum were zero, the float
	/// division would give infinity or NaN, and the cast to decimal would throw OverflowException.
	/// </summary>
	public virtual decimal damePoercentaVida(float vidaActualZombi)
	{
		float num = 0f;
		calculo = vidaActualZombi * 100f;
		num = calculo / cabezaZombiGordo.VidaZombiGordo;
		return (decimal)num;
	}

	/// <summary>
	/// Picks the front reaction from the percentage passed in, which OnTriggerEnter computes after
	/// damage is applied. Above 50 up to 100 uses walking reactions and above 0 up to 50 uses
	/// hunched ones. Anything else reaches the death branch, including zero, negatives, values over
	/// 100 and NaN. Within a band the first matching player state wins; if none matches, nothing
	/// plays and no blood spawns.
	/// </summary>
	public virtual void animacionesGolpeZombiTorsoDelante(float porcentaVidaZombi)
	{
		// Overwrites the shared percentage with the argument, so a direct call with any value also
		// changes what cabezaZombiGordo holds.
		cabezaZombiGordo.porcentaVidaActual = porcentaVidaZombi;
		// Adding the float to an empty string through the Boo runtime yields its text form for
		// display.
		prueba.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, porcentaVidaZombi);
		if (porcentaVidaZombi <= 100f && porcentaVidaZombi > 50f)
		{
			// Each test re-reads layer 1's current state and compares it with the hash of the full
			// name. Renaming the state or the Locomotion2 prefix in the player's controller makes
			// that branch stop firing without any error.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				// Side swings start this component's own short reaction pulse. The blood spawn and
				// the head's EnAnimacionGolpe coroutine follow in every matched branch.
				StartCoroutine_Auto(recibirGolpeIzquierdoTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				StartCoroutine_Auto(recibirGolpeDerechoTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				StartCoroutine_Auto(recibirGolpeInferiorTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				// Upper diagonal swings use the head script's walking reactions instead of a torso
				// one. The coroutine still runs on this component, so it stops if this object is
				// disabled.
				StartCoroutine_Auto(cabezaZombiGordo.recibirGolpeSuperiorDerechoCabezaAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				StartCoroutine_Auto(cabezaZombiGordo.recibirGolpeSuperiorIzquierdoCabezaAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				StartCoroutine_Auto(recibirGolpeSuperiorTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
		}
		else if (porcentaVidaZombi <= 50f && porcentaVidaZombi > 0)
		{
			// Hunched band: exactly 50 lands here, for example 150 of 300 health. The order of
			// checks differs from the walking band, but each swing state still maps to one branch.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				StartCoroutine_Auto(recibirGolpeIzquierdoTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				StartCoroutine_Auto(recibirGolpeDerechoTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				// As in the walking band, upper diagonals go to the head script, here to its
				// hunched reactions.
				StartCoroutine_Auto(cabezaZombiGordo.recibirGolpeDerechoCabezaEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				StartCoroutine_Auto(cabezaZombiGordo.recibirGolpeIzquierdoCabezaEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				// A straight upper swing uses the torso's own hunched upper pulse.
				StartCoroutine_Auto(recibirGolpeSuperiorTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				StartCoroutine_Auto(recibirGolpeInferiorTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
		}
		else
		{
			// The dead flag is set first, as from behind. Only left, right and lower swings have a
			// death parameter here.
			cabezaZombiGordo.muerto = true;
			// Death bools are set and never cleared here, so they stay true unless other code
			// resets them. The killing hit spawns no blood and starts no EnAnimacionGolpe.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteTorsoIzquierdo", true);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteTorsoDerecho", true);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteTorsoInferior", true);
			}
		}
	}

	/// <summary>
	/// Rear counterpart of the front handler, with the same bands, state checks and blood spawn but
	/// a different mapping from swing to reaction.
	/// </summary>
	public virtual void animacionesGolpeZombiTorsoDetras(float porcentaVidaZombi)
	{
		cabezaZombiGordo.porcentaVidaActual = porcentaVidaZombi;
		prueba.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, porcentaVidaZombi);
		if (porcentaVidaZombi <= 100f && porcentaVidaZombi > 50f)
		{
			// In the walking band sides keep their names: left and upper-left both start the rear
			// left pulse, and right and upper-right both start the rear right pulse.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				StartCoroutine_Auto(recibirGolpeIzquierdoDetrasTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				StartCoroutine_Auto(recibirGolpeDerechoDetrasTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				StartCoroutine_Auto(recibirGolpeInferiorDetrasTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				StartCoroutine_Auto(recibirGolpeDerechoDetrasTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				StartCoroutine_Auto(recibirGolpeIzquierdoDetrasTorsoAndar());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				// A straight upper swing starts the rear hunched upper pulse in this band as well.
				StartCoroutine_Auto(recibirGolpeSuperiorDetrasTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
		}
		else if (porcentaVidaZombi <= 50f && porcentaVidaZombi > 0)
		{
			// In the hunched band sides swap: a left swing pulses the front right hunched reaction
			// and a right swing the left one. All three upper swings share the rear upper pulse.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				StartCoroutine_Auto(recibirGolpeDerechoTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				StartCoroutine_Auto(recibirGolpeIzquierdoTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Derecho"))
			{
				StartCoroutine_Auto(recibirGolpeSuperiorDetrasTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"))
			{
				StartCoroutine_Auto(recibirGolpeSuperiorDetrasTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				StartCoroutine_Auto(recibirGolpeSuperiorDetrasTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				// A lower swing has its own rear hunched pulse.
				StartCoroutine_Auto(recibirGolpeInferiorDetrasTorsoEncorbado());
				UnityEngine.Object.Instantiate(sangre, torso.transform.position, UnityEngine.Quaternion.identity);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
		}
		else
		{
			// Sides swap here too, and the straight upper swing has its own rear death bool. Upper
			// diagonal and lower swings only set the dead flag.
			cabezaZombiGordo.muerto = true;
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteTorsoDerecho", true);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteTorsoIzquierdo", true);
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("muerteTorsoSuperiorDetras", true);
			}
		}
	}

	/// <summary>
	/// Applies damage and, once the zombie drops below half health, sets a posture bool for the
	/// swing type. The swing check is repeated, so a call made outside a swing changes nothing.
	/// With a 300 maximum and a weapon dealing 20, each hit takes 60: 240 (80%), 180 (60%), 120
	/// (40%), and only the third hit sets a cambio bool.
	/// </summary>
	public virtual void quitarVidaEnGolpeTorsoDelante(float dano)
	{
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
		{
			// Torso hits multiply weapon damage by three. A 0 from an unrecognised name leaves
			// health unchanged, but the reaction that follows in OnTriggerEnter still plays.
			cabezaZombiGordo.vidaActualZombiGordo -= dano * 3f;
			cabezaZombiGordo.porcentaVidaActual = (float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo);
			UnityEngine.MonoBehaviour.print(cabezaZombiGordo.porcentaVidaActual);
			// Exactly 50 returns here, while the animation handlers already treat 50 as the
			// hunched band.
			if (!(cabezaZombiGordo.porcentaVidaActual < 50f))
			{
				return;
			}
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				// These cambio bools are set rather than pulsed, and set again on every later hit
				// below half. Upper diagonal and straight upper swings from the front set none.
				generalZombieGordo.animZombiGordo.SetBool("cambioTorsoIzquierdoEncorbado", true);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("cambioTorsoDerechoEncorbado", true);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("cambioTorsoInferiorEncorbado", true);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
		}
	}

	/// <summary>
	/// Rear counterpart: left and right set the opposite side's bool, straight upper and lower
	/// swings have their own rear bools, and upper diagonals set nothing.
	/// </summary>
	public virtual void quitarVidaEnGolpeTorsoDetras(float dano)
	{
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
		{
			cabezaZombiGordo.vidaActualZombiGordo -= dano * 3f;
			cabezaZombiGordo.porcentaVidaActual = (float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo);
			UnityEngine.MonoBehaviour.print(cabezaZombiGordo.porcentaVidaActual);
			if (!(cabezaZombiGordo.porcentaVidaActual < 50f))
			{
				return;
			}
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Izquierdo"))
			{
				generalZombieGordo.animZombiGordo.SetBool("cambioTorsoDerechoEncorbado", true);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Derecho"))
			{
				generalZombieGordo.animZombiGordo.SetBool("cambioTorsoIzquierdoEncorbado", true);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Superior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("cambioTorsoSuperiorDetrasEncorbado", true);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == UnityEngine.Animator.StringToHash("Locomotion2.Golpe Inferior"))
			{
				generalZombieGordo.animZombiGordo.SetBool("cambioTorsoInferiorDetrasEncorbado", true);
				StartCoroutine_Auto(cabezaZombiGordo.EnAnimacionGolpe());
			}
		}
	}

	/// <summary>
	/// Maps the colliding object's name to damage by asking atributosArmas for the "Dano" attribute
	/// under that same name. Matching is exact and case-sensitive. A name with any suffix, such as
	/// the "(Clone)" Unity appends to instantiated objects, gives 0, as does any collider not
	/// listed.
	/// </summary>
	public virtual int queArmaHaGolpeado(string nombreArma)
	{
		return nombreArma switch
		{
			"Llave Tubular" => atributosArmas.DameAtributosArma("Llave Tubular", "Dano"), 
			"Tacon" => atributosArmas.DameAtributosArma("Tacon", "Dano"), 
			"Porra" => atributosArmas.DameAtributosArma("Porra", "Dano"), 
			"Baston Ligero" => atributosArmas.DameAtributosArma("Baston Ligero", "Dano"), 
			"Cuchillo Corto Ligero" => atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano"), 
			"Cuchillo Largo Ligero" => atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano"), 
			"Hoz Ligera" => atributosArmas.DameAtributosArma("Hoz Ligera", "Dano"), 
			"Hacha Corta Ligera" => atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano"), 
			"Alabarba Larga Ligera" => atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano"), 
			"Alabarba Corta Ligera" => atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano"), 
			"Piedra" => atributosArmas.DameAtributosArma("Piedra", "Dano"), 
			"Alabarba Japonesa SemiPesada" => atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano"), 
			"Acero Doble SemiPesado" => atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano"), 
			"Hacha Barbara SemiPesada" => atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano"), 
			"Palo con Clavos SemiPesado" => atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano"), 
			"Maza SemiPesada" => atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano"), 
			"Hacha Larga SemiPesada" => atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano"), 
			"Guadana SemiPesada" => atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano"), 
			"Maza Pesada" => atributosArmas.DameAtributosArma("Maza Pesada", "Dano"), 
			"Martillo Pesado" => atributosArmas.DameAtributosArma("Martillo Pesado", "Dano"), 
			"Hacha Pesada" => atributosArmas.DameAtributosArma("Hacha Pesada", "Dano"), 
			"Espada Pesada" => atributosArmas.DameAtributosArma("Espada Pesada", "Dano"), 
			"Lanza" => atributosArmas.DameAtributosArma("Lanza", "Dano"), 
			"Arco" => atributosArmas.DameAtributosArma("Arco", "Dano"), 
			_ => 0, 
		};
	}

	/// <summary>
	/// Any trigger collider can reach this, not only weapons. The name lookup decides damage, and
	/// the reaction still plays when that is 0.
	/// </summary>
	public virtual void OnTriggerEnter(UnityEngine.Collider collArma)
	{
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true && !torso.audio.isPlaying)
		{
			// Starting the sound is the hit cooldown: while its clip plays, further contacts are
			// ignored. A swing that enters the trigger several times therefore counts once, as
			// long as the clip outlasts it.
			torso.audio.Play();
			// Gives the zombie Animator the value of porcentaVidaZombi as it stands before this
			// hit's damage.
			generalZombieGordo.animZombiGordo.SetFloat("porcentaVidaZombie", cabezaZombiGordo.porcentaVidaZombi);
			// True selects the rear path, which also starts the head's rear-hit coroutine.
			if (campoVisionZombieGordo.fueraCampoVisionZombie == true)
			{
				StartCoroutine_Auto(cabezaZombiGordo.leHaDadoAlZombiePorDetras());
				// Damage is applied first so the reaction is picked from post-hit health. A hit
				// that takes health to zero or below goes straight to the death branch.
				quitarVidaEnGolpeTorsoDetras(queArmaHaGolpeado(collArma.gameObject.name));
				// Recomputes the percentage from health rather than reading the value just stored;
				// both use the same formula.
				animacionesGolpeZombiTorsoDetras((float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo));
			}
			else
			{
				StartCoroutine_Auto(cabezaZombiGordo.leHaDadoAlZombie());
				quitarVidaEnGolpeTorsoDelante(queArmaHaGolpeado(collArma.gameObject.name));
				animacionesGolpeZombiTorsoDelante((float)damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo));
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
	/// Each reaction coroutine pulses one Animator bool: true, then false after 0.1 seconds of
	/// scaled time. The transition can fire, and the bool is clear for the next hit. If time scale
	/// is zero, or this object is disabled before the wait ends, the bool stays true.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeIzquierdoTorsoAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoTorsoAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoTorsoAndar", false);
	}

	public virtual System.Collections.IEnumerator recibirGolpeDerechoTorsoAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoTorsoAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoTorsoAndar", false);
	}

	/// <summary>
	/// Started by the rear walking band for both left and upper-left swings.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeIzquierdoDetrasTorsoAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoDetrasTorsoAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoDetrasTorsoAndar", false);
	}

	/// <summary>
	/// Started by the rear walking band for both right and upper-right swings.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeDerechoDetrasTorsoAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoDetrasTorsoAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoDetrasTorsoAndar", false);
	}

	/// <summary>
	/// Started by the front walking band for a lower swing.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeInferiorTorsoAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorTorsoAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorTorsoAndar", false);
	}

	public virtual System.Collections.IEnumerator recibirGolpeInferiorDetrasTorsoAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDetrasTorsoAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDetrasTorsoAndar", false);
	}

	/// <summary>
	/// Started by the front walking band for a straight upper swing.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeSuperiorTorsoAndar()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorTorsoAndar", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorTorsoAndar", false);
	}

	/// <summary>
	/// Started by the front hunched band for a left swing and by the rear hunched band for a right
	/// swing.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeIzquierdoTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoTorsoEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeIzquierdoTorsoEncorbado", false);
	}

	/// <summary>
	/// Started by the front hunched band for a right swing and by the rear hunched band for a left
	/// swing.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeDerechoTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoTorsoEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeDerechoTorsoEncorbado", false);
	}

	public virtual System.Collections.IEnumerator recibirGolpeInferiorTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorTorsoEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorTorsoEncorbado", false);
	}

	public virtual System.Collections.IEnumerator recibirGolpeSuperiorIzquierdoTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorIzquierdoTorsoEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorIzquierdoTorsoEncorbado", false);
	}

	public virtual System.Collections.IEnumerator recibirGolpeSuperiorDerechoTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDerechoTorsoEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorDerechoTorsoEncorbado", false);
	}

	/// <summary>
	/// Started by the front hunched band for a straight upper swing.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeSuperiorTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorTorsoEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorTorsoEncorbado", false);
	}

	/// <summary>
	/// Pulses recibirGolpeSuperiorCabezaEncorbado, a head-named bool, so this reaction shares its
	/// Animator transition with anything else that pulses that bool.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeSuperiorDetrasTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorCabezaEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeSuperiorCabezaEncorbado", false);
	}

	/// <summary>
	/// Same 0.1-second pulse, started by the rear hunched band for a lower swing.
	/// </summary>
	public virtual System.Collections.IEnumerator recibirGolpeInferiorDetrasTorsoEncorbado()
	{
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDetrasTorsoEncorbado", true);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDetrasTorsoEncorbado", false);
	}
}
