// T1 language choice and T2 splash screens, through the first scenes as the start builds them.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test here loads one of the start-up scenes, drives it with messages and frames from Motor,
/// and checks the statics, saved preferences and objects the scene leaves behind.
/// </summary>
public class ArranqueTests : Juego
{
    /// <summary>
    /// Each row gives the flag pressed, the language index it must store and another flag, which
    /// must then play its disappear animation; the three rows rotate, so every flag is pressed once
    /// and named as the other once.
    /// </summary>
    [Theory]
    [InlineData("BotonBanderaEspanola", 0, "BotonBanderaInglesa")]
    [InlineData("BotonBanderaInglesa", 1, "BotonBanderaFrancia")]
    [InlineData("BotonBanderaFrancia", 2, "BotonBanderaEspanola")]
    public void T1_la_bandera_pulsada_elige_y_guarda_el_idioma(string bandera, int indice, string otra)
    {
        Motor.Cargar(EscenasIniciales.Idioma);
        Motor.Fotograma();
        // The release over the flag arrives as a message, not a touch, and the next frame lets the
        // choice take effect.
        Motor.Mensaje(GameObject.Find(bandera), "SoltarSobreBoton");
        Motor.Fotograma();

        Assert.Equal(indice, SeleccionDeIdiomas.indiceIdioma);
        Assert.Equal(indice, PlayerPrefs.GetInt("indiceIdioma"));
        Assert.True(SeleccionDeIdiomas.haSeleccionadoIdioma);
        Assert.True(GameObject.Find(otra).animation.IsPlaying("Animacion Boton Idioma Desaparecer"));

        // A second flag after the choice changes nothing.
        Motor.Mensaje(GameObject.Find(otra), "SoltarSobreBoton");
        Motor.Fotograma();
        // The saved index is still the first flag's, so after a choice the other buttons no longer
        // write it.
        Assert.Equal(indice, PlayerPrefs.GetInt("indiceIdioma"));

        GameObject seleccion = GameObject.Find("Seleccion De Idiomas");
        // These are the scene's animation events sent by hand; after them the language canvas is
        // gone and the data-loading canvas stands in its place.
        Motor.Mensaje(seleccion, "MostrarCargarDatos");
        Motor.Mensaje(seleccion, "ReproducirMelodiaEntreEscenas");
        Assert.Null(GameObject.Find("Canvas Idioma"));
        Assert.NotNull(GameObject.Find("Canvas Cargar Datos"));
    }

    [Fact]
    public void T2_la_presentacion_sigue_el_idioma_guardado_y_lleva_al_menu()
    {
        // Index 2 is the French flag's index in the theory above, so the splash sprites must be
        // the ones ending in "Fra".
        PlayerPrefs.SetInt("indiceIdioma", 2);
        Motor.Cargar(EscenasIniciales.Presentacion);
        Motor.Fotograma();

        Assert.Equal("Cascos Fra", GameObject.Find("Pantalla Cascos").GetComponent<Image>().sprite.name);
        Assert.Equal("Version Prueba Fra", GameObject.Find("Pantalla Version Prueba").GetComponent<Image>().sprite.name);

        GameObject presentacion = GameObject.Find("Presentacion");
        Motor.Mensaje(presentacion, "CargarVersionPrevia");
        Motor.Mensaje(presentacion, "CargarEscenaMenu");
        // The frame lets the requested load happen; the splash's own object is then gone with its
        // scene.
        Motor.Fotograma();
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Presentacion"));
    }
}
