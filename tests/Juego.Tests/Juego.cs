// What every test starts from: an empty engine, its own PlayerPrefs file, and the game's statics
// as they were when the program started. Tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Juego : IDisposable
{
    static List<(FieldInfo, object)> iniciales;
    readonly string preferencias = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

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
        Motor.ConstructorEscenas = Construir;
    }

    static object Copia(object v) { return v is System.Array a ? a.Clone() : v; }

    /// <summary>Builds the scene the game loads; by default nothing, as for a scene a test doesn't enter.</summary>
    protected virtual void Construir(string escena) { }

    public void Dispose()
    {
        Assert.Empty(Motor.Errores);
        File.Delete(preferencias);
    }
}
