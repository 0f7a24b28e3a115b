// The start: builds every scene the game loads (Escenas) and runs the language choice, the splash
// screens and the main menu's intro on the engine stand-in, pressing the flag named on the command
// line (es, en or fr) as the player's finger would, until the title waits for the player's tap.
using System;
using UnityEngine;

public static class Programa
{
    public static int Main(string[] args)
    {
        string[] banderas = { "BotonBanderaEspanola", "BotonBanderaInglesa", "BotonBanderaFrancia" };
        int elegida = Array.IndexOf(new[] { "es", "en", "fr" }, args.Length > 0 ? args[0] : "es");
        if (elegida < 0)
        {
            Console.Error.WriteLine("Uso: Arranque [es|en|fr]");
            return 2;
        }
        Motor.ConstructorEscenas = escena =>
        {
            Console.WriteLine("Escena cargada: " + escena);
            Escenas.Construir(escena);
        };
        Motor.Reiniciar();
        Motor.Cargar(EscenasIniciales.Idioma);
        Motor.Segundos(0.5f);
        Motor.Mensaje(GameObject.Find(banderas[elegida]), "SoltarSobreBoton");
        Motor.Segundos(1f);
        GameObject seleccion = GameObject.Find("Seleccion De Idiomas");
        Motor.Mensaje(seleccion, "MostrarCargarDatos");
        Motor.Mensaje(seleccion, "ReproducirMelodiaEntreEscenas");
        Console.WriteLine("Idioma: " + SeleccionDeIdiomas.indiceIdioma + ", PlayerPrefs indiceIdioma: " + PlayerPrefs.GetInt("indiceIdioma"));
        Motor.Segundos(1f);
        Motor.Cargar(EscenasIniciales.Presentacion);
        Motor.Segundos(2f);
        GameObject presentacion = GameObject.Find("Presentacion");
        Motor.Mensaje(presentacion, "CargarVersionPrevia");
        Motor.Segundos(2f);
        Motor.Mensaje(presentacion, "CargarEscenaMenu");
        if (!Motor.Hasta(() => Application.loadedLevelName == EscenasMenu.Menu, 10)) return 1;
        // The main camera's intro clip plays, then fires its events; the title shows "touch here".
        Motor.Segundos(EscenasMenu.DuracionIntro);
        GameObject camara = GameObject.Find("Main camera");
        foreach (string evento in EscenasMenu.EventosIntro) Motor.Mensaje(camara, evento);
        Intro intro = camara.GetComponent<Intro>();
        if (Motor.Hasta(() => intro.tocaAqui.enabled, 300))
            Console.WriteLine("Intro del Menu terminada: el titulo espera un toque (" + intro.tocaAqui.sprite.name + ")");
        return intro.tocaAqui.enabled && Motor.Errores.Count == 0 ? 0 : 1;
    }
}
