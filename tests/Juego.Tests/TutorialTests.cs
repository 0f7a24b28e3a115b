// T7-T10 the tutorials, played through their scenes as the start builds them: the scroll's
// buttons pressed when they show, the character moved into the triggers, strikes made with the right
// stick and the strike pad as the animator plays them.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static EscenasTutorial;

/// <summary>
/// Tutorial scene tests. They build on Juego, not PruebaTuneles, and load each tutorial scene
/// directly through Motor.
/// </summary>
public class TutorialTests : Juego
{
    /// <summary>
    /// Looked up by the "Player" tag on every access, so it finds the character spawned in
    /// whichever scene is loaded.
    /// </summary>
    static GameObject Jugador { get { return GameObject.FindWithTag("Player"); } }
    /// <summary>
    /// The scroll's header text. Panel and the asserts identify each tutorial step by it.
    /// </summary>
    static string Cabecera { get { return cargarTutorial.textoInicioFin.text; } }

    /// <summary>Loads a tutorial and lets the curtain's opening clip end.</summary>
    static void Entrar(string escena)
    {
        Motor.Cargar(escena);
        Motor.Fotograma();
        // The curtain's animator is forced into "New State", then two frames pass so the
        // tutorial's scripts run with the curtain already open.
        cargarTutorial.cortina.GetComponent<Animator>().Play("New State");
        Motor.Fotograma();
        Motor.Fotograma();
    }

    /// <summary>Taps a scroll button as soon as it shows, once its text is typed out.</summary>
    static void Pulsar(Button boton, string manejador)
    {
        // Fails with the button's name if it never enables. The second after the tap lets the
        // scroll move to its next panel.
        Assert.True(Motor.Hasta(() => boton.image.enabled), "the button " + boton.name + " never showed");
        Motor.Mensaje(boton.gameObject, manejador);
        Motor.Segundos(1);
    }
    static void Empezar() { Pulsar(cargarTutorial.botonInicio, "HaPulsadoEnBotonInicio"); }
    static void Siguiente() { Pulsar(cargarTutorial.botonSiguiente, "HaPulsadoEnBotonSiguiente"); }
    static void Reintentar() { Pulsar(cargarTutorial.botonReinicio, "HaPulsadoEnBotonReinicio"); }

    /// <summary>Walks the character onto a trigger (or a spot).</summary>
    static void Ir(Vector3 destino)
    {
        // Sets the position directly rather than walking. y is forced to 0, so the character
        // stands on the floor whatever the height of the target.
        Jugador.transform.position = new Vector3(destino.x, 0, destino.z);
        // 0.2 s of frames lets the trigger at the new position react.
        Motor.Segundos(0.2f);
    }
    static void Ir(string disparador) { Ir(GameObject.Find(disparador).transform.position); }

    /// <summary>Drags a finger on the rotate-camera area, to the right, for a while.</summary>
    static void GirarCamara(int fotogramas)
    {
        GameObject rotar = GameObject.Find("Rotar Camara");
        Vector2 dedo = new Vector2(1000, 360);
        // Finger 0 starts at (1000, 360), one frame before the area's touch handler is called.
        Motor.Toques(Motor.Toque(0, dedo, TouchPhase.Began));
        Motor.Fotograma();
        Motor.Mensaje(rotar, "HaTocadoEnBotonRotarCamara");
        for (int i = 0; i < fotogramas; i++)
        {
            // Each frame moves the finger 15 px to the right, so GirarCamara(30) in T7 drags 450
            // px in all.
            Motor.Toques(Motor.Toque(0, dedo, TouchPhase.Moved, new Vector2(15, 0)));
            Motor.Mensaje(rotar, "SeEstaMoviendoDentro");
            Motor.Fotograma();
        }
        // Ending the touch and then sending the exit handler closes the drag, as lifting the
        // finger would.
        Motor.Toques(Motor.Toque(0, dedo, TouchPhase.Ended));
        Motor.Mensaje(rotar, "HaSalidoDeBotonRotarCamara");
        Motor.Fotograma();
    }

