// The engine's part for the first scenes: builds the objects that their scripts look up and the
// inspector fields they read, as the scene files would. Art is blank placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Construir picks one of two builders by scene name. Any other name builds nothing.
/// </summary>
public static class EscenasIniciales
{
    public const string Idioma = "Seleccion de Idioma";
    public const string Presentacion = "Pantallas de Inicio";

    public static void Construir(string escena)
    {
        if (escena == Idioma) ConstruirIdioma();
        else if (escena == Presentacion) ConstruirPresentacion();
    }

    /// <summary>
    /// Builds a flag button with a legacy Animation holding its 0.5 disappear clip, plus a separate
    /// background named "Fondo " + nombre with an Animator. For example, "BotonBanderaEspanola"
    /// gets "Fondo BotonBanderaEspanola". It adds T to the button and stores the background in T's
    /// field named by campoFondo, set by reflection. campoFondo must therefore name a public field
    /// of T, or GetField gives null.
    /// </summary>
    static GameObject Bandera<T>(string nombre, string campoFondo) where T : MonoBehaviour
    {
        GameObject boton = Motor.Objeto(nombre);
        Motor.DuracionClip(boton.AddComponent<Animation>(), "Animacion Boton Idioma Desaparecer", 0.5f);
        GameObject fondo = Motor.Objeto("Fondo " + nombre);
        fondo.AddComponent<Animator>();
        T script = boton.AddComponent<T>();
        // SetValue needs the field found above; this is how each flag script gets its own
        // background without a shared base type.
        typeof(T).GetField(campoFondo).SetValue(script, fondo);
        return boton;
    }

    static void ConstruirIdioma()
    {
        Motor.Objeto("Sonido Entrar").AddComponent<AudioSource>();
        // The between-scenes melody gets its AudioSource with the "Melodia" clip, an Animation and
        // MusicaEntreEscenas, all on one object that SeleccionDeIdiomas also holds.
        GameObject melodia = Motor.Objeto("Melodia Entre Escenas");
        melodia.AddComponent<AudioSource>().clip = Motor.Recurso<AudioClip>("Melodia");
        melodia.AddComponent<Animation>();
        melodia.AddComponent<MusicaEntreEscenas>();
        GameObject cargarDatos = Motor.Objeto("Canvas Cargar Datos");
        // The data-loading canvas starts inactive. SeleccionDeIdiomas keeps a reference to it,
        // since an inactive object is not found by GameObject.Find.
        cargarDatos.SetActive(false);
        GameObject cortina = Motor.Objeto("Cortina Datos");
        SeleccionDeIdiomas s = Motor.Objeto("Seleccion De Idiomas").AddComponent<SeleccionDeIdiomas>();
        s.canvasIdioma = Motor.Objeto("Canvas Idioma");
        // The three field names differ in form (Espanola, Inglesa, Francesa), so each call passes
        // its own.
        s.botonEspanolGameObject = Bandera<BotonBanderaEspanola>("BotonBanderaEspanola", "fondoBanderaEspanola");
        s.botonInglesGameObject = Bandera<BotonBanderaInglesa>("BotonBanderaInglesa", "fondoBanderaInglesa");
        s.botonFrancesGameObject = Bandera<BotonBanderaFrancia>("BotonBanderaFrancia", "fondoBanderaFrancesa");
        s.canvasCargarDatos = cargarDatos;
        // The selector receives the curtain's Animator, not the curtain object.
        s.cortinaDatos = cortina.AddComponent<Animator>();
        s.melodiaEntreEscenas = melodia;
        // One loading sprite per language, matching the three flags.
        s.texturaCargando = Motor.Recurso<Sprite>("Cargando");
        s.texturaLoading = Motor.Recurso<Sprite>("Loading");
        s.texturaChargement = Motor.Recurso<Sprite>("Chargement");
    }

    /// <summary>
    /// A screen image with an Animator on the same object; the Image is returned for the
    /// presentation script's fields.
    /// </summary>
    static Image Pantalla(string nombre)
    {
        GameObject go = Motor.Objeto(nombre);
        go.AddComponent<Animator>();
        return go.AddComponent<Image>();
    }

    static void ConstruirPresentacion()
    {
        // MostrarImagenes gets two screens and, for each screen, one sprite per language (Esp,
        // Ing, Fra).
        MostrarImagenes m = Motor.Objeto("Presentacion").AddComponent<MostrarImagenes>();
        m.pantallaCascos = Pantalla("Pantalla Cascos");
        m.pantallaVersionPrueba = Pantalla("Pantalla Version Prueba");
        m.texturaCascosEsp = Motor.Recurso<Sprite>("Cascos Esp");
        m.texturaCascosIng = Motor.Recurso<Sprite>("Cascos Ing");
        m.texturaCascosFra = Motor.Recurso<Sprite>("Cascos Fra");
        m.texturaVersionPruebaEsp = Motor.Recurso<Sprite>("Version Prueba Esp");
        m.texturaVersionPruebaIng = Motor.Recurso<Sprite>("Version Prueba Ing");
        m.texturaVersionPruebaFra = Motor.Recurso<Sprite>("Version Prueba Fra");
    }
}
