// T4 intro and title, T5 main menu, T6 character choice: the scenes "Menu" and "Seleccion de
// personaje" as the start builds them, played with touches and the handlers buttons are wired to.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Menu and character-choice tests driven the way a player drives them: screen touches and the
/// messages the buttons and animation events would send. The base class puts the game's statics
/// back and gives each test its own PlayerPrefs file, so a flag or language set in one test does
/// not reach the next.
/// </summary>
public class MenuTests : Juego
{
    /// <summary>
    /// These are the level names compared against Application.loadedLevelName and
    /// Motor.EscenasCargadas once a scene change has begun.
    /// </summary>
    const string Menu = EscenasMenu.Menu, Seleccion = EscenasMenu.Seleccion;

    /// <summary>
    /// Each access looks the object up again, so after Motor.Cargar the components come from the
    /// newly built scene rather than the one before it.
    /// </summary>
    static GameObject camara { get { return GameObject.Find("Main camera"); } }
    static Intro intro { get { return camara.GetComponent<Intro>(); } }
    static aparicionMenu aparicion { get { return camara.GetComponent<aparicionMenu>(); } }
    static accionesMenu acciones { get { return camara.GetComponent<accionesMenu>(); } }
    static seleccionPersonajes seleccion { get { return GameObject.Find("Seleccion Personajes").GetComponent<seleccionPersonajes>(); } }

    // ---- the player's finger ----

    /// <summary>The screen point where the main camera shows a point of the world.</summary>
    static Vector2 EnPantalla(Vector3 punto)
    {
        // Projects a world point with a perspective camera. Example: a point straight ahead (local
        // x and y zero) lands at (Screen.width/2, Screen.height/2).
        Camera cam = Camera.main;
        Vector3 l = cam.transform.InverseTransformPoint(punto);
        // fieldOfView * π / 360 is half the vertical angle in radians, so t is the half-height of
        // the view at one unit of depth, and t * aspecto is the half-width.
        float t = (float)Math.Tan(cam.fieldOfView * Math.PI / 360.0), aspecto = (float)Screen.width / Screen.height;
        // Dividing by l.z gives a value from -1 to 1 across the view, which +1 and *size/2 map to
        // pixels. Example: with l.z 10 and l.y 10*t, y comes out as Screen.height, the top edge.
        // Only points in front of the camera (l.z above 0) give a usable point.
        return new Vector2((l.x / l.z / (t * aspecto) + 1) * Screen.width / 2, (l.y / l.z / t + 1) * Screen.height / 2);
    }

    /// <summary>
    /// Began and Ended go in separate frames, so a handler that reacts to either phase sees it
    /// once, at the same point.
    /// </summary>
    static void Tocar(Vector2 p)
    {
        Motor.Toques(Motor.Toque(0, p, TouchPhase.Began));
        Motor.Fotograma();
        Motor.Toques(Motor.Toque(0, p, TouchPhase.Ended));
        Motor.Fotograma();
    }

    /// <summary>
    /// A name that matches no object in the scene makes this throw, because GameObject.Find returns
    /// null.
    /// </summary>
    static void Tocar(string objeto) { Tocar(EnPantalla(GameObject.Find(objeto).transform.position)); }

    /// <summary>A finger put on an object, moved by a step each frame, and lifted.</summary>
    static void Arrastrar(string objeto, Vector2 paso, int fotogramas)
    {
        Vector2 p = EnPantalla(GameObject.Find(objeto).transform.position);
        Motor.Toques(Motor.Toque(0, p, TouchPhase.Began));
        Motor.Fotograma();
        for (int i = 0; i < fotogramas; i++)
        {
            // Each step advances the finger before it is reported, and the Moved touch also
            // carries paso as its delta. Example: (0, 20) over 15 frames ends 300 pixels higher.
            p = p + paso;
            Motor.Toques(Motor.Toque(0, p, TouchPhase.Moved, paso));
            Motor.Fotograma();
        }
        // The lift happens where the last move ended, not where the drag began.
        Motor.Toques(Motor.Toque(0, p, TouchPhase.Ended));
        Motor.Fotograma();
    }

