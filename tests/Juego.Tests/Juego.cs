// What every test starts from: an empty engine that builds the scenes the game loads as the start
// does (Escenas), its own PlayerPrefs file, and the game's statics as they were when the program
// started. Tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Juego : IDisposable
{
    static List<(FieldInfo, object)> iniciales;
    readonly string preferencias = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    WebApplication servidor;

    protected Juego()
    {
        if (iniciales == null)
        {
            iniciales = new List<(FieldInfo, object)>();
            foreach (Type t in typeof(SeleccionDeIdiomas).Assembly.GetTypes())
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly) iniciales.Add((f, Copia(f.GetValue(null))));
        }
        foreach (var (f, v) in iniciales) f.SetValue(null, Copia(v));
        Motor.Reiniciar();
        Motor.ArchivoPreferencias = preferencias;
        Motor.ConstructorEscenas = Escenas.Construir;
    }

    static object Copia(object v) { return v is System.Array a ? a.Clone() : v; }

    /// <summary>Starts the stand-in of the game's web server on a free port and points the game's hosts at it.</summary>
    protected DatosServidor IniciarServidor()
    {
        servidor = Servidor.Crear("http://127.0.0.1:0");
        servidor.Start();
        Motor.ServidorJuego = Servidor.Direccion(servidor);
        return Servidor.Datos(servidor);
    }

    /// <summary>Two taps of a finger on the screen: down for a frame, up for a frame, twice.</summary>
    protected static void DosToques(Vector2 dedo)
    {
        for (int i = 0; i < 2; i++)
        {
            Motor.Toques(Motor.Toque(0, dedo, TouchPhase.Began));
            Motor.Fotograma();
            Motor.Toques(Motor.Toque(0, dedo, TouchPhase.Ended));
            Motor.Fotograma();
        }
    }

    public void Dispose()
    {
        Motor.ServidorJuego = null;
        File.Delete(preferencias);
        if (servidor != null)
        {
            servidor.StopAsync().Wait();
            ((IDisposable)servidor).Dispose();
        }
        Assert.Empty(Motor.Errores);
    }
}
