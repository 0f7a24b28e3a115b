// The start: runs the language choice and the splash screens on the engine stand-in, pressing
// the flag named on the command line (es, en or fr) as the player's finger would.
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
            EscenasIniciales.Construir(escena);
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
        Motor.Hasta(() => Application.loadedLevelName == "Menu", 10);
        return Application.loadedLevelName == "Menu" && Motor.Errores.Count == 0 ? 0 : 1;
    }
}