    /// <summary>Waits for the scroll to show a panel.</summary>
    static void Panel(string cabecera)
    {
        // The bound is 600, and the failure message shows the header the scroll holds at that
        // moment.
        Assert.True(Motor.Hasta(() => cargarTutorial.pantallaTutorial.gameObject.activeSelf && Cabecera == cabecera, 600),
            "expected the panel \"" + cabecera + "\", the scroll shows \"" + Cabecera + "\"");
    }

    /// <summary>Taps the action button "A" once it shows.</summary>
    static void PulsarA()
    {
        Assert.True(Motor.Hasta(() => Jugabilidad.botonAccion.gameObject.activeSelf), "the action button never showed");
        // The action button is tapped through its handler, one frame after it has shown.
        Motor.Mensaje(Jugabilidad.botonAccion.gameObject, "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
    }

    /// <summary>Action mode by the "A" button; the animator then rests in the action layer's stance.</summary>
    static void Accion()
    {
        PulsarA();
        Assert.True(Jugabilidad.enAccion);
        // Layer 1 is put in the stance of the selected weapon, so the Play calls in Preparar and
        // Golpear start from it.
        Jugabilidad.animPersonaje.Play("Locomotion2.En Golpe" + Jugabilidad.estadoArmaSeleccionada, 1);
    }

    /// <summary>Drags the right stick toward a side and lets it go: the arms take the pose, which the
    /// animator shows as "Preparar Golpe ...".</summary>
    static void Preparar(string golpe, Vector2 lado)
    {
        GameObject palo = GameObject.Find("Joystick Base 2");
        // Finger 1 goes 200 px from (0, 0) along the side; Arriba gives (0, 200).
        Vector2 dedo = new Vector2(lado.x * 200, lado.y * 200);
        Motor.Toques(Motor.Toque(1, new Vector2(0, 0), TouchPhase.Began));
        Motor.Fotograma();
        Motor.Mensaje(palo, "HaTocadoEnJoystick2");
        Motor.Mensaje(palo, "SeEstaMovimiendo");
        Motor.Toques(Motor.Toque(1, dedo, TouchPhase.Moved));
        Motor.Fotograma();
        Motor.Toques(Motor.Toque(1, dedo, TouchPhase.Moved));
        Motor.Fotograma();
        // The animator is put in the "Preparar Golpe" state before the release, because the
        // release reads the pose the animator shows.
        Jugabilidad.animPersonaje.Play("Locomotion2.Preparar Golpe " + golpe + Jugabilidad.estadoArmaSeleccionada, 1);
        Motor.Toques(Motor.Toque(1, dedo, TouchPhase.Ended));
        // reset_joystick brings the stick back to its centre after the finger leaves.
        Motor.Mensaje(palo, "reset_joystick");
        Motor.Fotograma();
    }

    /// <summary>A strike: prepared with the stick, fired on releasing the strike pad; the animator
    /// plays it on its trigger, its events open and close the hit, and the swing crosses a part of the dummy.</summary>
    static void Golpear(string golpe, Vector2 lado, string parte)
    {
        Animator animador = Jugabilidad.animPersonaje;
        Preparar(golpe, lado);
        GameObject pad = GameObject.Find("Base Golpe");
        Motor.Mensaje(pad, "PulsadoBaseGolpe");
        // Press and release of the pad in one frame. Firing happens on the release, which sets the
        // bool "Golpe" + golpe, for example "GolpeSuperior".
        Motor.Mensaje(pad, "haSoltadoBaseGolpe");
        Motor.Fotograma();
        string disparo = "Golpe" + golpe;
        Assert.True(animador.GetBool(disparo), "the strike pad fired no " + disparo);
        // The bool is cleared and the strike state is played by hand, so the next strike's assert
        // reads a bool this one did not leave set.
        animador.SetBool(disparo, false);
        animador.Play("Locomotion2.Golpe " + golpe + Jugabilidad.estadoArmaSeleccionada, 1);
        // ActivarEncajarGolpe opens the hit window before the weapon moves. Without it the contact
        // would not count.
        Motor.Mensaje(Jugador, "ActivarEncajarGolpe");
        Motor.Fotograma();
        Transform arma = GameObject.FindWithTag("Arma").transform;
        Vector3 enMano = arma.localPosition;
        // The weapon is placed on the dummy part's world position for one frame, then its local
        // position in the hand is restored.
        arma.position = GameObject.Find(parte).transform.position;
        Motor.Fotograma();
        arma.localPosition = enMano;
        // Closing the hit and going back to stance ends each strike the same way, so strikes can
        // follow one another.
        Motor.Mensaje(Jugador, "DesactivarEncajarGolpe");
        animador.Play("Locomotion2.En Golpe" + Jugabilidad.estadoArmaSeleccionada, 1);
        Motor.Fotograma();
        Motor.Fotograma();
    }
    /// <summary>A tap on a weapon of the bag.</summary>
    static void Elegir(int slot)
    {
        // The bag's weapons take their taps through the health bar's buttons, one handler per
        // slot, e.g. PulsaEnArma1.
        Motor.Mensaje(GameObject.Find("Botones Barra Vida"), "PulsaEnArma" + slot);
        Motor.Fotograma();
    }
    /// <summary>
    /// Unit directions. Preparar scales them by 200 px.
    /// </summary>
    static readonly Vector2 Arriba = new Vector2(0, 1), Derecha = new Vector2(1, 0), Abajo = new Vector2(0, -1);

    /// <summary>A tap on an on-screen GUITexture button.</summary>
    static void Tocar(GUITexture boton)
    {
        // The centre of the button's pixel inset, x + width/2 and y + height/2, touched with
        // finger 2 for one frame and released.
        Vector2 dedo = new Vector2(boton.pixelInset.x + boton.pixelInset.width / 2, boton.pixelInset.y + boton.pixelInset.height / 2);
        Motor.Toques(Motor.Toque(2, dedo, TouchPhase.Began));
        Motor.Fotograma();
        Motor.Toques(Motor.Toque(2, dedo, TouchPhase.Ended));
        Motor.Fotograma();
    }

    [Fact]
    public void T7_el_tutorial_de_movimientos_guia_paso_a_paso_hasta_la_practica()
    {
        // Index 1 is the character spawned as "Policia(Clone)".
        PlayerPrefs.SetInt("indicePersonaje", 1);
        Entrar(Movimientos1);
        Assert.NotNull(GameObject.Find("Policia(Clone)"));
        Assert.Equal("¡Bienvenido al Tutorial!", Cabecera);
        // Two taps on the scroll while its text types show the whole text and its button at once.
        Motor.Segundos(0.5f);
        // Half a second in, the text is still typing and the start button is hidden.
        Assert.False(cargarTutorial.botonInicio.image.enabled);
        DosToques(new Vector2(640, 500));
        Assert.Equal("Aquí aprenderás todos los movimientos y golpes del personaje.", cargarTutorial.textoTutorial.text);
        Assert.True(cargarTutorial.botonInicio.image.enabled);
        Empezar();
        Assert.Equal("Tutorial de Movimientos: Rotar Cámara", Cabecera);
        Empezar();
        // 30 frames of drag, 450 px, finish the camera step and bring up the walking panel.
        GirarCamara(30);
        Assert.Equal("Tutorial de Movimientos: Andar", Cabecera);
        Empezar();
        Ir("collTutoCambiarCamara");
        Assert.Equal("Tutorial de Movimientos: Cámara Amplia", Cabecera);
        Empezar();
        // After the wide-camera panel, menuPausa's camera counter reads 1 before the run step
        // starts.
        Assert.Equal(1, menuPausa.contCamara);
        Ir("collTutoCorrer");
        Assert.Equal("Tutorial de Movimientos: Correr", Cabecera);
        Empezar();
        Ir("collEntrada");
        Assert.Equal("Tutorial Completado", Cabecera);
        Siguiente();
        // The name stored is the scene of the next tutorial, not the one just played. Later
        // tutorials follow the same rule.
        Assert.Equal(Movimientos2, PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == Movimientos2));
    }