    /// <summary>
    /// Taps on the title screen hit no particular object, so they go to this fixed point.
    /// </summary>
    static readonly Vector2 centro = new Vector2(640, 360);

    /// <summary>Plays the intro to the title (skipping it when allowed), throws the spear and waits
    /// for the camera to settle on the first face.</summary>
    void AlMenu()
    {
        Motor.Cargar(Menu);
        // One frame lets the scene's objects start before the first tap.
        Motor.Fotograma();
        // Intro.juego_iniciado 1 means a tap skips the intro. Otherwise the test sends EnTitulo
        // itself, as the animation event would.
        if (Intro.juego_iniciado == 1) Tocar(centro);
        else Motor.Mensaje(camara, "EnTitulo");   // the event at the end of "Ojos Camara"
        // T4 shows the tap hint is enabled 1.6 s after the title is reached. The second tap throws
        // the spear, and the 9 s cover the 4.7 s the menu needs plus the camera settling.
        Motor.Segundos(1.6f);
        Tocar(centro);
        Motor.Segundos(9f);
    }

    /// <summary>
    /// Call this before Motor.Cargar so the scene reads these values when it starts. The values
    /// land in this test's own preferences file.
    /// </summary>
    static void Partida(int iniciada, string ultimoTutorial = "")
    {
        PlayerPrefs.SetInt("juego_iniciado_demo", iniciada);
        PlayerPrefs.SetInt("primeraVezIntro", iniciada);
        PlayerPrefs.SetString("nombreUltimoTutoFinalizado", ultimoTutorial);
    }

    // ---- T4 ----

    [Theory]
    [InlineData(1, true)]    // a tutorial finished before: a tap skips the intro
    [InlineData(0, false)]   // the first time: the intro plays to its end
    public void T4_un_toque_en_el_titulo_lanza_la_lanza_y_da_paso_al_menu(int iniciada, bool salta)
    {
        Partida(iniciada);
        Motor.Cargar(Menu);
        Motor.Fotograma();
        Tocar(centro);

        // When the intro is skipped, the tap puts the title up at once: the menu music object
        // exists and the camera jumps to a fixed spot.
        Assert.Equal(salta, intro.enTitulo);
        Assert.Equal(salta, GameObject.Find("Melodia Menu") != null);
        if (salta) Assert.Equal(new Vector3(-126, 16, -66), camara.transform.position);
        else
        {
            Assert.True(intro.intro);
            // When the intro plays, it stays in the intro until its closing animation event, which
            // the test sends here.
            Motor.Mensaje(camara, "EnTitulo");
        }

        Motor.Segundos(1.6f);
        Assert.True(intro.tocaAqui.enabled);
        Tocar(centro);
        Assert.True(intro.lanza.animation.IsPlaying("Animacion Lanza"));

        // At 4.4 s after the throw the menu is still off, and the faces do not exist yet. At 4.7 s
        // it is on, with the new game face selected first.
        Motor.Segundos(4.4f);
        Assert.False(aparicion.menuActivado);
        Assert.Null(GameObject.Find("Cara Nuevo Juego"));
        Motor.Segundos(0.3f);
        Assert.True(aparicion.menuActivado);
        Assert.True(aparicion.nuevoJuegoEstaSeleccionado);
        Assert.NotNull(GameObject.Find("Cara Nuevo Juego"));
        // Once the menu is up, the camera has been detached from whatever carried it during the
        // throw.
        Assert.Null(camara.transform.parent);
        Assert.Null(GameObject.Find("tocaAqui"));
    }

    // ---- T5 ----

