/*
 * Runs the coliseum main door. While the player is inside the trigger, pressing the action button
 * opens the door, spawns a zombie on the first opening, plays crowd sound and shows the exterior
 * objects. After the player leaves the trigger, the door closes. On the first close while in the
 * arena, it also hides the HUD and controls, plays a camera presentation and starts a delayed
 * coroutine that hides the interior and box objects. During combat, Update also times how long the
 * player goes without striking and plays a booing clip when that time runs out. Several flags are
 * static and shared with other scripts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class collPuertaPrincipalColiseo1 : MonoBehaviour {
	public GameObject zombieGordo;
	public GameObject particulasDePolvo;
	public GameObject barraVidaPersonaje;
	public GameObject rotarCamara;

	 public float tiempoEsperaSinGolpe;
	 public bool	primeraVez;
	 public bool	primeraVezSalePuerta;

	public Transform puntoInstanciaZombieJaula2;
	public Transform puntoInstanciaZombieJaula1;
	public Transform puntoInstanciaPolvoPuerta;
	
	 public static bool puedeEntrar;
	 public static bool empiezaAContar;
	 public static bool dentroPuerta;

	 public bool haEntrado;

	// Sonidos
	public GameObject sonidoPuerta;
	public AudioClip sonidoPuertaAbriendose;
	public AudioClip sonidoPuertaCerrandose;
	public AudioClip sonidoReaccionSalir;
	public AudioClip sonidoEuforico;
	public AudioClip sonidoBoooo;
	
	public static bool estaMuertoZombie;
	
	public GameObject camara;

	public GameObject puertaPrincipalColiseo1;
	public GameObject objetosInteriorEscenarioCombateTutorial;
	public static GameObject objetosExteriorEscenarioCombateTutorial;
	public GameObject objetosPalcoExterior;

	public static bool permitirAbriPuertaColise1;
	public bool puertaPrincipalAbierta;
	
	/// <summary>
	/// Static counter added to by cronometro and reset to 0 in Update whenever the zombie is in one
	/// of three listed animator states.
	/// </summary>
	public static float timer;
	 
	 public void Start(){

		primeraVez = true;
		primeraVezSalePuerta = true;
		puedeEntrar = true;
		haEntrado = false;
		puertaPrincipalAbierta = false;

		permitirAbriPuertaColise1 = true;
		estaMuertoZombie = false;

		objetosExteriorEscenarioCombateTutorial = GameObject.Find("Objetos Exterior Escenario Tutorial");
		// GameObject.Find only returns active objects, so this object must be active when the
		// scene starts, or this call fails on null.
		objetosExteriorEscenarioCombateTutorial.SetActive(false);

	}

	public void Update(){

		// Door logic runs only while reopening is allowed and no door animation is playing, so an
		// open and a close never overlap.
		if( permitirAbriPuertaColise1 && puedeEntrar == true && puertaPrincipalColiseo1.animation.isPlaying == false){

			if(dentroPuerta){
				
				// The press flag is cleared at the end of this block, so one press opens the door
				// only once.
				if(Jugabilidad.botonAccion.active == true && PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && puertaPrincipalAbierta == false){
					
					// ZOMBIES
					
					if(primeraVez == true){

						// The zombie is spawned only on the first opening, because primeraVez is
						// never set back to true.
						Instantiate(zombieGordo, puntoInstanciaZombieJaula1.position, puntoInstanciaZombieJaula1.rotation);
						
					   primeraVez = false;
					}

					Jugabilidad.sonidoEstadio.audio.loop = true;
					Jugabilidad.sonidoEstadio.audio.clip = sonidoReaccionSalir;
					Jugabilidad.sonidoEstadio.audio.Play();

					puertaPrincipalColiseo1.animation.Play("Abrir Puerta Principal Coliseo 1");

					puertaPrincipalAbierta = true;

					objetosExteriorEscenarioCombateTutorial.SetActive(true);

					sonidoPuerta.audio.clip = sonidoPuertaAbriendose;
					sonidoPuerta.audio.Play();

					PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
					Jugabilidad.botonAccion.gameObject.SetActive(false);
					haEntrado=true;
				}
			}
				
			else if(haEntrado == true && puertaPrincipalColiseo1.animation.isPlaying == false && puertaPrincipalAbierta == true){
				
				// PUERTA

					puertaPrincipalColiseo1.animation.Play("Cerrar Puerta Principal Coliseo 1");

					puertaPrincipalAbierta = false;

					// Only the first close while in the arena plays the cinematic. Later closes
					// show the action button again and use a shorter 5 second delay instead of 14.
					if(primeraVezSalePuerta == true && Jugabilidad.estaEnArena == true){

						Jugabilidad.sonidoEstadio.audio.loop = false;
						Jugabilidad.sonidoEstadio.audio.clip = sonidoEuforico;
						Jugabilidad.sonidoEstadio.audio.Play();

						Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");

						if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas == true){
							Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
							sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
						}

						if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos == true){
							Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
							pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
						}

						pulsaEnBotonPocion.activarCronometro = false;
						pulsaEnBotonPocion.timer = 0;

						sincronizarEquipo.activarCronometro = false;
						sincronizarEquipo.timer2 = 0;

						camara = GameObject.Find("Main Camera");

						Jugabilidad.moverPersonaje = false;
						CamaraPersonaje.perseguirPersonaje = false;

						Jugabilidad.palancaJoystick.enabled = false;
						Jugabilidad.baseJoystick.enabled = false;

						Jugabilidad.botonAccion.gameObject.SetActive(false);

						cargarTutorial.activarRotarCamara = false;

						Jugabilidad.botonMovimientosEspeciales.image.enabled = false;

						Jugabilidad.franjaNegra1.animation.Play("Animacion Franja Negra 1 Abrir");
						Jugabilidad.franjaNegra2.animation.Play("Animacion Franja Negra 2 Abrir");

						// camara is looked up again each time, so the serialized field value is
						// replaced here.
						camara.animation.Play("Presentacion Escenario de Combate Tutorial");	

						StartCoroutine(DesactivarElementosEscenarioCombateTutorial(14));
						

						primeraVezSalePuerta = false;
					}
					else{
						Jugabilidad.botonAccion.gameObject.SetActive(true);
						StartCoroutine(DesactivarElementosEscenarioCombateTutorial(5));
					}

					sonidoPuerta.audio.clip = sonidoPuertaCerrandose;
					sonidoPuerta.audio.Play();

					haEntrado=false;
			}
		}

		if(CamaraPersonaje.cambiarSonidosPublico==true){
			Jugabilidad.sonidoEstadio.audio.Stop();
			CamaraPersonaje.cambiarSonidosPublico = false;
		}
		
		// CONTROL DE GOLPES
		// Cuando el golpe del personaje haya conectado, comenzara un cronometro y si no hay otro golpe en este tiempo habra un abucheo por parte del publico

		if(CamaraPersonaje.empiezaElCombate == true && estaMuertoZombie == false){		
			// Compares layer 0's current state hash against three zombie states. While the zombie
			// is in any of them, the no-hit countdown is reset.
			if(campoVisionZombieGordo1.animZombie.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Golpes.Correr Zombie Gordo") && 
			   campoVisionZombieGordo1.animZombie.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Golpes.Ataque Zombie De Lejos") &&
			   campoVisionZombieGordo1.animZombie.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Golpes.Zombie En Ataque Peligroso")){

				if(empiezaAContar == true && Jugabilidad.EstaRealizandoGolpe() == false){
					// cronometro returns 0 until timer reaches the wait. With a wait of 3 at 60
					// fps, about 180 frames pass before the boo plays. Clearing empiezaAContar
					// then stops repeats until the next reset.
					if(cronometro(tiempoEsperaSinGolpe) >= tiempoEsperaSinGolpe){

						Jugabilidad.sonidoEstadio.audio.clip=sonidoBoooo;
						Jugabilidad.sonidoEstadio.audio.Play();

						empiezaAContar = false;
					}
				}
			}
			else{
				empiezaAContar = true;
				timer = 0;
			}
		}
	}

	/// <summary>
	/// Adds the frame time to the shared static timer and returns the total once it reaches
	/// segundosEspera, otherwise 0.
	/// </summary>
	public float cronometro(float segundosEspera){

		timer += Time.deltaTime;

		if(timer >= segundosEspera){
			float temp;
			temp = timer;
			return temp;
		}
		else
			return 0;
	}

	/// <summary>
	/// After the delay, it hides the box and interior objects and blocks reopening, but only if the
	/// player is in the arena and the door is still. Otherwise, if estaEnPiedra is true, it hides
	/// the exterior objects.
	/// </summary>
	public IEnumerator DesactivarElementosEscenarioCombateTutorial(float segundos){

		bool estaEnArena = true;

		yield return new WaitForSeconds(segundos);
		
		if(Jugabilidad.estaEnArena == estaEnArena && puertaPrincipalColiseo1.animation.isPlaying == false){

			objetosPalcoExterior.SetActive(false);
			objetosInteriorEscenarioCombateTutorial.SetActive(false);
	
			permitirAbriPuertaColise1 = false;
		}
		else
			if(Jugabilidad.estaEnPiedra == estaEnArena)
			objetosExteriorEscenarioCombateTutorial.SetActive(false);
	}

	/// <summary>
	/// Spawns the dust particle prefab at the door's dust point.
	/// </summary>
	public void InstaciarParticulaPolvo(){
		Instantiate(particulasDePolvo, puntoInstanciaPolvoPuerta.position, puntoInstanciaPolvoPuerta.rotation);
	}

	/// <summary>
	/// Only objects tagged Player count. The action button is offered only before combat starts.
	/// </summary>
	void OnTriggerEnter (Collider collplayer){
		if( collplayer.gameObject.tag == "Player"){

			dentroPuerta = true;

			if( CamaraPersonaje.empiezaElCombate == false){
				Jugabilidad.enAlgunCollider = true;
				Jugabilidad.botonAccion.gameObject.SetActive(true);
			}
		}
	}

 	/// <summary>
 	/// Mirrors OnTriggerEnter: it clears dentroPuerta, which lets Update's close branch run, and
 	/// hides the button before combat.
 	/// </summary>
 	void OnTriggerExit (Collider collplayer){
		if( collplayer.gameObject.tag == "Player"){
			
			dentroPuerta = false;

			if( CamaraPersonaje.empiezaElCombate == false){
				Jugabilidad.enAlgunCollider = false;
				Jugabilidad.botonAccion.gameObject.SetActive(false);
			}
		}
	}
}