    [Fact]
    public void T7_la_practica_a_tiempo_cuenta_las_cajas_y_pasa_al_tutorial_de_golpes()
    {
        Entrar(Movimientos2);
        Assert.Equal("Practica de Movimientos", Cabecera);
        Empezar();
        // The timer starts at "00:30:00" and after ten seconds begins "00:19:".
        Assert.Equal("00:30:00", cargarTutorial.tiempo.text);
        Assert.Equal("Cajas Tocadas: 0", cargarTutorial.valorNumeroCajasTocadas.text);
        // A spot inside the corridor; the boxes are then touched by moving onto each one's
        // position.
        Ir(new Vector3(0, 0, 6));
        Motor.Segundos(10);
        Assert.StartsWith("00:19:", cargarTutorial.tiempo.text);
        for (int i = 0; i < 3; i++) Ir(GameObject.Find("Caja " + i).transform.position);
        Assert.Equal("Cajas Tocadas: 3", cargarTutorial.valorNumeroCajasTocadas.text);
        Ir("collEntrada");
        Assert.Equal("Practica Completada", Cabecera);
        // On success only the next button shows; retry stays hidden.
        Assert.True(Motor.Hasta(() => cargarTutorial.botonSiguiente.image.enabled));
        Assert.False(cargarTutorial.botonReinicio.image.enabled);
        Siguiente();
        Assert.Equal(Golpes1, PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == Golpes1));
    }

    [Theory]
    [InlineData(4, "Has Tocado 4 cajas.")]
    [InlineData(0, "Se ha acabado el tiempo antes de llegar al final del pasillo.")]
    public void T7_la_cuarta_caja_o_el_tiempo_agotado_hacen_repetir_la_practica(int cajas, string motivo)
    {
        Entrar(Movimientos2);
        Empezar();
        Ir(new Vector3(0, 0, 6));
        for (int i = 0; i < cajas; i++) Ir(GameObject.Find("Caja " + i).transform.position);
        // The bound of 1200 gives the time-out case room for the whole timer to run out.
        Assert.True(Motor.Hasta(() => Cabecera == "¡Tutorial Fallido!", 1200));
        Assert.False(Jugabilidad.moverPersonaje);
        Reintentar();
        Assert.Equal(motivo, cargarTutorial.textoTutorial.text);
        // The scene list holds Movimientos2 twice, so retry loads the practice again instead of
        // moving on.
        Assert.True(Motor.Hasta(() => Motor.EscenasCargadas.Count == 2));
        Assert.Equal(new[] { Movimientos2, Movimientos2 }, Motor.EscenasCargadas);
        // The box counter is back at 0, and no tutorial is stored as finished.
        Assert.Equal(0, MovimientoCaja.contCajaTocadas);
        Assert.Equal("", PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
    }

    [Fact]
    public void T8_el_tutorial_de_golpes_ensena_los_golpes_en_siete_pantallas()
    {
        Entrar(Golpes1);
        Panel("Tutorial de Golpes");
        // An arrow bobs over the place of the next step.
        GameObject flecha = GameObject.Find("Flecha Indicadora(Clone)");
        Assert.Equal(GameObject.Find("collTutoAccion").transform.position, flecha.transform.position);
        Transform modelo = GameObject.Find("Modelo Flecha Indicadora").transform;
        float y0 = modelo.localPosition.y;
        Motor.Segundos(0.2f);
        // The arrow's model moves between 1.6 and 2 in local height and has moved within 0.2 s.
        Assert.InRange(modelo.localPosition.y, 1.6f, 2f);
        Assert.NotEqual(y0, modelo.localPosition.y);
        Empezar();
        Ir("collTutoAccion");
        Panel("Tutorial de Golpes: Modo Acción");
        // The player there removes it a second later; the next one points at the strikes' place.
        Motor.Segundos(1);
        // Unity's == treats a destroyed object as null, so this shows the old arrow was removed.
        Assert.True(flecha == null);
        Assert.Equal(GameObject.Find("collTutoGolpes").transform.position, GameObject.Find("Flecha Indicadora(Clone)").transform.position);
        Assert.NotNull(GameObject.Find("Llave Tubular(Clone)"));
        Empezar();
        Accion();
        Ir("collTutoGolpes");
        // Headers are compared exactly, including the spaces before colons and the trailing
        // periods.
        Panel("Tutorial Golpes : Preparar Golpe.");
        Empezar();
        Preparar("Superior", Arriba);
        Panel("Tutorial Golpes : Golpe.");
        Empezar();
        Golpear("Superior", Arriba, "Torso Zombie");
        Panel("Tutorial Golpes: Golpes Superiores");
        Empezar();
        Golpear("Superior", Arriba, "Cabeza Zombie");
        Panel("Tutorial Golpes: Golpes Laterales");
        Empezar();
        Golpear("Derecho", Derecha, "Torso Zombie");
        Panel("Tutorial Golpes : Golpes Inferiores");
        Empezar();
        Golpear("Inferior", Abajo, "Pierna Izquierda Zombie");
        Panel("Tutorial Golpes: Golpe Cabeza");
        Empezar();
        Golpear("Superior", Arriba, "Cabeza Zombie");
        Panel("Tutorial Golpes: Golpe Torso");
        Empezar();
        Golpear("Derecho", Derecha, "Torso Zombie");
        Panel("Tutorial Golpes: Golpe Piernas");
        Empezar();
        Golpear("Inferior", Abajo, "Pierna Derecha Zombie");
        Panel("Tutorial Golpes: Finalizado");
        Siguiente();
        Assert.Equal(Golpes2, PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
        Assert.True(Motor.Hasta(() => Motor.EscenasCargadas.Count == 2));
        Assert.Equal(Golpes2, Application.loadedLevelName);
    }

    [Fact]
    public void T8_la_practica_cuenta_hasta_tres_golpes_por_zona_y_pasa_al_tutorial_final()
    {
        Entrar(Golpes2);
        Panel("Practica de Golpes.");
        Empezar();
        Assert.Equal("01:00:00", cargarTutorial.tiempo.text);
        Assert.Equal("Cabeza: 0", cargarTutorial.valorNumeroGolpesCabeza.text);
        Accion();
        Ir(Zombie + new Vector3(0, 0, -1.5f));
        // Four head blows leave the count at 3: hits past three per zone are not counted.
        for (int i = 0; i < 4; i++) Golpear("Superior", Arriba, "Cabeza Zombie");
        Assert.Equal("Cabeza: 3", cargarTutorial.valorNumeroGolpesCabeza.text);
        for (int i = 0; i < 3; i++) Golpear("Derecho", Derecha, "Torso Zombie");
        Assert.Equal("Torso: 3", cargarTutorial.valorNumeroGolpesTorso.text);
        Golpear("Inferior", Abajo, "Pierna Derecha Zombie");
        Golpear("Inferior", Abajo, "Pierna Izquierda Zombie");
        Assert.Equal("Piernas: 2", cargarTutorial.valorNumeroGolpesPiernas.text);
        // After eight of the nine required hits the timer is still showing; the ninth, on a leg,
        // completes the practice.
        Assert.True(cargarTutorial.tiempo.gameObject.activeSelf);
        Golpear("Inferior", Abajo, "Pierna Izquierda Zombie");
        Panel("Practica Completada");
        Siguiente();
        Assert.Equal(Final, PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
        Assert.True(Motor.Hasta(() => Motor.EscenasCargadas.Count == 2));
        Assert.Equal(Final, Application.loadedLevelName);
    }

    [Fact]
    public void T8_si_se_acaba_el_minuto_la_practica_de_golpes_se_repite()
    {
        Entrar(Golpes2);
        Empezar();
        Accion();
        Ir(Zombie + new Vector3(0, 0, -1.5f));
        Golpear("Superior", Arriba, "Cabeza Zombie");
        // 55 more seconds put the one-minute timer under ten seconds, and the failure panel
        // follows.
        Motor.Segundos(55);
        Assert.StartsWith("00:0", cargarTutorial.tiempo.text);
        Panel("¡Tutorial Fallido!");
        Reintentar();
        Assert.True(Motor.Hasta(() => Motor.EscenasCargadas.Count == 2));
        Assert.Equal(Golpes2, Application.loadedLevelName);
        // After retry, the head hit counter is back at 0.
        Assert.Equal(0, collCabezaMonigote.contGolpeCabeza);
        Assert.Equal("", PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
    }

    [Fact]
    public void T9_el_tutorial_final_da_un_arma_experiencia_por_golpe_y_lleva_a_la_arena()
    {
        Entrar(Final);
        Panel("Tutorial de Interacción: Barra Herramientas");
        Empezar();
        Assert.True(cargarTutorial.barraVidaPersonaje.activeSelf);
        GameObject aceptar = GameObject.Find("Boton Aceptar Barra Vida");
        Motor.Mensaje(aceptar, "HaPulsadoEnBotonAceptarBarraVida");
        Motor.Segundos(2);
        Assert.True(Jugabilidad.moverPersonaje);
        // The throw trigger stops movement and starts "Arrojar Arma".
        Ir("collTirarArma");
        Assert.False(Jugabilidad.moverPersonaje);
        Assert.True(GameObject.Find("Personaje Tirar Armas").animation.IsPlaying("Arrojar Arma"));
        // The throw's animation events, then the landed weapon picked up.
        GameObject tirada = GameObject.Find("Arma Tirada");
        // The throw's animation events are sent by hand in the order the clip fires them.
        Motor.Mensaje(tirada, "ActivarArma");
        Motor.Mensaje(tirada, "TirarArma");
        Motor.Segundos(0.5f);
        Assert.True(cargarTutorial.haTiradoElArma);
        // RecogerArma takes the weapon's name, and the weapon ends up in bag slot 1.
        Motor.Mensaje(tirada, "RecogerArma", "Guillotina SemiPesada");
        Motor.Mensaje(tirada, "EsperarAAnimacionRecogerArma");
        Motor.Segundos(1.5f);
        Assert.Equal("Guillotina SemiPesada", sincronizarEquipo.armasMenuBolsa[1].image.sprite.name);
        Elegir(1);
        Assert.NotNull(GameObject.Find("Guillotina SemiPesada(Clone)"));
        // A blow with the character's own weapon: experience, no wear, and the hint to take the
        // collected one.
        Elegir(0);
        Accion();
        int propia = sincronizarEquipo.vidaElementosEquipo[0];
        Golpear("Superior", Arriba, "Cabeza Zombie");
        // A head blow gives +50. The character's own weapon keeps its durability and a full bar.
        Assert.Equal("+50", sincronizarEquipo.porcentajeExperiencia.text);
        Assert.Equal(propia, sincronizarEquipo.vidaElementosEquipo[0]);
        Assert.Equal(1, sincronizarEquipo.vidaMenuArmas[0].fillAmount);
        Assert.True(cargarTutorial.textoEtiqueta.gameObject.activeSelf);
        Assert.Equal("¡Selecciona el Arma Recogida!", cargarTutorial.textoEtiqueta.text);
        Elegir(1);
        Motor.Fotograma();
        Assert.Equal("¡Golpea al Zombie!", cargarTutorial.textoEtiqueta.text);
        // Its first blow wears it: the step that shows the weapon's durability bar.
        int duracion = atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Duracion");
        Golpear("Superior", Arriba, "Cabeza Zombie");
        Assert.Equal(Animator.StringToHash("Mostrar Vida Arma"),
            cargarTutorial.canvasElementosTutorialFinal.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).nameHash);
        Assert.False(Jugabilidad.baseGolpe.gameObject.activeSelf);
        Assert.False(cargarTutorial.textoEtiqueta.gameObject.activeSelf);
        // The panel's clip shows its Accept button; Accept gives the strikes back, for experience.
        aceptar.GetComponent<Button>().image.enabled = true;
        Motor.Mensaje(aceptar, "HaPulsadoEnBotonAceptarBarraVida");
        Motor.Segundos(2);
        Assert.False(cargarTutorial.canvasElementosTutorialFinal.activeSelf);
        Assert.True(Jugabilidad.baseGolpe.gameObject.activeSelf);
        Assert.Equal("¡Golpea al Zombie!", cargarTutorial.textoEtiqueta.text);
        Golpear("Derecho", Derecha, "Torso Zombie");
        Assert.Equal("+30", sincronizarEquipo.porcentajeExperiencia.text);
        Golpear("Inferior", Abajo, "Pierna Derecha Zombie");
        Assert.Equal("+10", sincronizarEquipo.porcentajeExperiencia.text);
        // 50 + 50 + 30 + 10: two head blows, one torso and one legs.
        Assert.Equal(140, sincronizarEquipo.expTotal);
        // Three blows with the collected weapon take 9 from its durability. The bar shows what is
        // left over the full value, to 3 decimals.
        Assert.Equal(duracion - 9, sincronizarEquipo.vidaElementosEquipo[1]);
        Assert.Equal((duracion - 9f) / duracion, sincronizarEquipo.vidaMenuArmas[1].fillAmount, 3);
        Assert.False(cargarTutorial.canvasElementosTutorialFinal.activeSelf); // the step shows once
        // The statistics scroll rolls up: the tutorial is over.
        Motor.Mensaje(GameObject.Find("Canvas Interfaz de Personaje"), "EventoRecogerPergaminoEstadisticas");
        Panel("Tutorial de Interacción: Finalizado");
        Siguiente();
        // Finishing saves the experience and level 1 and stores the combat arena as the next
        // scene.
        Assert.Equal(140, PlayerPrefs.GetInt("expTotal"));
        Assert.Equal(1, PlayerPrefs.GetInt("valorNivelPersonaje"));
        Assert.Equal("Escenario de Combate Tutorial", PlayerPrefs.GetString("nombreUltimoTutoFinalizado"));
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == "Escenario de Combate Tutorial"));
    }

    [Fact]
    public void T10_el_libro_del_tutorial_pasa_paginas_se_amplia_y_se_cierra()
    {
        Motor.Cargar(EscenaTuneles.Nombre);
        Motor.Segundos(0.5f);
        // The lectern's trigger in the hub. PulsarA opens the book, and movement stops while it is
        // open.
        Ir("collAtrilTutorial");
        PulsarA();
        collAtrilTutorial atril = GameObject.Find("collAtrilTutorial").GetComponent<collAtrilTutorial>();
        Motor.Segundos(1.5f);
        Assert.False(Jugabilidad.moverPersonaje);
        Assert.True(atril.menuAtrilTutorial.activeSelf);
        Assert.Equal("1 / 5", atril.numeroPaginas.text);
        Assert.Equal("Pagina 1", atril.atrilTutorial.renderer.material.mainTexture.name);
        Tocar(atril.flechaSiguiente);
        Assert.Equal("2 / 5", atril.numeroPaginas.text);
        Assert.Equal("Pagina 2", atril.atrilTutorial.renderer.material.mainTexture.name);
        Tocar(atril.flechaFinal);
        // From the last page, the next arrow stays on "5 / 5".
        Tocar(atril.flechaSiguiente);
        Assert.Equal("5 / 5", atril.numeroPaginas.text);
        Tocar(atril.flechaAnterior);
        Assert.Equal("4 / 5", atril.numeroPaginas.text);
        Tocar(atril.flechaPrincipio);
        Assert.Equal("1 / 5", atril.numeroPaginas.text);
        Tocar(atril.botonLupa);
        // The magnifier narrows the field of view to 30 and hides the menu. A second tap restores
        // 40 and shows the OK button.
        Assert.Equal(30, Camera.main.fieldOfView);
        Assert.False(atril.menuAtrilTutorial.activeSelf);
        Tocar(atril.botonLupa);
        Assert.Equal(40, Camera.main.fieldOfView);
        Assert.True(atril.botonOk.image.enabled);
        Motor.Mensaje(atril.botonOk.gameObject, "HaPulsadoEnBotonOk");
        Motor.Fotograma();
        Assert.False(atril.menuAtrilTutorial.activeSelf);
        Assert.False(atril.botonOk.image.enabled);
        // OK hides the menu and the button and gives back both movement and the camera's follow.
        Assert.True(Jugabilidad.moverPersonaje);
        Assert.True(CamaraPersonaje.perseguirPersonaje);
    }
}