    [Theory]
    [InlineData(0, "", "texturaEspBotonNuevoJuego", "Seleccion de personaje")]
    [InlineData(1, "Tutorial Golpes 1", "texturaEspBotonContinuar", "Tutorial Golpes 1")]
    public void T5_la_cara_nuevo_juego_empieza_o_sigue_en_el_ultimo_tutorial(int iniciada, string ultimo, string rotulo, string escena)
    {
        Partida(iniciada, ultimo);
        AlMenu();
        // The face's label depends on the saved progress: "new game" for a first start, "continue"
        // once a tutorial has been finished.
        Assert.Equal(rotulo, acciones.botonNuevoJuego.renderer.material.mainTexture.name);

        Tocar("Cara Nuevo Juego");
        // The tap starts the new game once: the flag is cleared as its coroutine starts.
        Assert.False(aparicion.haPulsadoEnNuevoJuego);
        // The coliseum's clip: the faces swing free on their chain and the door's dust rises, which
        // its own clip removes; the swing is damped after 1.5 s.
        Vector3 cara = acciones.botonNuevoJuego.transform.position;
        // Clip events do not fire by themselves here, so the test sends each one to the coliseum
        // in the order the clip would.
        Motor.Mensaje(aparicion.coliseo, "animacionMenu");
        Motor.Mensaje(aparicion.coliseo, "ParticulasPolvoPuertaPrincipalColiseo2");
        Motor.Fotograma();
        Assert.NotEqual(cara, acciones.botonNuevoJuego.transform.position);
        GameObject polvo = GameObject.Find("Polvo Puerta Principal Coliseo 2(Clone)");
        Assert.Equal(GameObject.Find("Punto Polvo Puerta").transform.position, polvo.transform.position);
        Motor.Mensaje(polvo, "DestruirObjectoEnAnimacion");
        // These 1.5 s cover both the dust being destroyed and the swing damping reaching an
        // angularDrag of 5.
        Motor.Segundos(1.5f);
        Assert.Null(GameObject.Find("Polvo Puerta Principal Coliseo 2(Clone)"));
        Assert.Equal(5f, acciones.botonSalir.rigidbody.angularDrag);
        // Waits until the level changes, up to the limit given as the second argument. The
        // destination is the new game's first scene or the last tutorial finished.
        Assert.True(Motor.Hasta(() => Application.loadedLevelName != Menu, 400));
        Assert.Equal(escena, Application.loadedLevelName);
        // Exactly two loads took place: the menu, then the destination.
        Assert.Equal(new[] { Menu, escena }, Motor.EscenasCargadas);
    }

    [Fact]
    public void T5_que_es_abre_el_pergamino_que_se_desplaza_y_atras_vuelve_al_menu()
    {
        AlMenu();
        // A first tap on a face only selects it. The face is entered by a second tap once the 4 s
        // turn has finished.
        Tocar("Cara Que Es");
        Assert.True(aparicion.tutorialEstaSeleccionado);
        Assert.False(acciones.enTutorial);
        Motor.Segundos(4f);
        Tocar("Cara Que Es");
        Assert.True(acciones.enTutorial);
        Assert.False(aparicion.menuActivado);

        Assert.True(Motor.Hasta(() => acciones.pulsaAtras.gameObject.activeSelf, 300));
        // The scroll is dragged up 20 pixels a frame for 15 frames, which leaves its lettering at
        // local y 13.71.
        Arrastrar("Pergamino", new Vector2(0, 20), 15);
        Assert.True(acciones.letrasPergamino.activeSelf);
        Assert.Equal("texturaLetrasPergaminoEsp", acciones.letrasPergamino.renderer.material.mainTexture.name);
        // The comparison is to 3 decimal places.
        Assert.Equal(13.71f, acciones.letrasPergamino.transform.localPosition.y, 3);

        Motor.Mensaje(acciones.pulsaAtras.gameObject, "HaTocadoEnBotonAtras");
        Motor.Segundos(0.1f);
        Assert.True(aparicion.menuActivado);
        Assert.False(acciones.enTutorial);
        Assert.False(acciones.letrasPergamino.activeSelf);
        // Going back puts the lettering at 13.589, its position before the scroll was dragged.
        Assert.Equal(13.589f, acciones.letrasPergamino.transform.localPosition.y, 3);
    }

