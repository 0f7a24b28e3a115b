// What the tests of the hub's jobs (T13-T28) do in "Tuneles", as the start builds it
// (EscenaTuneles): load it, walk the player to a place, press the action button. Without
// "juego_iniciado" the hub is a first visit; with "juego_iniciado" = 1 tuneles loads the game saved
// in PlayerPrefs (gestionarPartida.cargarPartida), so a test saves one first.
using UnityEngine;
using Xunit;
using static EscenaTuneles;

public abstract class PruebaTuneles : Juego
{
    protected static readonly string[] Armas = Prefabs.Armas, Objetos = Prefabs.Objetos;
    protected const float TiempoBolsa = Prefabs.TiempoBolsa;

    /// <summary>Loads the hub and runs a second of frames: Awake and Start have run and the first
    /// visit's rooms have been switched off (or the saved game loaded).</summary>
    protected static void CargarTuneles()
    {
        Motor.Cargar(Nombre);
        Motor.Segundos(1f);
    }

    /// <summary>The player that tuneles spawned.</summary>
    protected static GameObject Jugador { get { return GameObject.FindWithTag("Player"); } }

    /// <summary>The HUD object with the weapon bag, the item bag and MenusEquipos, where the bags'
    /// buttons are wired (HaPulsadoEnFlechaEquipoArmas, PulsaEnArma0.., PulsaEnObjeto0..).</summary>
    protected static GameObject BotonesBarraVida { get { return GameObject.Find("Botones Barra Vida"); } }

    /// <summary>Walks the player to a place (a trigger's position) and runs a few frames there.</summary>
    protected static void Caminar(Vector3 posicion)
    {
        Jugador.transform.position = posicion;
        Motor.Segundos(0.2f);
    }

    /// <summary>A tap on the HUD's action button ("Boton Accion", wired to
    /// PulsarEnBotonAccion.HaPulsadoEnBotonAccion); it must be showing. Runs a frame after.</summary>
    protected static void PulsarAccion()
    {
        GameObject boton = Jugabilidad.botonAccion.gameObject;
        Assert.True(boton.activeSelf, "the action button is not showing");
        Motor.Mensaje(boton, "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
    }
}
