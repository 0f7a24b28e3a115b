/*
 * Spawns the player's chosen character and prepares the combat arena scene. Awake reads the
 * character index from PlayerPrefs and instantiates one of three prefabs at posicionPersonaje,
 * then stores whether a spawn happened. Start spawns the zombieGordo prefab, removes one
 * "Enemigo"-tagged object, fills the static references by object name, raises three sounds through
 * Libreria, plays the curtain intro and resets flags on other classes. A saved-game load chosen in
 * Start is run once from Update.
 */
using System;
using UnityEngine;

[Serializable]
public class Coliseo : MonoBehaviour
{
	[NonSerialized]
	public static  bool estaEnEscenarioLucha;
	public  int personajeSeleccinado;
	public  int instanciateIsTrue;
	public  Transform posicionPersonaje;
	public  Vector3 rotacionPersonaje;
	public  GameObject mecanico;
	public  GameObject policia;
	public  GameObject modelo;
	[NonSerialized]
	public static  GameObject cortina;
	[NonSerialized]
	public static  GameObject sonidoEstadioZona1;
	[NonSerialized]
	public static  GameObject sonidoEstadioZona2;
	[NonSerialized]
	public static  GameObject sonidoEstadio;
	[NonSerialized]
	public static  GameObject canvasInterfazPersonaje;
	public  GameObject zombieGordo;
	public  Transform tranforZombieGordo;
	[NonSerialized]
	public static  GameObject sonidoAmbiente;
	public  int juegoIniciado;
	public  int cargarPartida;
	public Coliseo()
	{
		rotacionPersonaje = new Vector3((float) 0, (float) 0, (float) 0);
	}

	/// <summary>
	/// Only indices 0, 1 and 2 spawn a prefab. Any other index spawns nothing and leaves
	/// instanciateIsTrue at its current value, which is still written to PlayerPrefs.
	/// </summary>
	public virtual  void  InstaciarPersonaje()
	{
		int preges = personajeSeleccinado;
		if (preges == 0)
		{
			Instantiate(mecanico, posicionPersonaje.position, posicionPersonaje.rotation);
			instanciateIsTrue = 1;
		}
		else
		{
			if (preges == 1)
			{
				Instantiate(policia, posicionPersonaje.position, posicionPersonaje.rotation);
				instanciateIsTrue = 1;
			}
			else
			{
				if (preges == 2)
				{
					Instantiate(modelo, posicionPersonaje.position, posicionPersonaje.rotation);
					instanciateIsTrue = 1;
				}
			}
		}
		PlayerPrefs.SetInt(("instanciateIsTrue"), instanciateIsTrue);
	}

	public virtual  void  Awake()
	{
		// GetInt returns 0 for a missing key, so with no stored choice the mecanico prefab is
		// spawned.
		personajeSeleccinado = PlayerPrefs.GetInt(("indicePersonaje"));
		InstaciarPersonaje();
	}

	public virtual  void  Start()
	{
		juegoIniciado = PlayerPrefs.GetInt(("juego_iniciado"));
		Instantiate(zombieGordo);
		// FindWithTag returns a single object, so only one "Enemigo" object is destroyed here, and
		// Destroy takes effect at the end of the frame.
		Destroy(GameObject.FindWithTag(("Enemigo")));
		// These static fields let other classes reach the scene objects. Find returns null for a
		// name not in the scene, and the GetComponent call on cortina below would then throw.
		canvasInterfazPersonaje = GameObject.Find(("Canvas Interfaz de Personaje"));
		sonidoAmbiente = GameObject.Find(("Sonido Ambiente"));
		cortina = GameObject.Find(("Cortina"));
		sonidoEstadioZona1 = GameObject.Find(("Sonido Estadio Zona 1"));
		sonidoEstadioZona2 = GameObject.Find(("Sonido Estadio Zona 2"));
		sonidoEstadio = GameObject.Find(("Sonido Estadio"));
		Libreria.AumentarDisminuirSonido(sonidoAmbiente, ("Aumentar Sonido"), 0.3f);
		Libreria.AumentarDisminuirSonido(sonidoEstadioZona1, ("Aumentar Sonido"), 0.3f);
		Libreria.AumentarDisminuirSonido(sonidoEstadioZona2, ("Aumentar Sonido"), 0.3f);
		((Animator) cortina.GetComponent(typeof(Animator))).Play(("Inicio Escena Cortina"));
		// cargarPartida is read only for a started game outside the tutorial scene. Otherwise it
		// keeps its current value, which Update also checks.
		if (juegoIniciado == 1)
		{
			if (Application.loadedLevelName != ("Escenario de Combate Tutorial"))
				cargarPartida = PlayerPrefs.GetInt(("CargarPartida"));
		}
		// These shared static flags are set each time an arena scene starts, so state left by a
		// previous scene is overwritten.
		sincronizarEquipo.cont = 0;
		estaEnEscenarioLucha = true;
		Jugabilidad.ponerJoystickGolpesATrue = true;
		tuneles.estaEnTueneles = false;
	}

	public virtual  void  Update()
	{
		if (Input.GetKeyDown(KeyCode.X))
		{
			// DeleteAll then removes every stored key, so later reads of "juego_iniciado" and
			// "indicePersonaje" fall back to 0.
			PlayerPrefs.SetInt(("juego_iniciado"), 0);
			PlayerPrefs.DeleteAll();
		}
		if (Application.loadedLevelName != ("Escenario de Combate Tutorial") && cargarPartida == 1 && juegoIniciado != 0)
		{
			print(("oleee"));
			gestionarPartida.cargarPartidaEscenarioDeCombate();
			// Update runs every frame, so clearing the flag limits the load to one call.
			cargarPartida = 0;
		}
	}
}