    [Fact]
    public void T5_las_opciones_apagan_el_sonido_y_cambian_el_idioma_con_el_rodillo()
    {
        AlMenu();
        Tocar("Cara Opciones");
        Motor.Segundos(4f);
        Tocar("Cara Opciones");
        Assert.True(acciones.enOpciones);
        Assert.True(Motor.Hasta(() => acciones.pulsaAtras.gameObject.activeSelf, 300));
        // The options open on board 0, sound, showing it on.
        Assert.Equal(0, acciones.indiceOpc);
        Assert.Equal("Sonido Si", acciones.letrasTablon.material.mainTexture.name);

        // A swipe on the board steps the value: sound off, then on again.
        Arrastrar("Letras tablon", new Vector2(-4, 0), 10);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("Sonido No", acciones.letrasTablon.material.mainTexture.name);
        Arrastrar("Letras tablon", new Vector2(-4, 0), 10);
        Assert.Equal(1f, AudioListener.volume);

        // Turning the roller up brings the language board; a swipe to the right picks English.
        Arrastrar("Rodillo_Eje", new Vector2(0, 1), 50);
        Motor.Segundos(1f);
        // After the roller has turned 50 pixels and had a second to settle, the board shows
        // language, index 1.
        Assert.Equal(1, acciones.indiceOpc);
        Assert.Equal("texturaIdiomaEsp_Esp", acciones.letrasTablon.material.mainTexture.name);
        Arrastrar("Letras tablon", new Vector2(4, 0), 10);
        // English is index 1. Choosing it also changes the textures of the new game face and the
        // scroll, not just the board.
        Assert.Equal(1, SeleccionDeIdiomas.indiceIdioma);
        Assert.Equal("texturaIdiomaIng_Ing", acciones.letrasTablon.material.mainTexture.name);
        Assert.Equal("texturaIngBotonNuevoJuego", acciones.botonNuevoJuego.renderer.material.mainTexture.name);
        Assert.Equal("texturaLetrasPergaminoIng", acciones.letrasPergamino.renderer.material.mainTexture.name);

        Motor.Mensaje(acciones.pulsaAtras.gameObject, "HaTocadoEnBotonAtras");
        Motor.Segundos(0.1f);
        Assert.True(aparicion.menuActivado);
        Assert.False(acciones.enOpciones);
        Assert.Null(GameObject.Find("Letras tablon"));
    }

    [Fact]
    public void T5_salir_cierra_el_juego_tras_la_cortina()
    {
        AlMenu();
        Tocar("Cara Salir");
        Assert.True(aparicion.salirEstaSeleccionado);
        Assert.False(Motor.Terminado);
        Motor.Segundos(4f);
        Tocar("Cara Salir");
        // The game has not closed 1.5 s after the second tap; it closes later, within the wait's
        // limit.
        Motor.Segundos(1.5f);
        Assert.False(Motor.Terminado);
        Assert.True(Motor.Hasta(() => Motor.Terminado, 30));
    }

    // ---- T6 ----

