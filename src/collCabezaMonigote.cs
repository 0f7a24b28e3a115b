/*
 * Drives a chained tutorial zombie and its head hit trigger. When a weapon-tagged collider enters
 * the trigger during a player strike, it plays a matching hit-reaction animation and spawns blood,
 * and depending on the loaded scene it also awards experience, wears the weapon, or counts head
 * hits. Each frame, Update measures the distances between the zombie, the chain anchor and the
 * player's spine and feeds them to the zombie Animator. It also snaps the chain past 4.2 units,
 * picks vocal, footstep and chain sounds from the current animator state, and turns the zombie
 * toward the player when a linecast reaches a Player-tagged collider. In the final tutorial, once
 * sincronizarEquipo.tutorialFinalFinalizado is set, it types a summary text and, after Next is
 * pressed, saves progress to PlayerPrefs and loads the combat tutorial scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class collCabezaMonigote : MonoBehaviour {
/// <summary>
/// One-shot flag, set in Start and cleared the first time a top strike lands while the head is
/// highlighted; that same moment raises saltarMenuTorso.
/// </summary>
public bool primeraVez;
/// <summary>
/// Static, so every instance shares it; it lets the very first qualifying weapon hit set
/// collPrimerGolpeZombie.haGolpeadoZombie exactly once per Start.
/// </summary>
static public bool primeraVez2;
static public bool saltarMenuTorso;
/// <summary>
/// Makes Update shift the zombie one unit along z on the first frame only.
/// </summary>
public bool asignarPosicion;
public bool ponerCabezaRecta;
/// <summary>
/// Guards the setup half of menuTutoFinalFinalizado, so the UI and typing run once even though
/// Update starts that coroutine every frame while the finished flag holds.
/// </summary>
public bool iniciarMenuTutoFinalFinalizado;
public bool estaEnTutoFinalFinalizado;
/// <summary>
/// Latched true when the chain breaks; it selects which half of Update's chain logic runs and is
/// mirrored into the animator's cadenaRota bool.
/// </summary>
public bool cadenaRota;

public GameObject torso;
public GameObject sangre;
public GameObject zombie;
public GameObject puntoRayoZombie;
public GameObject engancheCadenaZombie;
public GameObject areaZombie;
public GameObject CabezaZombieTutorial;
public GameObject CabezaZombieTutorial2;
public GameObject cadena8;

public GameObject pasosZombie;
public GameObject cadena;
public GameObject vocalZombie;

public AudioClip sonidoCadenaMoviendose;
public AudioClip sonidoCadenaRompiendose;
public AudioClip sonidoPasosZombie;
public AudioClip sonidoVocalNormalZombie;
public AudioClip sonidoVocalAndandoZombie;
public AudioClip sonidoVocalAtacandoZombie;
public AudioClip sonidoVocalAtacandoLocoZombie;

/// <summary>
/// Each vocal flag means its clip may play on the next entry into its state. Playing one clears
/// only its own flag and re-arms the others, so a clip plays once per entry rather than every
/// frame.
/// </summary>
public bool escucharSondioZombieAtaqueNormal;
public bool escucharSondioZombieAtaquePeligroso;
public bool escucharSondioZombieVocalNormal;
public bool escucharSondioZombieVocalAndando;
public bool escucharAndarZombie;
public bool escucharCadenaMoviendose;
static public Animator animZombie;
/// <summary>
/// Recomputed near the end of Update, so the chain-break test earlier in Update sees the previous
/// frame's value, or the serialized value on the first frame.
/// </summary>
public float DistanciaZombieJugador,DistanciaZombieCadena,DistanciaCadenaJugador,DistanciaCadenaZombiePuntoColision;
/// <summary>
/// Multiplied by Time.deltaTime to form the Slerp fraction when turning toward the player.
/// </summary>
public float suavidadLookAt,suavidadLookAt2;
/// <summary>
/// Static head-hit counter for the "Tutorial Golpes 2" scene; it is reset in Start and stops
/// increasing at 3.
/// </summary>
static public float contGolpeCabeza;

public Transform puntoCollision;
/// <summary>
/// Start assigns this component's own Transform reference, so it tracks the head's live rotation
/// rather than keeping a snapshot.
/// </summary>
public Transform rotacionInicialCabezaZombie;

public RaycastHit HitRay;
public RaycastHit HitRay2;
public GUIText guitext1,guitext2,guitext3;

public string textoCabecera,textoTutorial;
/// <summary>
/// quitarTexto is raised by Update after two clicks during typing and makes TextoProgresivo finish
/// instantly; estaEnTexto is true while characters are still being typed.
/// </summary>
public bool quitarTexto,estaEnTexto;

	/// <summary>
	/// Only yields for s seconds; a caller that merely starts it is not delayed by it.
	/// </summary>
	public IEnumerator Esperar (float s) {
		yield return new WaitForSeconds (s);
	}

	/// <summary>
	/// Started anew every frame by Update while the final tutorial is finished. The first block
	/// runs once thanks to iniciarMenuTutoFinalFinalizado, and the second block checks each frame
	/// for a Next press before saving, playing the curtain and loading the next scene.
	/// </summary>
	public IEnumerator menuTutoFinalFinalizado()
	{
		if (iniciarMenuTutoFinalFinalizado == true) 
		{
			cargarTutorial.activarRotarCamara = false;
			cargarTutorial.etiquetaInformativa.active = false;
			cargarTutorial.textoEtiqueta.active = false;
			Jugabilidad.ponerJoystickGolpesATrue = false;
			cargarTutorial.pantallaTutorial.active = true;
			cargarTutorial.textoInicioFin.active = true;
			cargarTutorial.textoTutorial.active = true;
			cargarTutorial.baseGolpe.active = false;
			Jugabilidad.palancaJoystick.enabled = false;
			Jugabilidad.baseJoystick.enabled = false;
			Jugabilidad.palancaJoystick2.enabled = false;
			Jugabilidad.baseJoystick2.enabled = false; 
			Jugabilidad.botonMovimientosEspeciales.image.enabled = false; 
			Jugabilidad.botonAccion.active = false;
			estaEnTutoFinalFinalizado = true;
			// Index 0 is Spanish, 1 English, 2 French; any other index keeps whatever the header
			// and body strings already held.
			switch (SeleccionDeIdiomas.indiceIdioma) 
			{
				case 0:	textoCabecera = "Tutorial de Interacción: Finalizado"; textoTutorial = "Has finalizado todos los tutoriales, pulsa siguiente para continuar."; break;
				case 1:	textoCabecera = "Tutorial Interaction: Finalized"; textoTutorial = "You have completed all the tutorials, click Next to continue."; break;
				case 2:	textoCabecera = "Tutoriel d´interaction: Finalisé"; textoTutorial = "Tu as finalisé tous les tutoriels, cliques Suivant pour continuer."; break;
			}	
			cargarTutorial.textoInicioFin.text = textoCabecera;
			StartCoroutine(TextoProgresivo(cargarTutorial.textoTutorial,textoTutorial,0.05f));
			iniciarMenuTutoFinalFinalizado = false;
		}
        
		// Because each started copy runs synchronously up to its first yield, every frame's copy
		// tests this once and ends immediately unless Next is visible and pressed.
		if (cargarTutorial.botonSiguiente.image.enabled == true && PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente == true) 
		{
			// Persists the tutorial pass and the character's level and experience before the scene
			// change, so the next scene can read them back.
			PlayerPrefs.SetInt("HaPasadoACombateTutorial",1);
			PlayerPrefs.SetInt("valorNivelPersonaje",sincronizarEquipo.valorNivelPersonaje);
			PlayerPrefs.SetInt("valorMaximoSubirNivel",sincronizarEquipo.valorMaximoSubirNivel);
			PlayerPrefs.SetInt("expRecogida",sincronizarEquipo.expRecogida);
			PlayerPrefs.SetInt("expTotal",sincronizarEquipo.expTotal);
			collSalida.contadorDeToques = 0;
			quitarTexto = false;	
			cargarTutorial.barraVidaPersonaje.active = false;
			cargarTutorial.pantallaTutorial.active = false;		
			cargarTutorial.activarBotonSiguiente = false;
			cargarTutorial.botonSiguiente.image.enabled = false;
			cargarTutorial.textoInicioFin.active = false;
			cargarTutorial.textoTutorial.active = false;
			Jugabilidad.estaEnArena = Jugabilidad.estaEnPiedra = false;
			Jugabilidad.animPersonaje.SetBool("MovimientoEnAccion",false);
			cargarTutorial.botonSiguiente.enabled = false;
			// Clearing the finished flag stops Update from starting more copies, and clearing the
			// press flag keeps the save and load from repeating.
			sincronizarEquipo.tutorialFinalFinalizado = false;
			PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente = false;
			cargarTutorial.puedeDisminuir = true;
			Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoAmbiente,"Disminuir Sonido",0);
			Jugabilidad.GuardarUltimoTutoFinalizado("Escenario de Combate Tutorial");
			((Animator)cargarTutorial.cortina.GetComponent(typeof(Animator))).Play("Fin Escena Autoguardar");
            // Gives the curtain animation eight seconds to play before the scene is replaced.
            yield return new WaitForSeconds(8);
			Application.LoadLevel("Escenario de Combate Tutorial");
		}
	}

	/// <summary>
	/// Clears the target, waits 0.2 s, then appends one character per tiempo seconds; for example,
	/// 60 characters at 0.05 s take about 3.2 s in all. The tap counter is zeroed before and after
	/// typing, so only clicks made during typing count toward a skip.
	/// </summary>
	public IEnumerator TextoProgresivo (Text Objecto, string texto, float tiempo)
	{
		string message = texto;
		Objecto.text = string.Empty;
		yield return new WaitForSeconds(0.2f);
		collSalida.contadorDeToques = 0;
		char[] caracteres = message.ToCharArray();
		for (int i = 0; i < caracteres.Length; i++)
		{
			// Checked per character, so a skip can take effect in the middle of the text.
			if (quitarTexto == false)
			{
				Objecto.text = Objecto.text + caracteres[i];
				estaEnTexto = true;
				yield return new WaitForSeconds(tiempo);
			}
			else
			{
				// When skipping, the full text is set and the remaining iterations run without
				// yielding, so the loop finishes within the same frame.
				Objecto.text = string.Empty;
				Objecto.text = texto;
			}
		}
		estaEnTexto = false;
		collSalida.contadorDeToques = 0;
		// This picks the Next button only when the
		// final tutorial summary is showing.
		if (estaEnTutoFinalFinalizado == true)
			cargarTutorial.activarBotonSiguiente = true;
		else
			cargarTutorial.activarBotonInicio = true;
	}

	/// <summary>
	/// Returns true when layer 1 of the player animator is in any of the three top-strike states,
	/// whose names carry the selected weapon state as a suffix.
	/// </summary>
	public bool HaRealizadoGolpeSuperior ()
	{
		return (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"+Jugabilidad.estadoArmaSeleccionada) || (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"+Jugabilidad.estadoArmaSeleccionada) || Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"+Jugabilidad.estadoArmaSeleccionada)));
	}

	/// <summary>
	/// Reacts only while the player's hit window is open, the player animator reports
	/// enCualquierGolpe, and the entering collider is tagged "Arma".
	/// </summary>
	void OnTriggerEnter(Collider collArma)
	{
		if (Jugabilidad.encajarGolpeDelPersonaje == true && SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true && collArma.gameObject.tag == "Arma")
		{
			// Reports the first hit once; primeraVez2 is static, so this fires once across all
			// instances until Start resets it.
			if (primeraVez2 == true)
			{
				collPrimerGolpeZombie.haGolpeadoZombie = true;
				primeraVez2 = false;
			}
			if (primeraVez == true && collPrimerGolpeZombie.resaltarCabezaZombie == true && HaRealizadoGolpeSuperior() == true)
			{
				saltarMenuTorso = true;
				primeraVez = false;
			}
			// contGolpe acts as a per-swing gate: the reaction method sets it to 1 when a
			// top-strike state matches, which ignores further overlaps until it is set back to 0.
			if (Jugabilidad.contGolpe == 0)
			{
				torso.audio.Play();
				collPrimerGolpeZombie.golpeaZombie	= true;
				animacionesGolpeCabezaZombiTutorial(collArma.gameObject.name);
			}
		}
	}

	/// <summary>
	/// Plays the zombie reaction on layer 0 that matches the player's current top strike and spawns
	/// blood at a weapon-specific point; scenes other than the three named ones get no blood. If no
	/// top strike matches, contGolpe stays 0, but the experience and counting steps below still
	/// run.
	/// </summary>
	public void animacionesGolpeCabezaZombiTutorial (string nombreArma)
	{
		if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"+Jugabilidad.estadoArmaSeleccionada))
		{
			animZombie.Play("Recibir Golpe Superior Izquierdo Cabeza Zombie Tutorial",0);	
			if (Application.loadedLevelName == "Tutorial Golpes 1" || Application.loadedLevelName == "Tutorial Golpes 2")			Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
			else if (Application.loadedLevelName == "Tutorial Final")															Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
			Jugabilidad.contGolpe = 1;
		}
		else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"+Jugabilidad.estadoArmaSeleccionada))
		{
			animZombie.Play("Recibir Golpe Superior Derecho Cabeza Zombie Tutorial",0);
			if (Application.loadedLevelName == "Tutorial Golpes 1" || Application.loadedLevelName == "Tutorial Golpes 2")			Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
			else if (Application.loadedLevelName == "Tutorial Final")															Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
			Jugabilidad.contGolpe = 1;
		}
		else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"+Jugabilidad.estadoArmaSeleccionada))
		{
			animZombie.Play("Recibir Golpe Superior Zombie Tutorial",0);
			if (Application.loadedLevelName == "Tutorial Golpes 1" || Application.loadedLevelName == "Tutorial Golpes 2")			Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
			else if (Application.loadedLevelName == "Tutorial Final")															Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
			Jugabilidad.contGolpe = 1;
		}
		// Awards 50 experience per hit; aux2 keeps the pre-gain total, so 120 becomes 170 while
		// aux2 holds 120. A weapon that is not a main weapon also loses 3 durability per hit.
		if (Application.loadedLevelName == "Tutorial Final")
		{
			sincronizarEquipo.expRecogida += 50;
			sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 50;
			sincronizarEquipo.expTotal += 50;
			sincronizarEquipo.porcentajeExperiencia.text  = "+50";
			((Animator)sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
			if (!sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name))	sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] - 3;
		}
		// Counts head hits only up to 3; for example, a count of 2 becomes 3 and the label shows
		// "Head: 3" in English, after which further hits change nothing.
		if (Application.loadedLevelName == "Tutorial Golpes 2" && !(contGolpeCabeza >= 3))
		{
			contGolpeCabeza += 1;
			switch (SeleccionDeIdiomas.indiceIdioma) 
			{
				case 0: cargarTutorial.valorNumeroGolpesCabeza.text = "Cabeza: "+contGolpeCabeza; break;
				case 1:	cargarTutorial.valorNumeroGolpesCabeza.text = "Head: "+contGolpeCabeza; break;
				case 2:	cargarTutorial.valorNumeroGolpesCabeza.text = "Tête: "+contGolpeCabeza; break;
			}	
		}
	}

	/// <summary>
	/// Arms all sound flags so the first entry into each animator state is heard, caches the zombie
	/// Animator in a static field, finds the chain objects by name and resets the one-shot flags.
	/// </summary>
	void Start () 
	{
		escucharAndarZombie = true;
		escucharCadenaMoviendose = true;
		escucharSondioZombieAtaqueNormal = true;
		escucharSondioZombieAtaquePeligroso = true;
		escucharSondioZombieVocalNormal = true;
		escucharSondioZombieVocalAndando = true;

		animZombie = (Animator)zombie.GetComponent(typeof(Animator));
		cadena = GameObject.Find("Cadena Definitiva");
		cadena8 = GameObject.Find("Cadena_3");
		iniciarMenuTutoFinalFinalizado = true;
		primeraVez = true;
		primeraVez2	= true;
		saltarMenuTorso	= false;
		rotacionInicialCabezaZombie	= transform;
		asignarPosicion	= true;
		contGolpeCabeza = 0;
	}

	/// <summary>
	/// Order matters: the chain-break test uses last frame's distances, sounds follow the current
	/// animator state, and the distances are refreshed before the chained and unchained steering
	/// logic runs.
	/// </summary>
	void Update () 
	{
		if (asignarPosicion == true)
		{
			zombie.transform.position = new Vector3(zombie.transform.position.x,zombie.transform.position.y,zombie.transform.position.z+1);
			asignarPosicion = false;
		}
		// Raises the zombie voice volume while fading is off; the block at the end of Update
		// lowers it once puedeDisminuir turns true.
		if (cargarTutorial.puedeDisminuir == false)	Libreria.AumentarDisminuirSonido(vocalZombie,"Aumentar Sonido",1);
		// Breaks the chain once, as soon as the zombie is farther than 4.2 units from the anchor
		// (for example 4.5). It removes one chain link, plays the breaking clip and tells the
		// animator.
		if (!(DistanciaZombieCadena <= 4.2f) && cadenaRota == false)
		{
			Destroy(cadena8);
			cadena.audio.clip = sonidoCadenaRompiendose;
			cadena.audio.Play();
			cadenaRota = true;
			animZombie.SetBool("cadenaRota",cadenaRota);
		}
		// Both the chained and "Sin Cadena" variants of each state share the same voice clip.
		if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Loco Zombie Tutorial") || animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Loco Zombie Tutorial Sin Cadena"))
			{
				vocalZombie.audio.clip = sonidoVocalAtacandoZombie;
				if (escucharSondioZombieAtaqueNormal == true)
				{
					vocalZombie.audio.Play();
					escucharSondioZombieVocalNormal = true;
					escucharSondioZombieVocalAndando = true;
					escucharSondioZombieAtaqueNormal = false;
					escucharSondioZombieAtaquePeligroso = true;
				}
			}
		else if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Idle Normal Zombie Tutorial") || animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Idle Normal Zombie Tutorial Sin Cadena"))
			{
				vocalZombie.audio.clip = sonidoVocalNormalZombie;
				if (escucharSondioZombieVocalNormal == true)
				{
					vocalZombie.audio.Play();   
					escucharSondioZombieVocalNormal = false;
					escucharSondioZombieVocalAndando = true;
					escucharSondioZombieAtaqueNormal = true;
					escucharSondioZombieAtaquePeligroso = true;
				}
			}				
			else if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Andar Zombie Tutorial") || animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Andar Zombie Tutorial Sin Cadena"))
			{
				vocalZombie.audio.clip = sonidoVocalAndandoZombie;
				if (escucharSondioZombieVocalAndando == true)
				{
					vocalZombie.audio.Play();   
					escucharSondioZombieVocalAndando = false;
					escucharSondioZombieVocalNormal = true;
					escucharSondioZombieAtaqueNormal = true;
					escucharSondioZombieAtaquePeligroso = true;
				}
			}
			else if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Zombie Tutorial"))
			{
				vocalZombie.audio.clip = sonidoVocalAtacandoLocoZombie;
				if (escucharSondioZombieAtaquePeligroso == true)
				{
					vocalZombie.audio.Play();
					escucharSondioZombieVocalNormal = true;
					escucharSondioZombieVocalAndando = true;
					escucharSondioZombieAtaqueNormal = true;
					escucharSondioZombieAtaquePeligroso = false;
				}
			}
			else
			{
				escucharSondioZombieVocalNormal = true;
				escucharSondioZombieVocalAndando = true;
				escucharSondioZombieAtaqueNormal = true;
				escucharSondioZombieAtaquePeligroso = false;
			}
			// Footsteps start once on entering a walk state; leaving it stops them and re-arms the
			// flag.
			if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Andar Zombie Tutorial") || animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Andar Zombie Tutorial Sin Cadena") )
			{
					pasosZombie.audio.clip = sonidoPasosZombie;
					if (escucharAndarZombie == true)
					{
						pasosZombie.audio.Play();
						escucharAndarZombie = false;
					}
			}
			else
			{
			 	pasosZombie.audio.Stop();
				escucharAndarZombie = true;
			}
		// While this holds, Update starts a new Esperar and a new menuTutoFinalFinalizado every
		// frame.
		if (Application.loadedLevelName == "Tutorial Final" && sincronizarEquipo.tutorialFinalFinalizado == true)
		{
			StartCoroutine(Esperar(2.5f));
			StartCoroutine(menuTutoFinalFinalizado());
		}
		// All distances are measured to the player's spine object and published as animator floats
		// that drive the zombie's transitions.
		DistanciaZombieJugador = Vector3.Distance (zombie.transform.position, SeltanixPersoanje.espinadorsalPersonaje.transform.position);
		DistanciaZombieCadena = Vector3.Distance (zombie.transform.position, engancheCadenaZombie.transform.position);
		DistanciaCadenaJugador = Vector3.Distance (engancheCadenaZombie.transform.position, SeltanixPersoanje.espinadorsalPersonaje.transform.position);
		
		animZombie.SetFloat("distanciaZombieJugador",DistanciaZombieJugador);
		animZombie.SetFloat("distanciaZombieCadena",DistanciaZombieCadena);
		animZombie.SetFloat("distanciaCadenaJugador",DistanciaCadenaJugador);
		if (cadenaRota == false)
		{
			// Shows the weapon-durability UI and freezes the player's controls once "Guillotina
			// SemiPesada" has lost durability after a hit. Clearing golpeaZombieTutorialFinal
			// makes it one-shot per hit.
			if (Application.loadedLevelName == "Tutorial Final" && sincronizarEquipo.golpeaZombieTutorialFinal == true && sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] < atributosArmas.DameAtributosArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name,"Duracion") && sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Guillotina SemiPesada")
			{
				Jugabilidad.palancaJoystick.enabled = false;
				Jugabilidad.baseJoystick.enabled = false;
				Jugabilidad.palancaJoystick2.enabled = false;
				Jugabilidad.baseJoystick2.enabled = false;
				Jugabilidad.baseGolpe.gameObject.SetActive(false);
				Jugabilidad.botonMovimientosEspeciales.image.enabled = false; 
				Jugabilidad.botonAccion.active = false;
				cargarTutorial.activarRotarCamara = false;
				SeltanixPersoanje.animPersonaje.SetBool("entraEnAnimacionCamara",true);
				cargarTutorial.etiquetaInformativa.active = false;
				cargarTutorial.textoEtiqueta.active = false;
				cargarTutorial.fondoTextoInformativos.SetActive(true);
				cargarTutorial.canvasElementosTutorialFinal.SetActive(true);
				((Animator)cargarTutorial.canvasElementosTutorialFinal.gameObject.GetComponent(typeof(Animator))).Play("Mostrar Vida Arma");
				((Animator)cargarTutorial.fondoTextoInformativos.GetComponent(typeof(Animator))).Play("Mostrar Fondo Textos Informativos");
				sincronizarEquipo.golpeaZombieTutorialFinal = false;	
			}
			// The chain rattles only in the chained walk state, starting once per entry and
			// stopping otherwise.
			if (animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Andar Zombie Tutorial"))
			{
					cadena.audio.clip = sonidoCadenaMoviendose;
					if (escucharCadenaMoviendose == true)
					{
						cadena.audio.Play();
						escucharCadenaMoviendose = false;
					}
			}
			else
			{
			 	cadena.audio.Stop();
				escucharCadenaMoviendose = true;
			}
			// Quaternion.y is a raw quaternion component, not an Euler angle in degrees.
			animZombie.SetFloat("rotacionCabezaZombieY",CabezaZombieTutorial2.transform.rotation.y);
			animZombie.SetBool("estaDentroCollAreaZombie",collAreaZombie.estaDentroCollAreaZombie);
			// Turns toward the player only when the first collider on the line is tagged Player,
			// giving a line-of-sight test. With deltaTime 0.016 and smoothing 5, each frame covers
			// 8% of the remaining angle.
			if (Physics.Linecast (puntoRayoZombie.transform.position,SeltanixPersoanje.espinadorsalPersonaje.transform.position,out HitRay) && HitRay.collider.gameObject.tag == "Player")
			{
   				Debug.DrawLine (puntoRayoZombie.transform.position, SeltanixPersoanje.espinadorsalPersonaje.transform.position,Color.red);
				zombie.transform.rotation = Quaternion.Slerp(zombie.transform.rotation,Quaternion.LookRotation(SeltanixPersoanje.personaje.transform.position - zombie.transform.position), Time.deltaTime * suavidadLookAt);
			}
		}
		else
		{
			if (Application.loadedLevelName == "Tutorial Final" && sincronizarEquipo.golpeaZombieTutorialFinal == true && sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] < atributosArmas.DameAtributosArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name,"Duracion") && sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Guillotina SemiPesada")
			{
				Jugabilidad.palancaJoystick.enabled = false;
				Jugabilidad.baseJoystick.enabled = false;
				Jugabilidad.palancaJoystick2.enabled = false;
				Jugabilidad.baseJoystick2.enabled = false;
				Jugabilidad.baseGolpe.gameObject.SetActive(false);
				Jugabilidad.botonMovimientosEspeciales.image.enabled = false; 
				Jugabilidad.botonAccion.active = false;
				cargarTutorial.activarRotarCamara = false;
				SeltanixPersoanje.animPersonaje.SetBool("entraEnAnimacionCamara",true);
				cargarTutorial.etiquetaInformativa.active = false;
				cargarTutorial.textoEtiqueta.active = false;
				cargarTutorial.fondoTextoInformativos.SetActive(true);
				cargarTutorial.canvasElementosTutorialFinal.SetActive(true);
				((Animator)cargarTutorial.canvasElementosTutorialFinal.gameObject.GetComponent(typeof(Animator))).Play("Mostrar Vida Arma");
				((Animator)cargarTutorial.fondoTextoInformativos.GetComponent(typeof(Animator))).Play("Mostrar Fondo Textos Informativos");
				sincronizarEquipo.golpeaZombieTutorialFinal = false;	
			}
			// Once unchained, line of sight also drives pararZombie: a clear line lets the zombie
			// move, and a blocked one stops it.
			if (Physics.Linecast (puntoRayoZombie.transform.position,SeltanixPersoanje.espinadorsalPersonaje.transform.position,out HitRay) && HitRay.collider.gameObject.tag == "Player")
			{
   				Debug.DrawLine (puntoRayoZombie.transform.position, SeltanixPersoanje.espinadorsalPersonaje.transform.position,Color.red);
				zombie.transform.rotation = Quaternion.Slerp(zombie.transform.rotation,Quaternion.LookRotation(SeltanixPersoanje.personaje.transform.position - zombie.transform.position), Time.deltaTime * suavidadLookAt);
				animZombie.SetBool("pararZombie",false);
			}
			else
			{
   				Debug.DrawLine (puntoRayoZombie.transform.position, SeltanixPersoanje.espinadorsalPersonaje.transform.position,Color.green);
				animZombie.SetBool("pararZombie",true);
			}
		}
		// A second click during typing sets quitarTexto; TextoProgresivo zeroes the counter around
		// each text.
		if (estaEnTexto)
		{
			if (Input.GetMouseButtonDown(0)) 
				collSalida.contadorDeToques ++;
			if (collSalida.contadorDeToques >= 2)
				quitarTexto = true;
		}
		// While fading is on, the flies (final scene only), the zombie voice and the ambient sound
		// are lowered every frame.
		if (cargarTutorial.puedeDisminuir == true)
		{
			if (Application.loadedLevelName == "Tutorial Final")	Libreria.AumentarDisminuirSonido(GameObject.Find("Moscas"),"Disminuir Sonido",0);
			Libreria.AumentarDisminuirSonido(vocalZombie,"Disminuir Sonido",0);
			Libreria.AumentarDisminuirSonido(cargarTutorial.sonidoAmbiente,"Disminuir Sonido",0);
		}
	}
}
