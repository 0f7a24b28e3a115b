// T29-T33: the arenas, the fight with the fat zombie, thrown weapons, the demo's end and the scene
// helpers, through the arena scenes as the start builds them.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArenaTests : Juego
{
    static GameObject Jugador { get { return GameObject.FindWithTag("Player"); } }
    static Animator AnimJugador { get { return Jugador.GetComponent<Animator>(); } }
    static GameObject ZombieVivo { get { return GameObject.Find(EscenasArena.Zombie + "(Clone)"); } }
    static float VidaZombie { get { return ZombieVivo.GetComponent<Animator>().GetFloat("VidaActualZombie"); } }
    static Slider BarraVida { get { return GameObject.Find("Barra Vida Personaje").GetComponent<Slider>(); } }
    static Image Ranura(int i) { return GameObject.Find("Arma " + i).GetComponent<Image>(); }
    static Image BarraArma(int i) { return GameObject.Find("Vida Arma " + i).GetComponent<Image>(); }
    static int Estado(Animator a, int capa) { return a.GetCurrentAnimatorStateInfo(capa).nameHash; }
    static int Hash(string estado) { return Animator.StringToHash(estado); }
    /// <summary>A finger on the middle of the fire button.</summary>
    static readonly Vector2 BotonDisparo = new Vector2(Prefabs.BotonDisparo.x + Prefabs.BotonDisparo.width / 2, Prefabs.BotonDisparo.y + Prefabs.BotonDisparo.height / 2);
    /// <summary>A tap on the middle of the fire button.</summary>
    static void TocarDisparo()
    {
        Motor.Toques(Motor.Toque(0, BotonDisparo, TouchPhase.Began));
        Motor.Fotograma();
        Motor.Toques(Motor.Toque(0, BotonDisparo, TouchPhase.Ended));
        Motor.Fotograma();
    }

    static void Cargar(string escena, int personaje)
    {
        PlayerPrefs.SetInt("indicePersonaje", personaje);
        Motor.Cargar(escena);
        Motor.Fotograma();
    }

    /// <summary>A saved game as the hub leaves it before a fight: the bag, the life and no items.</summary>
    static void PartidaGuardada(int seleccionada, params (string arma, int vida)[] bolsa)
    {
        PlayerPrefs.SetInt("juego_iniciado", 1);
        PlayerPrefs.SetInt("CargarPartida", 1);
        PlayerPrefs.SetInt("tamanoMaximoArmasEquipo", bolsa.Length);
        for (int i = 0; i < bolsa.Length; i++)
        {
            PlayerPrefs.SetString("armasEquipo" + i, bolsa[i].arma);
            PlayerPrefs.SetInt("vidaArmasEquipo" + i, bolsa[i].vida);
        }
        PlayerPrefs.SetInt("armaSeleccionado", seleccionada);
        PlayerPrefs.SetFloat("tamanoMaximoBolsaArmas", 250);
        PlayerPrefs.SetInt("tamanoMaximoObjetosEquipo", 3);
        for (int i = 0; i < 3; i++) PlayerPrefs.SetString("objetosEquipo" + i, "Vacio Bolsa");
        PlayerPrefs.SetInt("vidaActualPersonaje", 300);
        PlayerPrefs.SetInt("vidaMaximaPersonaje", 300);
        PlayerPrefs.SetInt("ValorDineroDisponible", 4321);
    }

    /// <summary>The arena's intro ends (the camera animation's event) and the fighter, on the sand,
    /// takes the action mode with the Action button.</summary>
    static void EmpezarCombateEnAccion()
    {
        Motor.Mensaje(GameObject.Find("Main Camera"), "ActivarBotones");
        Motor.Fotograma();
        GameObject accion = GameObject.Find("Boton Accion");
        Assert.NotNull(accion);
        Motor.Mensaje(accion, "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
        Assert.True(Jugabilidad.enAccion);
    }

    static void Caminar(Vector3 destino)
    {
        Transform t = Jugador.transform;
        while (Vector3.Distance(t.position, destino) > 0.01f)
        {
            t.position = Vector3.MoveTowards(t.position, destino, 0.3f);
            Motor.Fotograma();
        }
    }

    /// <summary>Tutorial arena: the fighter walks to the main door, opens it with Action (the
    /// zombie leaves its cage) and walks out onto the sand; the camera's intro runs its events.</summary>
    static void AbrirPuertaYSalirALaArena()
    {
        Caminar(new Vector3(0, 0, -2.5f));
        Motor.Mensaje(GameObject.Find("Boton Accion"), "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
        Caminar(new Vector3(0, 0, 1));
        Motor.Segundos(2);
        GameObject camara = GameObject.Find("Main Camera");
        Motor.Mensaje(camara, "AbrirJaula");
        Motor.Mensaje(camara, "ActivarBotones");
        Motor.Fotograma();
    }

    /// <summary>A strike as the player lands it: the strike state plays on the arm layer, its
    /// animation event opens the hit window, and the zombie's part meets the weapon in the hand
    /// (as many times as told in the one swing).</summary>
    static void Golpe(string golpe, Vector3 parte, int contactos = 1)
    {
        AnimJugador.Play(golpe + Jugabilidad.estadoArmaSeleccionada, 1);
        Motor.Fotograma();
        Motor.Mensaje(Jugador, "ActivarEncajarGolpe");
        GameObject zombie = ZombieVivo;
        Vector3 sitio = zombie.transform.position;
        Quaternion giro = zombie.transform.rotation = Quaternion.Euler(0, 180, 0);
        for (int i = 0; i < contactos; i++)
        {
            if (i > 0) Motor.Fotograma();
            zombie.transform.position = GameObject.FindWithTag("Arma").transform.position - giro * parte;
            Motor.Fotograma();
            if (ZombieVivo != null) ZombieVivo.transform.position = sitio;
        }
        AnimJugador.Play("En Golpe" + Jugabilidad.estadoArmaSeleccionada, 1);
        Motor.Mensaje(Jugador, "DesactivarEncajarGolpe");
        Motor.Fotograma();
    }

    /// <summary>The zombie's attack: its attack state and animation event, then one of its hands
    /// meets the fighter's spine.</summary>
    static void GolpeDelZombie(Vector3 mano)
    {
        GameObject zombie = ZombieVivo;
        zombie.GetComponent<Animator>().Play("Ataque 1 Zombie Andando", 0);
        Motor.Mensaje(zombie, "ActivarEncajarGolpeZombie");
        Motor.Fotograma();
        Vector3 sitio = zombie.transform.position;
        Quaternion giro = zombie.transform.rotation = Quaternion.Euler(0, 180, 0);
        zombie.transform.position = GameObject.FindWithTag("espina dorsal").transform.position - giro * mano;
        Motor.Fotograma();
        zombie.transform.position = sitio;
        Motor.Segundos(0.6f);
    }

    // ---- T29 ----

    [Fact]
    public void T29_el_coliseo_saca_al_luchador_elegido_y_un_zombie_nuevo()
    {
        Cargar(EscenasArena.Mediano, 2);

        GameObject modelo = GameObject.Find("Modelo(Clone)");
        Assert.NotNull(modelo);
        Assert.Null(GameObject.Find("Mecanico(Clone)"));
        Assert.Null(GameObject.Find("Policia(Clone)"));
        Assert.Equal(GameObject.Find("Posicion Personaje").transform.position, modelo.transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("instanciateIsTrue"));
        // The zombie standing in the scene is swapped for a fresh copy of the prefab.
        Assert.Null(GameObject.Find(EscenasArena.Zombie));
        Assert.NotNull(ZombieVivo);
        Assert.Equal(Hash("Inicio Escena Cortina"), Estado(GameObject.Find("Cortina").GetComponent<Animator>(), 0));
        // The model fights with her own weapon, in her right hand.
        Assert.Equal("Tacon", Ranura(0).sprite.name);
        Assert.Same(Jugabilidad.manoDerecha, GameObject.Find("Tacon(Clone)").transform.parent);

        EmpezarCombateEnAccion();
        Assert.True(CamaraPersonaje.empiezaElCombate);
        Assert.True(AnimJugador.GetBool("MovimientoEnAccion"));
        Assert.True(Jugabilidad.baseGolpe.gameObject.activeSelf && Jugabilidad.palancaJoystick2.enabled);
        // The weapon bag's unfolding clip plays its sound.
        GameObject interfaz = GameObject.Find("Canvas Interfaz de Personaje");
        Motor.Mensaje(interfaz, "SonidoDesplegarEquipoArmas");
        Assert.Same(interfaz.GetComponent<EventosInterfazPersonaje>().sonidoDesplegarMenuEquipoArmas, GameObject.Find("Sonido Menu Equipo Armas").audio.clip);
    }

    [Fact]
    public void T29_la_puerta_principal_suelta_al_zombie_de_la_jaula_y_el_publico_reacciona()
    {
        Cargar(EscenasArena.Tutorial, 1);

        Caminar(new Vector3(0, 0, -2.5f));
        Assert.True(collPuertaPrincipalColiseo1.dentroPuerta);
        Assert.True(GameObject.Find("Boton Accion").activeSelf);
        Assert.Null(ZombieVivo);

        Motor.Mensaje(GameObject.Find("Boton Accion"), "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
        Assert.True(GameObject.Find("Puerta Principal Coliseo 1").animation.IsPlaying("Abrir Puerta Principal Coliseo 1"));
        Assert.Equal(new Vector3(0, 0, 12), ZombieVivo.transform.position);
        AudioSource estadio = GameObject.Find("Sonido Estadio").audio;
        Assert.Equal("Reaccion Salir", estadio.clip.name);
        Assert.True(estadio.isPlaying);
        Assert.NotNull(GameObject.Find("Objetos Exterior Escenario Tutorial"));
        Assert.Null(GameObject.Find("Boton Accion"));

        // Out on the sand the door closes behind and the arena's intro starts.
        Caminar(new Vector3(0, 0, 1));
        Motor.Segundos(2);
        Assert.True(GameObject.Find("Puerta Principal Coliseo 1").animation.IsPlaying("Cerrar Puerta Principal Coliseo 1"));
        Assert.True(GameObject.Find("Main Camera").animation.IsPlaying("Presentacion Escenario de Combate Tutorial"));
        Assert.Equal("Euforico", estadio.clip.name);
        Assert.False(Jugabilidad.moverPersonaje);

        GameObject camara = GameObject.Find("Main Camera");
        Motor.Mensaje(camara, "AbrirJaula");
        Motor.Mensaje(camara, "ActivarBotones");
        Motor.Fotograma();
        Assert.True(CamaraPersonaje.empiezaElCombate);
        Assert.True(Jugabilidad.moverPersonaje);
        Assert.True(GameObject.Find("Boton Accion").activeSelf);

        // With no hit for 3 seconds the crowd boos; after the intro the scenery behind is hidden.
        Motor.Segundos(3.5f);
        Assert.Equal("Boooo", estadio.clip.name);
        Motor.Segundos(10);
        Assert.Null(GameObject.Find("Objetos Interior Escenario Tutorial"));
        Assert.Null(GameObject.Find("Objetos Palco Exterior"));
        Assert.False(collPuertaPrincipalColiseo1.permitirAbriPuertaColise1);

        // Once the zombie is killed and the arena loads again, the crowd boos again.
        Motor.Mensaje(GameObject.Find("Boton Accion"), "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
        Golpe("Golpe Superior", EscenasArena.Cabeza);
        Assert.True(collPuertaPrincipalColiseo1.estaMuertoZombie);
        Cargar(EscenasArena.Tutorial, 1);
        AbrirPuertaYSalirALaArena();
        Motor.Segundos(3.5f);
        Assert.Equal("Boooo", GameObject.Find("Sonido Estadio").audio.clip.name);
    }

    // ---- T30 ----

    [Fact]
    public void T30_los_golpes_quitan_vida_dan_experiencia_y_matan_al_zombie()
    {
        Cargar(EscenasArena.Grande, 1);
        EmpezarCombateEnAccion();
        Assert.Equal(500f, VidaZombie);

        // Porra (damage 100) on the torso: 3 x 100 off, +30 experience, the zombie bends over.
        Golpe("Golpe Izquierdo", EscenasArena.Torso);
        Assert.Equal(200f, VidaZombie);
        Assert.Equal(30, sincronizarEquipo.expRecogida);
        Assert.Equal("+30", GameObject.Find("Porcentaje Experiencia").GetComponent<Text>().text);
        Assert.Equal(Hash("Golpes.Recibir Golpe Izquierdo Torso Encorbado"), Estado(ZombieVivo.GetComponent<Animator>(), 0));

        // On the head: 5 x 100 off, the zombie dies and falls as a ragdoll.
        Golpe("Golpe Superior", EscenasArena.Cabeza);
        Assert.Equal(-300f, VidaZombie);
        Assert.Equal(80, sincronizarEquipo.expTotal);
        Assert.True(ZombieVivo.GetComponent<Animator>().GetBool("muerto"));
        Assert.True(collPuertaPrincipalColiseo1.estaMuertoZombie);
        Assert.False(GameObject.Find("head_00_int").rigidbody.isKinematic);
        Assert.Null(ZombieVivo.rigidbody);
        Assert.False(Jugabilidad.moverPersonaje);

        // Slow motion, then the controls come back and the body is taken away.
        Assert.True(Motor.Hasta(() => ZombieVivo == null));
        Assert.True(Jugabilidad.moverPersonaje);
        Assert.Equal(1, ControlTablaEstadisticas.zombiesMatados);
        Assert.Equal(new[] { 1f, 0.02f }, new[] { Time.timeScale, Time.fixedDeltaTime });
    }

    [Fact]
    public void T30_un_arma_comprada_se_gasta_con_cada_golpe_y_se_rompe()
    {
        PartidaGuardada(1, ("Llave Tubular", 0), ("Baston Ligero", 6), ("Vacio Bolsa", 0));
        Cargar(EscenasArena.Pequeno, 0);
        Motor.Fotograma();
        Assert.Equal("Baston Ligero", Ranura(1).sprite.name);
        Assert.NotNull(GameObject.Find("Baston Ligero(Clone)"));
        Assert.Equal(4321.ToString("n0"), GameObject.Find("Dinero Disponible").GetComponent<Text>().text);
        EmpezarCombateEnAccion();

        // A swing that meets the left leg twice counts once.
        Golpe("Golpe Inferior Derecho", EscenasArena.PiernaIzquierda, 2);
        Assert.Equal(200f, VidaZombie);
        Assert.Equal(10, sincronizarEquipo.expRecogida);
        Assert.Equal(3, sincronizarEquipo.vidaElementosEquipo[1]);
        Assert.Equal(0.03f, BarraArma(1).fillAmount, 4);

        // A hit on the other leg wears it as well.
        Golpe("Golpe Inferior Izquierdo", EscenasArena.PiernaDerecha);
        Assert.Equal("Vacio Bolsa", Ranura(1).sprite.name);
        Assert.Equal(0f, BarraArma(1).fillAmount);
        Assert.Null(GameObject.Find("Baston Ligero(Clone)"));
        Assert.False(Jugabilidad.enAccion);
    }

    [Fact]
    public void T30_los_golpes_del_zombie_bajan_la_vida_y_la_muerte_recarga_la_arena()
    {
        Cargar(EscenasArena.Pequeno, 1);
        Motor.Mensaje(GameObject.Find("Main Camera"), "ActivarBotones");

        GolpeDelZombie(EscenasArena.ManoDerecha);
        Assert.Equal(250f, BarraVida.value);
        Assert.Equal("250", sincronizarEquipo.numeroVidaActualPersonaje.text);
        Assert.Equal(Hash("Locomotion.Recibir Golpe Derecho"), Estado(AnimJugador, 0));
        for (int i = 0; i < 4; i++) GolpeDelZombie(EscenasArena.ManoDerecha);
        Assert.False(Jugabilidad.personajeMuerto);
        GolpeDelZombie(EscenasArena.ManoIzquierda);
        Assert.Equal(0f, BarraVida.value);
        Assert.Equal("0", sincronizarEquipo.numeroVidaActualPersonaje.text);
        Assert.True(Jugabilidad.personajeMuerto);
        Assert.Equal(Hash("Locomotion.Muerte Izquierda Personaje"), Estado(AnimJugador, 0));

        Assert.True(Motor.Hasta(() => Motor.EscenasCargadas.Count == 2));
        Assert.Equal(EscenasArena.Pequeno, Application.loadedLevelName);
        Motor.Fotograma();
        Assert.False(Jugabilidad.personajeMuerto);
        Assert.Equal(1, ControlTablaEstadisticas.vecesMuerto);
        Assert.Equal(300f, BarraVida.value);
        Assert.NotNull(GameObject.Find("Policia(Clone)"));
    }

    [Fact]
    public void T30_el_zombie_antiguo_comparte_una_vida_entre_sus_partes()
    {
        Motor.Cargar(EscenasArena.Antiguo);
        Motor.Fotograma();
        Motor.Boton("Cuadrado", true);
        Motor.Fotograma();
        Motor.Boton("Cuadrado", false);
        Animator anim = AnimJugador;
        anim.Play("Golpe Superior", 1);
        Motor.Fotograma();
        Assert.True(anim.GetBool("enCualquierGolpe"));

        GameObject zombie = GameObject.Find("Zombie Gordo");
        Vector3 arma = GameObject.Find("Llave Tubular").transform.position;
        void Toca(Vector3 parte)
        {
            zombie.transform.position = arma - zombie.transform.rotation * parte;
            Motor.Fotograma();
            zombie.transform.position = new Vector3(0, 0, 5);
            Motor.Segundos(0.4f);
        }
        Toca(EscenasArena.Cabeza);
        Assert.Equal(260f, cabezaZombiGordo.vidaActualZombiGordo);
        Toca(EscenasArena.Torso);
        Assert.Equal(236f, cabezaZombiGordo.vidaActualZombiGordo);
        Toca(EscenasArena.PiernaDerecha);
        Assert.Equal(212f, cabezaZombiGordo.vidaActualZombiGordo);
        Assert.False(cabezaZombiGordo.muerto);

        for (int i = 0; i < 20 && cabezaZombiGordo.vidaActualZombiGordo > 24; i++) Toca(EscenasArena.Cabeza);
        Assert.False(cabezaZombiGordo.muerto);
        // The killing blow: a left swing on the torso, from the front.
        anim.Play("Golpe Izquierdo", 1);
        Toca(EscenasArena.Torso);
        Assert.True(zombie.GetComponent<Animator>().GetBool("muerteTorsoIzquierdo"));
        Assert.True(cabezaZombiGordo.muerto);
    }

    // ---- T31 ----

    [Fact]
    public void T31_la_lanza_se_lanza_con_el_boton_de_disparo_y_se_clava_en_el_zombie()
    {
        PartidaGuardada(1, ("Llave Tubular", 0), ("Lanza", 100), ("Arco", 100));
        Cargar(EscenasArena.Pequeno, 0);
        Motor.Fotograma();
        EmpezarCombateEnAccion();
        GameObject boton = GameObject.Find("Boton En Disparo");
        Assert.NotNull(boton);

        TocarDisparo();
        Assert.True(AnimJugador.GetBool("enDisparo"));

        Motor.Mensaje(Jugador, "DisparoLanza");
        Assert.True(Motor.Hasta(() => GameObject.Find("Lanza Disparo(Clone)") != null, 60));
        GameObject lanza = GameObject.Find("Lanza Disparo(Clone)");
        Assert.True(Motor.Hasta(() => lanza.transform.parent != null, 60));
        Assert.Equal("Enemigo", lanza.transform.parent.tag);
        Assert.Same(ZombieVivo.transform, lanza.transform.parent.parent);
        Assert.True(lanza.rigidbody.isKinematic);
        Assert.Null(lanza.GetComponent<collLanza>());

        // A second tap takes the aim down.
        TocarDisparo();
        Assert.False(AnimJugador.GetBool("enDisparo"));

        // Aimed again and switched to the bow, the first tap draws the bow.
        TocarDisparo();
        Motor.Mensaje(GameObject.Find("Botones Barra Vida"), "PulsaEnArma2");
        Motor.Segundos(0.1f);
        Assert.False(AnimJugador.GetBool("enDisparo"));
        TocarDisparo();
        Assert.True(AnimJugador.GetBool("enDisparo"));
        Assert.NotNull(GameObject.Find("Cuerda Tensada"));
    }

    [Fact]
    public void T31_con_el_arco_el_boton_tensa_la_cuerda_y_otro_toque_la_afloja()
    {
        PartidaGuardada(1, ("Llave Tubular", 0), ("Arco", 100), ("Vacio Bolsa", 0));
        Cargar(EscenasArena.Pequeno, 0);
        Motor.Fotograma();
        Assert.NotNull(GameObject.Find("Flecha"));
        Assert.NotNull(GameObject.Find("Cuerda Floja"));
        TocarDisparo();
        Assert.NotNull(GameObject.Find("Cuerda Tensada"));
        Assert.Null(GameObject.Find("Cuerda Floja"));
    }

    // ---- T32 ----

    [Fact]
    public void T32_tras_matar_al_zombie_del_tutorial_se_guarda_y_llega_el_trailer_en_el_idioma()
    {
        SeleccionDeIdiomas.indiceIdioma = 1;
        Cargar(EscenasArena.Tutorial, 1);
        Assert.Null(GameObject.Find("Imagen Cargando"));
        AbrirPuertaYSalirALaArena();
        GameObject accion = GameObject.Find("Boton Accion");
        Motor.Mensaje(accion, "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
        Golpe("Golpe Superior", EscenasArena.Cabeza);
        Assert.True(ZombieVivo.GetComponent<Animator>().GetBool("muerto"));

        Animator cortina = GameObject.Find("Cortina").GetComponent<Animator>();
        Assert.True(Motor.Hasta(() => cortina.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Fin Escena Combate Tutorial Cortina")));
        Assert.Equal(50, PlayerPrefs.GetInt("expTotal"));

        // The curtain's animation events: the autosave overlay in English, then "Proximamente",
        // whose trailer hands over to the menu.
        Motor.Mensaje(cortina.gameObject, "ActivarPantallaAutoGuandando");
        GameObject imagen = GameObject.Find("Imagen Auto Guardado");
        Assert.NotNull(imagen);
        Assert.Equal("Auto Guardado Ing", imagen.GetComponent<Image>().sprite.name);
        Assert.True(AnimJugador.GetBool("mostrarIntersticial"));
        Motor.Mensaje(cortina.gameObject, "PasarEscenaProximamente");
        Motor.Fotograma();
        Assert.Equal(EscenasArena.Proximamente, Motor.EscenasCargadas[1]);
        Motor.Fotograma();
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(new[] { 1f, 0.02f }, new[] { Time.timeScale, Time.fixedDeltaTime });
    }

    // ---- T33 ----

    [Fact]
    public void T33_la_flecha_guia_hasta_la_puerta_y_el_publico_sigue_la_pelea()
    {
        Cargar(EscenasArena.Tutorial, 1);
        // The arrow over the door bobs between its height and 0.4 below, the gears beside the door
        // turn at their speeds and the crowd's stands sway.
        Transform flecha = GameObject.Find("Modelo Flecha Indicadora").transform;
        Transform rueda = GameObject.Find("rueda2").transform;
        float y0 = flecha.localPosition.y, giro = rueda.localEulerAngles.y, t0 = Time.time;
        Motor.Segundos(0.2f);
        Assert.InRange(flecha.localPosition.y, 0.6f, 1f);
        Assert.NotEqual(y0, flecha.localPosition.y);
        Assert.Equal((giro - 45 * (Time.time - t0) + 360) % 360, rueda.localEulerAngles.y, 2);
        Assert.InRange(GameObject.Find("Gradas Publico").renderer.material.mainTextureOffset.y, 0.01f, 0.1f);

        Caminar(new Vector3(0, 0, -3.5f));
        Motor.Fotograma();
        Assert.Null(GameObject.Find("Flecha Indicadora Puerta"));

        AbrirPuertaYSalirALaArena();
        // The cage's clip sounds it opening.
        Motor.Mensaje(GameObject.Find("Puerta_Zombie_2"), "SonidoAbriJaula");
        AudioSource jaula = GameObject.Find("Sonido Jaula").audio;
        Assert.Equal("Jaula Abriendose", jaula.clip.name);
        Assert.True(jaula.isPlaying);
        GameObject zombie = ZombieVivo;
        AudioSource estadio = GameObject.Find("Sonido Estadio").audio;
        // The zombie's animation events: its steps, and the crowd's groan at a miss...
        Motor.Mensaje(zombie, "SonidoPasosZombie");
        Assert.Equal("Paso Zombie", GameObject.Find("Pasos Zombie").audio.clip.name);
        Motor.Mensaje(zombie, "ReaccionPublicoHuuuy");
        Assert.Equal("Huuuuy", estadio.clip.name);
        // ...its cheer when the zombie's blow lands, and the blood of the blow soon goes.
        GolpeDelZombie(EscenasArena.ManoDerecha);
        Assert.NotNull(GameObject.Find("Sangre(Clone)"));
        Motor.Mensaje(zombie, "ReaccionPublicoHuuuy");
        Assert.Equal("Yeahh", estadio.clip.name);
        Motor.Mensaje(zombie, "ReaccionPublicoAtaquePeligroso");
        Assert.True(estadio.loop);
        Motor.Mensaje(zombie, "PararReaccionPublicoAtaquePeligroso");
        Assert.False(estadio.loop);
        Motor.Segundos(0.5f);
        Assert.Null(GameObject.Find("Sangre(Clone)"));
    }

    [Fact]
    public void T33_el_hud_antiguo_se_reescala_a_la_pantalla_y_el_contador_da_los_fps()
    {
        Motor.Pantalla(1600, 960);
        try
        {
            Motor.Cargar(EscenasArena.Antiguo);
            Motor.Segundos(0.6f, 1f / 60f);

            GUIText texto = GameObject.Find("Texto Vida").GetComponent<GUIText>();
            Transform ui = GameObject.Find("Etiqueta").transform;
            Assert.Equal(new Rect(800, 480, 200, 100), GameObject.Find("Boton Golpe").GetComponent<GUITexture>().pixelInset);
            Assert.Equal(40, texto.fontSize);
            Assert.Equal(new Vector2(200, 96), texto.pixelOffset);
            Assert.Equal(new Vector3(800, 480, 0), ui.position);
            Assert.Equal(new Vector3(2, 2, 1), ui.localScale);
            Assert.Equal((60f).ToString("f2"), GameObject.Find("FPS").GetComponent<Text>().text);

            // Libreria's fade, called every frame, carries the text's alpha on toward 0.
            for (int i = 0; i < 60; i++) { Libreria.AparecerObjeto(texto, 0.3f); Motor.Fotograma(); }
            Assert.InRange(texto.color.a, 0f, 0.1f);
        }
        finally { Motor.Pantalla(1280, 720); }
    }
}
