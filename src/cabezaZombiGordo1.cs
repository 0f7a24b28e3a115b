/*
 * Drives one fat zombie's reaction to melee hits and its per-frame behaviour. A weapon-tagged
 * trigger hitting this collider during the player's attack subtracts five times the weapon's
 * damage from the life kept in the animator float VidaActualZombie. It converts that life to a
 * percentage of VidaZombiGordo and uses the band plus the player's attack state to pick a front or
 * rear reaction, or otherwise a ragdoll death pushed by the weapon's force. Update faces the
 * player, feeds random numbers and distance to the animator and plays vocal clips; after death it
 * hides controls, slows time, then ramps it back.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class cabezaZombiGordo1 : MonoBehaviour {
	
	/// <summary>
	/// Current life, rewritten from the animator float VidaActualZombie on each accepted hit; Start
	/// sets it to 500.
	/// </summary>
	public float vidaActualZombiGordo;

	/// <summary>
	/// Maximum life shared by every instance; damePoercentaVida divides by it, so a current life of
	/// 250 reads as 50 percent.
	/// </summary>
	[NonSerialized]
	public static float VidaZombiGordo = 500;

	[System.NonSerialized]
	public static bool recibiendoGolpe = false;

	/// <summary>
	/// Set only when a death case matched the player's attack state; once true, OnTriggerEnter
	/// ignores further hits.
	/// </summary>
	public bool muerto = false;
	[System.NonSerialized]
	public static bool leHeDado = false;
	public bool puedeDestruirse = false;
	/// <summary>
	/// Static and rewritten every frame by Update: true while the player is closer than 1.2 units
	/// and visible to this zombie.
	/// </summary>
	[System.NonSerialized]
	public static bool enAtaqueZombie = false;

	[System.NonSerialized]
	public static bool esDistintoEstadosEnAtaque = false;

	public float tiempo;

	public GameObject sangreMuerte;
	public SpriteRenderer sangreSprite;
	public Sprite[] ArrayCharcosSangre;

	/// <summary>
	/// Lets the blood puddle coroutine start only once: Start sets it and Update clears it right
	/// after starting.
	/// </summary>
	private bool activarCharcoSangre;

	/// <summary>
	/// Lets the tutorial curtain animation start once after the time scale is back at 1.
	/// </summary>
	public bool disminuirSonido;

	//articulaciones
	public Rigidbody spine_IK_00_int;
	/// <summary>
	/// Together with spine_IK_00_int, these are the eleven bones that CaidaMuerte and CaidaMuerte1
	/// release from kinematic and trigger mode to form the ragdoll.
	/// </summary>
	public Rigidbody spine_IK_01_int;
	public Rigidbody l_Hip_int;
	public Rigidbody l_Knee_int;
	public Rigidbody r_Hip_int;
	public Rigidbody r_Knee_int;
	public Rigidbody l_IK_Shoulder_int;
	public Rigidbody l_IK_Elbow_int;
	public Rigidbody r_IK_Shoulder_int;
	public Rigidbody r_IK_Elbow_int;
	public Rigidbody head_00_int;
	
	/// <summary>
	/// Both points are assigned in Start by looking up scene objects by name, overriding any
	/// inspector value.
	/// </summary>
	public Transform transPunto1;
	public Transform transPunto2;
	/// <summary>
	/// Origin of the forward raycast in Update; the zombie only turns toward the player while this
	/// ray hits some collider straight ahead.
	/// </summary>
	public Transform puntoRayoZombie;

	public GUIText pruebaAle;

	public float xVelocity;
	public GameObject zombie;

	public Animator animZombie;

	public GameObject campoVisionZombie;

	/// <summary>
	/// Multiplied by Time.deltaTime to give the Slerp fraction, so at 0.5 and 60 frames per second
	/// the zombie closes about 0.8 percent of the remaining angle each frame.
	/// </summary>
	public float suavidadLookAt = 0.5f;

	public float tiempoEspera;

	public bool salirseBulletTime = false;
	public GameObject sangre;

	public GameObject cabeza;

	public GameObject torso;

	public GameObject vocalZombie;
	public GameObject pasos;
	public AudioClip sondioZombieVocalNormal;
	public AudioClip sondioZombieVocalCorriendo;
	public AudioClip sondioZombieAtaqueNormal;
	public AudioClip sondioZombieAtaquePeligroso;
	public AudioClip sonidoYeahh;
	public AudioClip sonidoGolpeCabeza;
	public AudioClip sonidoMuerteZombie;
	public AudioClip[] arraySondioPasosZombie;

	public RaycastHit HitRay;

	public RaycastHit HitRay2;

	public RaycastHit HitRay3;

	public float AtaqueAleatorio;

	public float DistanciaJugador;
	public float distanciaPunto1;
	public float distanciaPunto2;

	/// <summary>
	/// Seconds, 10 to 19, that the search state must accumulate before darVuelta180 fires; rerolled
	/// every frame while in the idle search states, so the last roll wins.
	/// </summary>
	public int numAleatorioVuelta180;

	/// <summary>
	/// Seconds, 2 to 7, spent in the dangerous attack state before correrZombie fires; rolled while
	/// in the dangerous idle state.
	/// </summary>
	public int numAleatorioEntraCorrer;

	public GUIText prueba;

	[System.NonSerialized]
	public static bool golpeCabeza = false;

	/// <summary>
	/// Static, so one zombie's hit reaction blocks the look-at turn of every instance for three
	/// seconds.
	/// </summary>
	[System.NonSerialized]
	public static bool enAnimacionGolpe = false;

	/// <summary>
	/// Weapon class flags read by dameArmaSeleccionada; Start sets dosManos.
	/// </summary>
	[System.NonSerialized]
	public static bool unaMano = false;

	[System.NonSerialized]
	public static bool dosManos = false;

	[System.NonSerialized]
	public static bool armasPesadas = false;

	public bool primeraVez = false;

	public int contVuelta = 0;

	// Escuchar los sondios controlados
	public bool escucharAndarZombie;

	public bool escucharCorrerZombie;

	/// <summary>
	/// Each of these flags arms one vocal clip: Update plays the clip only while its flag is true,
	/// then clears it and re-arms the others, so a clip plays once per entry into its group of
	/// states.
	/// </summary>
	public bool escucharSondioZombieAtaqueNormal;

	public bool escucharSondioZombieAtaquePeligroso;

	public bool escucharSondioZombieVocalNormal;

	public bool escucharSondioZombieVocalCorriendo;

	/// <summary>
	/// Last life percentage, written by the hit handlers and damage methods.
	/// </summary>
	public float porcentaVidaActual;
	public float porcentaVidaZombi;

	/// <summary>
	/// Holds life times 100 from the last damePoercentaVida call.
	/// </summary>
	public float calculo;
	public float peo;

	/// <summary>
	/// Single accumulator for cronometro; the turn-around and run countdowns both advance and reset
	/// this one value.
	/// </summary>
	public float timer;

	/// <summary>
	/// Accumulator for cronometro2, which never resets it.
	/// </summary>
	public float timer2;
	/// <summary>
	/// Impulse (ffx, ffy, ffz) and torque (tx, ty, tz) components that CaidaMuerte1 applies to
	/// spine_IK_01_int in its local frame.
	/// </summary>
	public float ffx;

	public float ffy;

	public float ffz;
	public float tx;
	public float ty;
	public float tz;
	/// <summary>
	/// Makes the shutdown part of the death step in Update run once; Start sets it and Update
	/// clears it.
	/// </summary>
	public bool descativaBotones;

	public float curretSlowMo = 0;

	public float slowTimeAllowed = 2;

	/// <summary>
	/// Switches the zombie to a ragdoll: the eleven bones stop being kinematic and triggers, and
	/// the root zombie's own Rigidbody and Collider are destroyed. The head impulse is fx, fy, fz
	/// in head space times DameFuerzaArma, so Porra(Clone) with (-9, 0, 4) gives (-90, 0, 40), and
	/// an unlisted name gives zero. The animator keeps running here; Update disables it once the
	/// muerto parameter is true.
	/// </summary>
	public void CaidaMuerte(string nombreArma, float fx, float fy, float fz)
	{
		spine_IK_00_int.isKinematic = false ;
		spine_IK_01_int.isKinematic = false ;
		l_Hip_int.isKinematic = false ;
		l_Knee_int.isKinematic = false ;
		r_Hip_int.isKinematic = false ;
		r_Knee_int.isKinematic = false ;
		l_IK_Shoulder_int.isKinematic = false ;
		l_IK_Elbow_int.isKinematic = false ;
		r_IK_Shoulder_int.isKinematic = false ;
		r_IK_Elbow_int.isKinematic = false ;
		head_00_int.isKinematic = false ;
		
		spine_IK_00_int.collider.isTrigger = false;
		spine_IK_01_int.collider.isTrigger = false;
		l_Hip_int.collider.isTrigger = false;
		l_Knee_int.collider.isTrigger = false;
		r_Hip_int.collider.isTrigger = false;
		r_Knee_int.collider.isTrigger = false;
		l_IK_Shoulder_int.collider.isTrigger = false;
		l_IK_Elbow_int.collider.isTrigger = false;
		r_IK_Shoulder_int.collider.isTrigger = false;
		r_IK_Elbow_int.collider.isTrigger = false;
		head_00_int.collider.isTrigger = false;
		Destroy(zombie.rigidbody);
		Destroy(zombie.collider);
		int aux = DameFuerzaArma(nombreArma);
		head_00_int.AddRelativeForce(new Vector3(fx*aux,fy*aux,fz*aux),ForceMode.Impulse);
		torso.audio.clip = sonidoMuerteZombie;
		torso.audio.Play();
		// Looping is turned off before the cheer so the stadium source plays it once.
		Jugabilidad.sonidoEstadio.audio.loop = false;
		Jugabilidad.sonidoEstadio.audio.clip = sonidoYeahh;
		Jugabilidad.sonidoEstadio.audio.Play();
	}

	/// <summary>
	/// Same ragdoll switch, but it also disables the animator, pushes and spins spine_IK_01_int
	/// with the ffx..ffz and tx..tz fields, and removes this component, which stops its Update,
	/// trigger handling and coroutines.
	/// </summary>
	public void CaidaMuerte1()
	{
		spine_IK_00_int.isKinematic = false ;
		spine_IK_01_int.isKinematic = false ;
		l_Hip_int.isKinematic = false ;
		l_Knee_int.isKinematic = false ;
		r_Hip_int.isKinematic = false ;
		r_Knee_int.isKinematic = false ;
		l_IK_Shoulder_int.isKinematic = false ;
		l_IK_Elbow_int.isKinematic = false ;
		r_IK_Shoulder_int.isKinematic = false ;
		r_IK_Elbow_int.isKinematic = false ;
		head_00_int.isKinematic = false ;
		
		spine_IK_00_int.collider.isTrigger = false;
		spine_IK_01_int.collider.isTrigger = false;
		l_Hip_int.collider.isTrigger = false;
		l_Knee_int.collider.isTrigger = false;
		r_Hip_int.collider.isTrigger = false;
		r_Knee_int.collider.isTrigger = false;
		l_IK_Shoulder_int.collider.isTrigger = false;
		l_IK_Elbow_int.collider.isTrigger = false;
		r_IK_Shoulder_int.collider.isTrigger = false;
		r_IK_Elbow_int.collider.isTrigger = false;
		head_00_int.collider.isTrigger = false;
		Destroy(zombie.rigidbody);
		Destroy(zombie.collider);
		animZombie.enabled = false;
		spine_IK_01_int.AddRelativeForce(new Vector3(ffx,ffy,ffz),ForceMode.Impulse);
		spine_IK_01_int.AddRelativeTorque(new Vector3(tx,ty,tz),ForceMode.Impulse);
		Destroy(GetComponent<cabezaZombiGordo1>());
	}

	/// <summary>
	/// Returns 0 until timer reaches segundosEspera, then returns the accumulated seconds once and
	/// resets to 0. With a threshold of 15 at 60 frames per second it returns about 15.01 on the
	/// crossing frame, which Update then compares against 10 and 20.5.
	/// </summary>
	public float cronometro(float segundosEspera)
	{
		timer = timer + Time.deltaTime;
		if (timer >= segundosEspera)
		{	
			float timerP = timer;
			timer = 0;
			return timerP;
		}
		else
		{
			return 0;
		} 
	}

	/// <summary>
	/// Keeps fixedDeltaTime at 0.02 scaled by timeScale, adds the scaled frame time to timer2 and
	/// prints it. Because timer2 is never reset here, every call after the threshold is reached
	/// returns the growing total.
	/// </summary>
	public float cronometro2(float segundosEspera)
	{
		
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		timer2 = timer2 + Time.deltaTime;
		print(timer2);
		if (timer2 >= segundosEspera)
		{	
			float timerP2 = timer2;
			
			return timerP2;
		}
		else
		{
			return 0;
		} 
	}

	/// <summary>
	/// Percentage of VidaZombiGordo: 250 becomes 250 × 100 / 500 = 50. Life below zero gives a
	/// negative percentage, which the reaction methods treat as death. The float-to-decimal cast
	/// throws OverflowException for NaN or infinity.
	/// </summary>
	public decimal damePoercentaVida(float vidaActualZombi) {
		float defaultValor;
		calculo = vidaActualZombi*100;
		defaultValor = calculo / VidaZombiGordo;
		return (decimal)defaultValor;
	}

	/// <summary>
	/// Returns the label of the last set flag in checking order, so armasPesadas wins over
	/// dosManos, which wins over unaMano; with none set it returns null. Each label begins with a
	/// space.
	/// </summary>
	public static string dameArmaSeleccionada()
	{
		string estadoArma = null;
		if (unaMano == true)
		{
			estadoArma = " Una Mano";
		}
		if (dosManos == true)
		{
			estadoArma = " Dos Manos";
		}
		if (armasPesadas == true)
		{
			estadoArma = " Armas Pesadas";
		}
		return estadoArma;
	}
	
	/// <summary>
	/// Picks the front reaction from the life band (above 50 up to 100 walking, above 0 up to 50
	/// crouched, anything else death) and the player's layer-1 state, whose name is an attack name
	/// plus Jugabilidad.estadoArmaSeleccionada. Each matched case spawns blood at the weapon's
	/// blood point and sets Jugabilidad.contGolpe to 1, so OnTriggerEnter refuses hits until it is
	/// 0 again. The experience and durability steps at the end run on every call, matched or not.
	/// </summary>
	public void animacionesGolpeZombiDelante(float porcentaVidaZombi, string nombreArma)
	{
		porcentaVidaActual = porcentaVidaZombi;
		if (porcentaVidaZombi <= 100 && porcentaVidaZombi > 50)
		{
			// Walking band: each reaction restarts from normalized time 0, and EnAnimacionGolpe
			// blocks turning for three seconds.
			animZombie.SetBool("zombieAndar",true);
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Izquierdo Cabeza Andar",0 , 0);	
				Instantiate (sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma) , Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Derecho Cabeza Andar",0 , 0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Cabeza Andar",0, 0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
		}
		else if (porcentaVidaZombi <= 50 && porcentaVidaZombi > 0)
		{
			// Crouched band: top-left and top-right attacks reuse the plain left and right
			// crouched reactions, and the three bottom attacks share one reaction.
			animZombie.SetBool("zombieAndar",false);
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Izquierdo Cabeza Encorbado",0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Derecho Cabeza Encorbado",0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Cabeza Encorbado",0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Izquierdo Cabeza Encorbado",0);
				Instantiate (sangre ,sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Derecho Cabeza Encorbado",0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior" + Jugabilidad.estadoArmaSeleccionada) || SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo" + Jugabilidad.estadoArmaSeleccionada) || SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Inferior Cabeza Encorbado",0);
				Instantiate (sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma) , Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
		}
		else
		{
			// Death band: the impulse follows the attack side; for example a top-left hit from the
			// front pushes the head along (-9, 0, 4) scaled by the weapon force. Attacks not
			// listed here leave muerto false.
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				//va muerto
				CaidaMuerte(nombreArma,-9,0,4);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				muerto = true;
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				CaidaMuerte(nombreArma,9,0,4);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				muerto = true;
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
			{
				// A straight top hit pushes along -11 z when zombieAndar is set and +11 z when the
				// zombie was crouched.
				if (animZombie.GetBool("zombieAndar") == true)
					CaidaMuerte(nombreArma,0,0,-11);
				else
					CaidaMuerte(nombreArma,0,0,11);
				Instantiate (sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				muerto = true;
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior" + Jugabilidad.estadoArmaSeleccionada))
			{
				CaidaMuerte(nombreArma,0,0,-11);
				Instantiate (sangre ,sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				muerto = true;
			}
			// Written even when no case matched; the parameter then stays false and the zombie
			// lives on with its life at or below zero until a listed attack lands.
			animZombie.SetBool("muerto",muerto);
		}
		//Hacer que aumente la experiencia que te da este zombi, unos 50 aproximadamente
		sincronizarEquipo.expRecogida += 50;
		// Every call grants 50 experience; aux2 keeps the total from before this hit, so 120 after
		// the addition leaves aux2 at 70.
		sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 50;
		sincronizarEquipo.expTotal += 50;
		
		sincronizarEquipo.porcentajeExperiencia.text = "+50";
		sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent<Animator>().Play("Mostrar Porcentaje Experiencia");
		// Weapons that dimeSiEsArmaPrincipal rejects lose 3 durability per hit in the
		// armaSeleccionado slot.
		if (!sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name))
		{
			sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] - 3 ;
		}
	}

	/// <summary>
	/// Rear counterpart of the front reactions. In the crouched and death bands left and right are
	/// mirrored, so a player's right swing plays the zombie's left reaction and a top-left kill
	/// pushes along +9 x. The walking band does not start EnAnimacionGolpe, and no bottom-attack
	/// case exists.
	/// </summary>
	public void animacionesGolpeZombiDetras(float porcentaVidaZombi, string nombreArma)
	{
		porcentaVidaActual = porcentaVidaZombi;
		if (porcentaVidaZombi <= 100 && porcentaVidaZombi > 50)
		{
			animZombie.SetBool("zombieAndar",true);
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Izquierdo Detras Cabeza Andar",0);	
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma) , Quaternion.identity);
				Jugabilidad.contGolpe = 1;
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Derecho Detras Cabeza Andar",0); 
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Detras Cabeza Andar",0);
				Instantiate (sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
			}
		}
		else if (porcentaVidaZombi <= 50 && porcentaVidaZombi > 0)
		{
			animZombie.SetBool("zombieAndar",false);
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Derecho Cabeza Encorbado",0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Izquierdo Cabeza Encorbado",0,1);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Superior Detras Cabeza Encorbado",0);
				Instantiate (sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Derecho Cabeza Encorbado",0);
				Instantiate (sangre ,sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				animZombie.Play("Recibir Golpe Izquierdo Cabeza Encorbado",0);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				StartCoroutine (EnAnimacionGolpe());
			}
		}
		else
		{
			
			if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
			{
				CaidaMuerte(nombreArma,9,0,4);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				muerto = true;
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
			{
				CaidaMuerte(nombreArma,-9,0,4);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				muerto = true;
			}
			else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
			{
				// A straight top hit from behind always pushes along +11 z, without checking
				// zombieAndar.
				CaidaMuerte(nombreArma,0,0,11);
				Instantiate (sangre , sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
				Jugabilidad.contGolpe = 1;
				muerto = true;
			}
	
			animZombie.SetBool("muerto",muerto);
			// Read straight back so the field matches the animator parameter.
			muerto = animZombie.GetBool("muerto");
		}
		//Hacer que aumente la experiencia que te da este zombi, unos 50 aproximadamente
		sincronizarEquipo.expRecogida += 50;
		sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 50;
		sincronizarEquipo.expTotal += 50;
		
		sincronizarEquipo.porcentajeExperiencia.text = "+50";
		sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent<Animator>().Play("Mostrar Porcentaje Experiencia");
		if (!sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name))
		{
			sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] - 3 ;
		}
	}

	/// <summary>
	/// Acts only while the player's enCualquierGolpe is set. Life is read from the animator float,
	/// not from the field, reduced by dano × 5, and written to both; a weapon with damage 20
	/// removes 100 of 500, leaving 80 percent. At 50 percent or less it sets the matching
	/// cambioCabeza bool and starts EnAnimacionGolpe.
	/// </summary>
	public void quitarVidaEnGolpeCabezaDelante(float dano)
	{
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
		{
			vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie") - (dano*5);
			porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
			
			animZombie.SetFloat("VidaActualZombie", vidaActualZombiGordo);

			//establecem lo que hace el zombi sabiendo su vida actual
			if (porcentaVidaActual <= 50)
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
				{
					animZombie.SetBool("cambioCabezaSuperiorIzquierdoEncorbado",true);
					StartCoroutine (EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
				{
					animZombie.SetBool("cambioCabezaSuperiorDerechoEncorbado",true);
					StartCoroutine (EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
				{
					animZombie.SetBool("cambioCabezaSuperiorEncorbado",true);
					StartCoroutine (EnAnimacionGolpe());
				}
			}
		}
	}

	/// <summary>
	/// Same damage step for rear hits, with the left and right bools swapped and a separate bool
	/// for a straight top attack.
	/// </summary>
	public void quitarVidaEnGolpeCabezaDetras(float dano)
	{
		if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
		{
			vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie") - (dano*5);
			porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
			
			animZombie.SetFloat("VidaActualZombie", vidaActualZombiGordo);

			//establecem lo que hace el zombi sabiendo su vida actual
			if (porcentaVidaActual <= 50)
			{
				if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
				{
					animZombie.SetBool("cambioCabezaSuperiorDerechoEncorbado",true);
					StartCoroutine (EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho" + Jugabilidad.estadoArmaSeleccionada))
				{
					animZombie.SetBool("cambioCabezaSuperiorIzquierdoEncorbado",true);
					StartCoroutine (EnAnimacionGolpe());
				}
				else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior" + Jugabilidad.estadoArmaSeleccionada))
				{
					animZombie.SetBool("cambioCabezaSuperiorDetrasEncorbado",true);
					StartCoroutine (EnAnimacionGolpe());
				}
			}
		}
	}

	/// <summary>
	/// Maps a weapon name without the (Clone) suffix to its Dano attribute from atributosArmas; any
	/// other name, including one still carrying the suffix, gives 0 damage.
	/// </summary>
	public int queArmaHaGolpeado(string nombreArma)
	{
		switch (nombreArma)
		{
		case "Llave Tubular":
			return atributosArmas.DameAtributosArma("Llave Tubular","Dano");
		case "Tacon":
			return atributosArmas.DameAtributosArma("Tacon","Dano");
		case "Porra":
			return atributosArmas.DameAtributosArma("Porra","Dano");
		case "Baston Ligero":
			return atributosArmas.DameAtributosArma("Baston Ligero","Dano");
		case "Cuchillo Corto Ligero":
			return atributosArmas.DameAtributosArma("Cuchillo Corto Ligero","Dano");
		case "Cuchillo Largo Ligero":
			return atributosArmas.DameAtributosArma("Cuchillo Largo Ligero","Dano");
		case "Hoz Ligera":
			return atributosArmas.DameAtributosArma("Hoz Ligera","Dano");
		case "Hacha Corta Ligera":
			return atributosArmas.DameAtributosArma("Hacha Corta Ligera","Dano");
		case "Alabarba Larga Ligera":
			return atributosArmas.DameAtributosArma("Alabarba Larga Ligera","Dano");
		case "Alabarba Corta Ligera":
			return atributosArmas.DameAtributosArma("Alabarba Corta Ligera","Dano");
		case "Martillo Ligero":
			return atributosArmas.DameAtributosArma("Martillo Ligero","Dano");
		case "Piedra":
			return atributosArmas.DameAtributosArma("Piedra","Dano");
		case "Alabarba Japonesa SemiPesada":
			return atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada","Dano");
		case "Acero Doble SemiPesado":
			return atributosArmas.DameAtributosArma("Acero Doble SemiPesado","Dano");
		case "Hacha Barbara SemiPesada":
			return atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada","Dano");
		case "Palo con Clavos SemiPesado":
			return atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado","Dano");
		case "Maza SemiPesada":
			return atributosArmas.DameAtributosArma("Maza SemiPesada","Dano");
		case "Hacha Larga SemiPesada":
			return atributosArmas.DameAtributosArma("Hacha Larga SemiPesada","Dano");
		case "Guadana SemiPesada":
			return atributosArmas.DameAtributosArma("Guadana SemiPesada","Dano");
		case "Guillotina SemiPesada":
			return atributosArmas.DameAtributosArma("Guillotina SemiPesada","Dano");
		case "Maza Pesada":
			return atributosArmas.DameAtributosArma("Maza Pesada","Dano");
		case "Martillo Pesado":
			return atributosArmas.DameAtributosArma("Martillo Pesado","Dano");
		case "Hacha Pesada":
			return atributosArmas.DameAtributosArma("Hacha Pesada","Dano");
		case "Espada Pesada":
			return atributosArmas.DameAtributosArma("Espada Pesada","Dano");
		case "Lanza":
			return atributosArmas.DameAtributosArma("Lanza","Dano");
		case "Arco":
			return atributosArmas.DameAtributosArma("Arco","Dano");
		default:
			return 0;
		}
	}

	/// <summary>
	/// Impulse multiplier for the death push, keyed by the spawned object's full name with (Clone).
	/// Light weapons range from 1 to 25 and the semi-heavy and heavy ones use 50; unlisted names,
	/// such as Piedra(Clone) or Arco(Clone), give 0 and so no push.
	/// </summary>
	public int DameFuerzaArma(string nombreArma)
	{
		switch (nombreArma)
		{
		case "Llave Tubular(Clone)":
			return 25;
		case "Tacon(Clone)":
			return 20;
		case "Porra(Clone)":
			return 10;
		case "Baston Ligero(Clone)":
			return 12;
		case "Cuchillo Corto Ligero(Clone)":
			return 10;
		case "Cuchillo Largo Ligero(Clone)":
			return 10;
		case "Hoz Ligera(Clone)":
			return 1;
		case "Hacha Corta Ligera(Clone)":
			return 1;
		case "Alabarba Larga Ligera(Clone)":
			return 3;
		case "Alabarba Corta Ligera(Clone)":
			return 2;
		case "Martillo Ligero(Clone)":
			return 6;
		case "Alabarba Japonesa SemiPesada(Clone)":
			return 50;
		case "Acero Doble SemiPesado(Clone)":
			return 50;
		case "Hacha Barbara SemiPesada(Clone)":
			return 50;
		case "Palo con Clavos SemiPesado(Clone)":
			return 50;
		case "Maza SemiPesada(Clone)":
			return 50;
		case "Hacha Larga SemiPesada(Clone)":
			return 50;
		case "Guadana SemiPesada(Clone)":
			return 50;
		case "Guillotina SemiPesada(Clone)":
			return 50;
		case "Maza Pesada(Clone)":
			return 50;
		case "Martillo Pesado(Clone)":
			return 50;
		case "Hacha Pesada(Clone)":
			return 50;
		case "Espada Pesada(Clone)":
			return 50;
		case "Lanza(Clone)":
			return 50;

		default:
			return 0;
		}
	}

	public void OnTriggerEnter(Collider collArma)
	{
		
		// A hit counts only while encajarGolpeDelPersonaje and the player's enCualquierGolpe are
		// set, the other collider is tagged Arma, contGolpe is 0 and the zombie is alive.
		if(Jugabilidad.encajarGolpeDelPersonaje == true && SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
		{
			//confirmar que la colisión es del arma..
			
			if (collArma.gameObject.tag == ("Arma"))
			{
				//comprobar que el arma solo entre al zombie en el momento justo del golpe sino NO debera darle
				if (Jugabilidad.contGolpe == 0 && !muerto)
				{
					if (!muerto)
					{
						torso.audio.clip = sonidoGolpeCabeza;
						torso.audio.Play();
					}	
					// The last seven characters are cut, turning Porra(Clone) into Porra for the
					// damage table, so the name must be at least seven long; the full name still
					// goes to the reaction methods for the force table.
					string aux = collArma.gameObject.name;
					aux = aux.Substring(0,aux.Length-7);
					// The animator's personajeNoVisible chooses rear over front; the percentage
					// passed on is recomputed from the life just updated.
					if (animZombie.GetBool("personajeNoVisible") == true)
					{
						StartCoroutine (leHaDadoAlZombiePorDetras());
						//zombi dañado por detras
						quitarVidaEnGolpeCabezaDetras(queArmaHaGolpeado(aux));
						animacionesGolpeZombiDetras((float)damePoercentaVida(vidaActualZombiGordo),collArma.gameObject.name);
					}
					else
					{
						StartCoroutine (leHaDadoAlZombie());
						quitarVidaEnGolpeCabezaDelante(queArmaHaGolpeado(aux));
						animacionesGolpeZombiDelante((float)damePoercentaVida(vidaActualZombiGordo),collArma.gameObject.name);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Waits s seconds of scaled time, then plays the 180 degree turn on layer 0.
	/// </summary>
	public IEnumerator Esperar(float s){
		yield return new WaitForSeconds(s);
		animZombie.Play("Vuelta 180 Andar",0);
	}

	/// <summary>
	/// Started from Update every frame after bullet time in the tutorial; each run waits 0.7 scaled
	/// seconds, which is 3.5 real seconds at a scale of 0.2, and adds one 0.1 step capped at 1,
	/// keeping fixedDeltaTime in step. Once the scale is 1, the first run that sees disminuirSonido
	/// set starts the curtain and clears the flag.
	/// </summary>
	public IEnumerator CargarEscenaProximamente()
	{
		yield return new WaitForSeconds (0.7f);
		if (Time.timeScale < 1)
		{
			Time.timeScale = Mathf.Min(Time.timeScale + 0.1f, 1);
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
		}
		else
		{
			if (disminuirSonido == true)
			{
				ApagarEscenaCombateTutorial();
				disminuirSonido = false;
			}
		}
	}

	/// <summary>
	/// Coliseo counterpart, also started every frame; once the scale is back at 1 it re-enables the
	/// joystick, action buttons, camera rotation, health bar, player movement and camera follow
	/// that the death step turned off.
	/// </summary>
	public IEnumerator SalirseDelBulllenTime()
	{
		yield return new WaitForSeconds (0.7f);
		// Steps of 0.1, capped at 1, raise timeScale from 0.2 back to 1 in about 8 increments.
		// Controls are restored only once the scale reaches 1.
		if (Time.timeScale < 1)
		{
			Time.timeScale = Mathf.Min(Time.timeScale + 0.1f, 1);
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
		}
		else
		{
			Jugabilidad.palancaJoystick.enabled = true;
			Jugabilidad.baseJoystick.enabled = true;
			Jugabilidad.botonAccion.gameObject.SetActive(true);
			Jugabilidad.rotarCamara.active = true;
			Jugabilidad.botonesEnAccion.gameObject.SetActive(true);
			Jugabilidad.barraVidaPersonaje.active = true;
			Jugabilidad.ResetearEnGolpe();
			Jugabilidad.animPersonaje.SetBool("MovimientoEnAccion", true);
			Jugabilidad.moverPersonaje = true;
			CamaraPersonaje.perseguirPersonaje = true;
		}
	}

	/// <summary>
	/// Plays the end-of-tutorial animation on the Animator of Coliseo.cortina.
	/// </summary>
	public void ApagarEscenaCombateTutorial()
	{
		Coliseo.cortina.GetComponent<Animator>().Play("Fin Escena Combate Tutorial Cortina");
	}

	/// <summary>
	/// Resets per-fight state: life of 500 mirrored into the animator, every vocal flag armed with
	/// the normal vocal playing, the muerto parameter set from the field and dosManos chosen as the
	/// static weapon class. It also clears the static enAnimacionGolpe shared by all instances.
	/// </summary>
	public void Start () {
		
		

		activarCharcoSangre = true;

		vidaActualZombiGordo = 500;


		salirseBulletTime = false;

		disminuirSonido = true;
		
		descativaBotones = true;


		// Overrides any inspector value with the Animator on the zombie object.
		animZombie = zombie.GetComponent<Animator>();
		
		
		escucharAndarZombie = true;
		escucharCorrerZombie = true;
		escucharSondioZombieAtaqueNormal = true;
		escucharSondioZombieAtaquePeligroso = true;
		escucharSondioZombieVocalNormal = true;
		escucharSondioZombieVocalCorriendo = true;
		
		vocalZombie.audio.clip = sondioZombieVocalNormal;
		vocalZombie.audio.Play();
		
		animZombie.SetFloat("VidaActualZombie", vidaActualZombiGordo);

		animZombie.SetBool("muerto",muerto);

		dosManos = true;
		
		primeraVez = true;
		
		enAnimacionGolpe = false;
		
		// Requires scene objects named Trans1Personaje and Trans2Personaje, looked up once here.
		transPunto1 = GameObject.Find("Trans1Personaje").GetComponent<Transform>();
		transPunto2 = GameObject.Find("Trans2Personaje").GetComponent<Transform>();

	}
	
	/// <summary>
	/// Returns an integer from numMin to munMax - 1, since the integer RandomRange excludes the
	/// maximum: dameAleatorio(1, 10) gives 1 to 9.
	/// </summary>
	public int dameAleatorio(int numMin, int munMax)
	{
		int res;
		res = UnityEngine.Random.RandomRange(numMin, munMax);
		return res;
	}
	
	/// <summary>
	/// Runs its steps in a fixed order: start-up pulse, facing, animator inputs, vocal audio,
	/// random countdowns, attack proximity and finally the death sequence driven by the animator's
	/// muerto parameter.
	/// </summary>
	public void Update () {
		
		// While primeraVez is false a new PrimeraVez coroutine starts each frame; the first to
		// finish, 1.5 seconds later, sets it true and ends the chain.
		if (animZombie.GetBool("primeraVez") == false)
		{
			StartCoroutine(PrimeraVez());
		}

				
		DistanciaJugador = Vector3.Distance(zombie.transform.position, SeltanixPersoanje.espinadorsalPersonaje.transform.position);
		
		// Turning needs the ray to hit something ahead, the player visible, the zombie alive, not
		// in a hit reaction and not attacking.
		if(Physics.Raycast(puntoRayoZombie.transform.position, zombie.transform.forward, out HitRay)) 
		{
			if (animZombie.GetBool("personajeNoVisible") == false && animZombie.GetBool("personajeNoVisible")==false && animZombie.GetBool("muerto")!=true && enAnimacionGolpe != true && animZombie.GetBool("enAtaqueZombie")!=true)
			{
				
				zombie.transform.rotation = Quaternion.Slerp(zombie.transform.rotation,Quaternion.LookRotation(SeltanixPersoanje.personaje.transform.position - zombie.transform.position),Time.deltaTime * suavidadLookAt); 
			}
		}
			
		animZombie.SetFloat("distanciaJugador",DistanciaJugador);
		
		
		// With combat started and the player visible and over 3 units away, a fresh value from 1
		// to 999 goes to numeroAleatorioParaCorrer every frame.
		if (CamaraPersonaje.empiezaElCombate == true && DistanciaJugador>3 && animZombie.GetBool("personajeNoVisible")!=true)
		{
			int aux;
			aux = dameAleatorio(1,1000);
			animZombie.SetInteger("numeroAleatorioParaCorrer", aux);
		}
		
		
		if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 1 Zombie Andando") ||
	   			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 2 Zombie Andando")||
	   			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 3 Zombie Andando")||
	  			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 1 Encorbado") ||
	   			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 2 Encorbado"))
	  	{
				// Attack group: the normal attack clip plays once without looping, and the other
				// groups are re-armed so the next change of group plays its own clip.
				vocalZombie.audio.loop = false;
				vocalZombie.audio.clip = sondioZombieAtaqueNormal;
				if (escucharSondioZombieAtaqueNormal == true)
				{
					vocalZombie.audio.Play();
					escucharSondioZombieVocalNormal = true;
					escucharSondioZombieVocalCorriendo = true;
					
					
					escucharSondioZombieAtaqueNormal = false;
					escucharSondioZombieAtaquePeligroso = true;
					
				}
		}
		else if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Zombie Andar Normal")||
			 animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Zombie Encorbado"))
		{
			// Walking or crouched movement plays the normal vocal on loop.
			vocalZombie.audio.loop = true;
			vocalZombie.audio.clip = sondioZombieVocalNormal;
				
			if (escucharSondioZombieVocalNormal == true)
			{
			
				vocalZombie.audio.Play();
				escucharSondioZombieVocalNormal = false;
				escucharSondioZombieVocalCorriendo = true;
				escucharSondioZombieAtaqueNormal = true;
				escucharSondioZombieAtaquePeligroso = true;
			}
			
		}
		else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Correr Zombie Gordo"))
		{
			vocalZombie.audio.loop = true;
			vocalZombie.audio.clip = sondioZombieVocalCorriendo;
				
			if (escucharSondioZombieVocalCorriendo == true)
			{
						
				vocalZombie.audio.Play();
				
				escucharSondioZombieVocalCorriendo = false;
				escucharSondioZombieVocalNormal = true;
				escucharSondioZombieAtaqueNormal = true;
				escucharSondioZombieAtaquePeligroso = true;
			}
		}
		else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Zombie En Ataque Peligroso") ||
			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Zombie De Lejos") ||
			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Atras Zombie Izquierdo") ||
			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Atras Zombie Derecha"))
		{
			vocalZombie.audio.loop = false;
			vocalZombie.audio.clip = sondioZombieAtaquePeligroso;
			
			if (escucharSondioZombieAtaquePeligroso == true)
			{
			
				vocalZombie.audio.Play();
				escucharSondioZombieVocalNormal = true;
				escucharSondioZombieVocalCorriendo = true;
				escucharSondioZombieAtaqueNormal = true;
				escucharSondioZombieAtaquePeligroso = false;
			}

		}
		else
		{
			// Any other state re-arms three clips but leaves the dangerous attack clip disarmed
			// until the normal attack, walking or running group has played.
			escucharSondioZombieVocalNormal = true;
			escucharSondioZombieVocalCorriendo = true;
			escucharSondioZombieAtaqueNormal = true;
			escucharSondioZombieAtaquePeligroso = false;
		}
		
		// Attack idle states feed a new value from 1 to 9 every frame to
		// numeroAleatorioParaAtacar.
		if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Idle Zombie En Ataque Normal") ||
			animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Idle Ataque Encorbado"))
		{
			int aux2;
			aux2 = dameAleatorio(1,10);
			animZombie.SetFloat("numeroAleatorioParaAtacar",aux2);
		
		}
		
		if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Idle Buscando Zombie Andar") ||
		animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Idle Buscando Zombie Encorbado"))
		{
			numAleatorioVuelta180 = dameAleatorio(10,20);
		}
		if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Buscando Zombie Andar") ||
		animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Buscando Zombie Encorbado"))
		{
			// cronometro returns 0 until the rolled seconds have passed, so darVuelta180 fires
			// once per countdown; the timer is shared with the run countdown below.
			float cronometroAux = cronometro(numAleatorioVuelta180);
			if (cronometroAux > 10 && cronometroAux < 20.5f)
			{
				animZombie.SetTrigger("darVuelta180");
			}
		}
		
		//numero aleatorio
		
		if ( animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Idle Zombie Gordo Ataque Peligroso"))
		{
			numAleatorioEntraCorrer = dameAleatorio(2,8);
		}
		
		if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Zombie En Ataque Peligroso"))
		{
			// With a threshold of 2 to 7 seconds the returned total lands in the 2 to 8.5 window
			// on the crossing frame, firing correrZombie.
			float cronometro1Aux = cronometro(numAleatorioEntraCorrer);
			if (cronometro1Aux > 2 && cronometro1Aux < 8.5f)
			{
				animZombie.SetTrigger("correrZombie");
			}	
		}
		
		//establecer el valor booleano de la variable enAtaqueZombie, para que el zombi no sea golpeado por detras imposible
		if (DistanciaJugador < 1.2f && animZombie.GetBool("personajeNoVisible") != true)
		{
			enAtaqueZombie = true;
		}
		else
		{
			enAtaqueZombie = false;
		}
		
		if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Golpes.Idel Zombie Gordo En Ataque Normal") ||
			animZombie.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Golpes.Idel Ataque Encorbado")
			)
		{
			esDistintoEstadosEnAtaque = true;
		}
		else if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Golpes.Idel Zombie Gordo En Ataque Normal") ||
			animZombie.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Golpes.Idel Ataque Encorbado")
			)
		{
			esDistintoEstadosEnAtaque = false;
		}
		
		
		
		// Death sequence, entered on each frame the animator's muerto parameter is true.
		if (animZombie.GetBool("muerto") == true)
		{
			// Runs once: disables and hides the player's controls, stops both zombie audio
			// sources, disables the animator, counts the kill in ControlTablaEstadisticas and
			// stops player movement and camera follow.
			if (descativaBotones == true)
			{
				Jugabilidad.palancaJoystick.enabled = false;
				Jugabilidad.baseJoystick.enabled = false;
				Jugabilidad.botonAccion.gameObject.SetActive(false);
				Jugabilidad.rotarCamara.active = false;
				Jugabilidad.botonMovimientosEspeciales.image.enabled = false;
				Jugabilidad.botonesEnAccion.gameObject.SetActive(false);
				Jugabilidad.barraVidaPersonaje.active = false;
				Jugabilidad.ResetearEnGolpe();
				Jugabilidad.animPersonaje.SetBool("MovimientoEnAccion",false);
				collPuertaPrincipalColiseo1.estaMuertoZombie = true;
				ControlTablaEstadisticas.zombiesMatados++;
				pasos.audio.Stop();
				vocalZombie.audio.Stop();
				animZombie.enabled = false;
				Jugabilidad.moverPersonaje = false;
				CamaraPersonaje.perseguirPersonaje = false;
				descativaBotones = false;
			}
			// In the tutorial, level and experience totals are written to PlayerPrefs on every
			// frame of this step.
			if (Application.loadedLevelName == "Escenario de Combate Tutorial")
			{
				print("Entra yaaaa jejejje");
				PlayerPrefs.SetInt("valorNivelPersonaje" ,sincronizarEquipo.valorNivelPersonaje);
				PlayerPrefs.SetInt("valorMaximoSubirNivel",sincronizarEquipo.valorMaximoSubirNivel);
				PlayerPrefs.SetInt("expRecogida",sincronizarEquipo.expRecogida);
				PlayerPrefs.SetInt("expTotal",sincronizarEquipo.expTotal);
			}
			
			// Until BulletTime reports done, time keeps slowing in the tutorial and coliseo
			// scenes, and the camera moves to posCamaraMuerteZombie facing this head; the fraction
			// 5 is clamped to 1, so it snaps there each frame. In other scenes salirseBulletTime
			// never becomes true here, so the snapping goes on.
			if (salirseBulletTime == false)
			{
				if (Application.loadedLevelName == "Escenario de Combate Tutorial" || Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo"))
				{
					BulletTime();
				}
				Jugabilidad.camaraPersonaje.transform.position = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.position,Jugabilidad.posCamaraMuerteZombie.transform.position,5);
				Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation,Quaternion.LookRotation(transform.position - Jugabilidad.camaraPersonaje.transform.position),5);
			}
			
			// Hacer que no me salga duplicado el charco 
			if (activarCharcoSangre)
			{
				// The puddle appears after 1 second of scaled time, longer in real time while time
				// is slowed.
				StartCoroutine (EsperarIntanciarCharcoSangre(1)); 
				activarCharcoSangre = false;
			}
			
			// Schedules the whole zombie object for destruction after 7 seconds.
			Destroy(zombie,7);
			
			if (salirseBulletTime == true)
			{
				print("Sale del bullentime");
				// From here on, a new ramp coroutine and the four sound fades start every frame;
				// each coroutine adds at most one 0.1 step.
				if (Application.loadedLevelName == "Escenario de Combate Tutorial")
				{
					StartCoroutine(CargarEscenaProximamente());
					Libreria.AumentarDisminuirSonido(Coliseo.sonidoEstadio,"Disminuir Sonido",0);
					Libreria.AumentarDisminuirSonido(Coliseo.sonidoAmbiente,"Disminuir Sonido",0);
					Libreria.AumentarDisminuirSonido(Coliseo.sonidoEstadioZona1,"Disminuir Sonido",0);
					Libreria.AumentarDisminuirSonido(Coliseo.sonidoEstadioZona2,"Disminuir Sonido",0);
				}
				else if (Application.loadedLevelName.StartsWith("Escenario de Combate Coliseo"))
				{
					StartCoroutine (SalirseDelBulllenTime());
				}
			}
		}
	}

	//funcion que hara que el tiempoescala vaya disminuyendo poco a poco, para que el jugador sepa mas o menos hacia donde a de ir para recoger las puertas
	public void BulletTime()
	{
		// Called once per frame: each call lowers timeScale by 0.02 with fixedDeltaTime following,
		// so from 1 it takes about 40 frames to reach 0.2. The first call at or below 0.2 clears
		// the player's eight hit bools and sets salirseBulletTime, which stops the slowdown and
		// starts the recovery coroutines in Update.
		if (Time.timeScale > 0.2f)
		{
			Time.timeScale = Time.timeScale - 0.02f;
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
		}
		else
		{
			Jugabilidad.animPersonaje.SetBool("enGolpeDerecho",false);
			Jugabilidad.animPersonaje.SetBool("enGolpeSuperior",false);
			Jugabilidad.animPersonaje.SetBool("enGolpeSuperiorDerecho",false);
			Jugabilidad.animPersonaje.SetBool("enGolpeSuperiorIzquierdo",false);
			Jugabilidad.animPersonaje.SetBool("enGolpeInferiorIzquierdo",false);
			Jugabilidad.animPersonaje.SetBool("enGolpeInferiorDerecho",false);
			Jugabilidad.animPersonaje.SetBool("enGolpeIzquierdo",false);
			Jugabilidad.animPersonaje.SetBool("enGolpeInferior",false);
			salirseBulletTime = true;
		}
	}

	/// <summary>
	/// Picks the puddle sprite at once, then after segundos spawns sangreMuerte under the torso at
	/// the prefab's own height plus 0.01. The integer Random.Range excludes its upper bound, so any
	/// array index can be chosen.
	/// </summary>
	public IEnumerator EsperarIntanciarCharcoSangre(float segundos)
	{
		sangreSprite.sprite = ArrayCharcosSangre[UnityEngine.Random.Range(0,ArrayCharcosSangre.Length)];
		yield return new WaitForSeconds(segundos);
		Instantiate (sangreMuerte,new Vector3(torso.transform.position.x,sangreMuerte.transform.position.y+0.01f,torso.transform.position.z),sangreMuerte.transform.rotation);
	}

	//coroutine que hara el efecto de recibir el golpe hacia atras
	public IEnumerator leHaDadoAlZombie()
	{
		// The guard skips a hit while the previous flag is still up, so the flag stays true for
		// 0.5 seconds per accepted hit.
		if (animZombie.GetBool("leHaDadoAlZombie") == false)
		{
			animZombie.SetBool("leHaDadoAlZombie",true);
			yield return new WaitForSeconds(0.5f);
			animZombie.SetBool("leHaDadoAlZombie",false);
		}
	}

	//coroutine que hara el efecto de recibir el golpe hacia atras
	public IEnumerator leHaDadoAlZombiePorDetras()
	{
		// The rear version holds its flag for 2 seconds.
		if (animZombie.GetBool("leHaDadoAlZombiePorDetras") == false)
		{
			animZombie.SetBool("leHaDadoAlZombiePorDetras",true);
			yield return new WaitForSeconds(2);
			animZombie.SetBool("leHaDadoAlZombiePorDetras",false);
		}
	}

	public IEnumerator PrimeraVez()
	{
		animZombie.SetBool("primeraVez",false);
		yield return new WaitForSeconds(1.5f);
		animZombie.SetBool("primeraVez",true);
	}

	/// <summary>
	/// Static, so it changes the flag for every instance; an earlier run can clear the flag while a
	/// later run's three seconds are still going.
	/// </summary>
	public static IEnumerator EnAnimacionGolpe()
	{
		enAnimacionGolpe = true;
		yield return new WaitForSeconds(3);
		enAnimacionGolpe = false;
	}
}