    [Fact]
    public void T6_las_flechas_muestran_el_personaje_y_listo_lo_guarda_y_carga_el_tutorial()
    {
        // Set before loading so the scene starts with the French scroll. The base class puts it
        // back before the next test.
        SeleccionDeIdiomas.indiceIdioma = 2;
        Motor.Cargar(Seleccion);
        Motor.Fotograma();
        Assert.Equal("1/3", seleccion.numeroPersonajeSeleccionado.text);
        Assert.Equal("pergaminoSeleccionPersonajeFra", seleccion.pergaminoSeleccionPersonaje.sprite.name);
        // This event normally comes at the end of the camera's entry clip, which does not fire
        // here, so the test sends it.
        Motor.Mensaje(seleccion.gameObject, "ActivarBotonListo");   // event at the end of the camera's entry
        Assert.True(seleccion.mostrar_nombre.renderer.enabled);
        Assert.Equal("nombre_mecanico", seleccion.mostrar_nombre.renderer.material.mainTexture.name);

        // A change needs both the press and the release message.
        Motor.Mensaje(seleccion.gameObject, "PulsaEnFlechaflechaDerechaDown");
        Motor.Mensaje(seleccion.gameObject, "PulsaEnFlechaflechaDerechaUp");
        Motor.Fotograma();
        Assert.Equal("2/3", seleccion.numeroPersonajeSeleccionado.text);
        Assert.Equal("nombre_policia", seleccion.mostrar_nombre.renderer.material.mainTexture.name);
        Assert.Equal("tablaPersonajeFra 1", seleccion.tablaCaracteristicas.sprite.name);
        Assert.NotNull(GameObject.Find("Policia Seleccion"));
        Assert.Null(GameObject.Find("Mecanico Seleccion"));

        Assert.True(seleccion.botonListo.gameObject.activeSelf);
        Motor.Mensaje(seleccion.gameObject, "PulsarEnConfirmar");
        Assert.True(Motor.Hasta(() => Application.loadedLevelName != Seleccion, 200));
        Assert.Equal("Tutorial Movimientos 1", Application.loadedLevelName);
        // The second character is saved as 1, so the saved index counts from zero while the label
        // counts from one.
        Assert.Equal(1, PlayerPrefs.GetInt("indicePersonaje"));

        // A second visit starts again on the first character, with its table.
        Motor.Cargar(Seleccion);
        Motor.Fotograma();
        Assert.Equal("1/3", seleccion.numeroPersonajeSeleccionado.text);
        Assert.Equal("tablaPersonajeFra 0", seleccion.tablaCaracteristicas.sprite.name);
    }

    [Fact]
    public void T6_las_flechas_se_ocultan_en_los_extremos_y_la_izquierda_vuelve_atras()
    {
        Motor.Cargar(Seleccion);
        Motor.Fotograma();
        Motor.Mensaje(seleccion.gameObject, "ActivarBotonListo");
        Motor.Fotograma();
        // On the first character only the right arrow shows, and on the last only the left one.
        Assert.False(seleccion.flechaIzquierda.gameObject.activeSelf);
        Assert.True(seleccion.flechaDerecha.gameObject.activeSelf);

        for (int i = 0; i < 2; i++)
        {
            Motor.Mensaje(seleccion.gameObject, "PulsaEnFlechaflechaDerechaDown");
            Motor.Mensaje(seleccion.gameObject, "PulsaEnFlechaflechaDerechaUp");
            Motor.Fotograma();
        }
        Assert.Equal("3/3", seleccion.numeroPersonajeSeleccionado.text);
        Assert.False(seleccion.flechaDerecha.gameObject.activeSelf);
        Assert.True(seleccion.flechaIzquierda.gameObject.activeSelf);

        Motor.Mensaje(seleccion.gameObject, "PulsaEnFlechaflechaIzquierdaDown");
        Motor.Mensaje(seleccion.gameObject, "PulsaEnFlechaflechaIzquierdaUp");
        Motor.Fotograma();
        Assert.Equal("2/3", seleccion.numeroPersonajeSeleccionado.text);
        // This test never sets a language, so the Spanish table is used.
        Assert.Equal("tablaPersonajeEsp 1", seleccion.tablaCaracteristicas.sprite.name);
        Assert.NotNull(GameObject.Find("Policia Seleccion"));
        Assert.Null(GameObject.Find("Modelo Seleccion"));
    }
}
