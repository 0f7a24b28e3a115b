// The engine's part for the arenas ("Escenario de Combate Tutorial", the three "Escenario de Combate
// Coliseo ..." scenes, the older "Escenario de Combate") and "Proximamente": the objects their
// scripts look up, the prefabs and inspector fields they read, as the scene files would. Art is blank
// placeholders. The fighters, weapons, camera and HUD are the shared prefabs (Prefabs).
using UnityEngine;
using UnityEngine.UI;
using static Prefabs;

/// <summary>
/// Construir picks a builder by scene name. The four coliseum-style arenas share ConstruirArena,
/// the older arena has its own builder, and Proximamente gets only an object carrying the
/// presentation video loader.
/// </summary>
public static class EscenasArena
{
    /// <summary>
    /// These strings are the exact scene names that Escenas.Construir switches on and that
    /// Construir below compares, so renaming one means changing it in both places.
    /// </summary>
    public const string Tutorial = "Escenario de Combate Tutorial";
    public const string Pequeno = "Escenario de Combate Coliseo Pequeño";
    public const string Mediano = "Escenario de Combate Coliseo Mediano";
    public const string Grande = "Escenario de Combate Coliseo Grande";
    public const string Antiguo = "Escenario de Combate";
    public const string Proximamente = "Proximamente";

    /// <summary>
    /// The newer zombie's object name, used both for the prefab copy in PrefabZombie and for the
    /// object fetched by name in the small coliseum and in the older arena.
    /// </summary>
    public const string Zombie = "Zombie Gordo Ultimate";
    // Zombie parts: the offset of each box from the zombie's feet and its size.
    public static readonly Vector3 Cabeza = new Vector3(0, 1.8f, 0), Torso = new Vector3(0, 1.3f, 0),
        PiernaDerecha = new Vector3(-0.2f, 0.6f, 0), PiernaIzquierda = new Vector3(0.2f, 0.6f, 0);
    /// <summary>
    /// The hands sit 0.45 along z, while every body part above sits at z 0, so the hands stand out
    /// ahead of the body boxes at about elbow height (1.1).
    /// </summary>
    public static readonly Vector3 ManoDerecha = new Vector3(-0.45f, 1.1f, 0.45f), ManoIzquierda = new Vector3(0.45f, 1.1f, 0.45f);

    /// <summary>
    /// Any name outside the six constants builds nothing here.
    /// </summary>
    public static void Construir(string escena)
    {
        if (escena == Tutorial || escena == Pequeno || escena == Mediano || escena == Grande) ConstruirArena(escena);
        else if (escena == Antiguo) ConstruirAntiguo();
        else if (escena == Proximamente) Motor.Objeto("Video Presentacion").AddComponent<CargarVideoPresentacion>();
    }

    // ---- pieces ----

    static T Recurso<T>(string nombre) where T : Object { return Motor.Recurso<T>(nombre); }
    /// <summary>
    /// An empty named object with an AudioSource, placed under padre when one is given. No clip is
    /// assigned here, so callers pass the object to a script field or set the clip themselves.
    /// </summary>
    static GameObject Sonido(string nombre, GameObject padre = null)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.AddComponent<AudioSource>();
        return go;
    }

    // ---- the arenas ----

    static void ConstruirArena(string escena)
    {
        // The tutorial flag picks the fighter's start point and decides whether the main door and
        // its machinery are built (Puerta).
        bool tutorial = escena == Tutorial;
        Prefabs.Empezar();
        GameObject zombie = PrefabZombie();
        // The tutorial fighter starts at z -6 on the stone outside the door, while the coliseums
        // start it at the origin on the sand. The door sits at z -2.5, where the two floors meet.
        Vector3 salida = tutorial ? new Vector3(0, 0, -6) : Vector3.zero;

        // Ground: stone outside the main door, sand in the arena (the feet ray reads the tags).
        Caja("Suelo Exterior", null, new Vector3(0, -0.51f, -10), new Vector3(30, 1, 15), false, "Suelo Piedra");
        // The stone floor spans z -17.5 to -2.5 (centre -10, depth 15) and the sand spans -2.5 to
        // 17.5 (centre 7.5, depth 20), so they meet at the door line. Both are 1 high with centre
        // y -0.51, so their tops sit at y -0.01, just under feet at y 0.
        Caja("Suelo Arena", null, new Vector3(0, -0.51f, 7.5f), new Vector3(30, 1, 20), false, "Suelo Arena");

        // Four ambient sound objects at the scene root, with no clips set.
        Sonidos();
        Prefabs.Controles(true);
        // For each black band, the clip name is built from the band's name; for example "Franja
        // Negra 1" gives "Animacion Franja Negra 1 Cerrar". It is passed to Motor.DuracionClip
        // with the value 1.
        foreach (string franja in new[] { "Franja Negra 1", "Franja Negra 2" })
            Motor.DuracionClip(Escena.Objeto(franja).animation, "Animacion " + franja + " Cerrar", 1);
        Prefabs.Interfaz(9, 3, 1000);
        // The camera starts 2 up and at z -8, behind both possible start points (z -6 and 0).
        CamaraPersonaje camara = Prefabs.Camara(new Vector3(0, 2, -8));
        // All four arenas use the clip named after the tutorial scene for the camera's intro,
        // passed with the value 12.
        Motor.DuracionClip(camara.animation, "Presentacion Escenario de Combate Tutorial", 12);
        // The king is taken from the scene objects and handed to the camera. His rising clip is
        // then set on his own animation.
        camara.rey = Escena.Objeto("Rey");
        Motor.DuracionClip(camara.rey.animation, "Rey levantandose", 2);
        // GameObject.Find only returns active objects already in the scene, so this object must
        // exist and be active by now. Otherwise Find returns null and the transform access throws.
        GameObject.Find("Pos Camara Muerte Zombie").transform.position = new Vector3(2, 2, 2);
        // The zombies' cage: its clip ("Abrir Jaula 2", "Cerrar Jaula 2") sounds it by its events.
        GameObject jaula = Motor.Objeto("Puerta_Zombie_2");
        // The cage needs an Animator on the same object for the clip events that reach
        // SonidoJaulas.
        jaula.AddComponent<Animator>();
        SonidoJaulas sonidoJaulas = jaula.AddComponent<SonidoJaulas>();
        // The cage's sound source is a child of the cage, so it plays from the cage's position.
        sonidoJaulas.sonidoJaula = Sonido("Sonido Jaula", jaula);
        // Opening and closing clips both get the value 1.5, the same as the main door's clips in
        // Puerta.
        sonidoJaulas.sonidoJaulaAbriendose = Clip("Jaula Abriendose", 1.5f);
        sonidoJaulas.sonidoJaulaCerrandose = Clip("Jaula Cerrandose", 1.5f);
        // The crowd's stands: their texture swings up and down.
        GameObject gradas = Motor.Objeto("Gradas Publico");
        // Publico moves a texture, which lives on a renderer, so the stands object gets a
        // MeshRenderer alongside it.
        gradas.AddComponent<MeshRenderer>();
        Publico publico = gradas.AddComponent<Publico>();
        publico.tiempo = 0.5f;
        publico.desplazamientoPublico = 0.1f;

        // The auto-save script goes on the scene's curtain object.
        GameObject cortina = Escena.Objeto("Cortina");
        AutoGuardado auto = cortina.AddComponent<AutoGuardado>();
        // The auto-save image comes from a scene object's Image component.
        auto.imagenAutoGuardado = Escena.Objeto("Imagen Auto Guardado").GetComponent<Image>();
        // Shown only by ActivarPantallaAutoGuandando in "Menu": hidden in the arenas.
        auto.imagenCargando = Escena.Objeto("Imagen Cargando", null, false).GetComponent<Image>();
        // Six sprites, one per image and language (Esp, Ing, Fra), so the script can swap both
        // images to match the chosen language.
        auto.imagenAutoGuardadoEsp = Recurso<Sprite>("Auto Guardado Esp");
        auto.imagenAutoGuardadoIng = Recurso<Sprite>("Auto Guardado Ing");
        auto.imagenAutoGuardadoFra = Recurso<Sprite>("Auto Guardado Fra");
        auto.imagenCargandoEsp = Recurso<Sprite>("Cargando Esp");
        auto.imagenCargandoIng = Recurso<Sprite>("Cargando Ing");
        auto.imagenCargandoFra = Recurso<Sprite>("Cargando Fra");

        // Coliseo receives the start point, the three fighters and the zombie built above.
        Coliseo coliseo = Motor.Objeto("Coliseo").AddComponent<Coliseo>();
        // The start point is built at salida: (0, 0, -6) in the tutorial, the origin in the
        // coliseums.
        coliseo.posicionPersonaje = Punto("Posicion Personaje", null, salida).transform;
        // One fighter per character in the choice scene (mechanic, police officer, model), built
        // from the shared Prefabs.
        coliseo.mecanico = Prefabs.Personaje("Mecanico");
        coliseo.policia = Prefabs.Personaje("Policia");
        coliseo.modelo = Prefabs.Personaje("Modelo");
        // The same zombie object returned by PrefabZombie, which Puerta also receives in the
        // tutorial.
        coliseo.zombieGordo = zombie;
        // Only the tutorial builds the door, the cage points and the door's gears.
        if (tutorial) Puerta(zombie);
        // In the small coliseum the zombie stands in the arena in the scene file; Coliseo swaps it
        // for a fresh copy of the prefab.
        else Motor.Objeto(Zombie).tag = "Enemigo";
    }

    /// <summary>
    /// Each call goes through Sonido, so every object gets an AudioSource without a clip.
    /// </summary>
    static void Sonidos()
    {
        foreach (string n in new[] { "Sonido Ambiente", "Sonido Estadio", "Sonido Estadio Zona 1", "Sonido Estadio Zona 2" })
            Sonido(n);
    }

    /// <summary>The fat zombie: its bones are the hit boxes (tagged "Enemigo"), the head, torso and
    /// legs carry their hit scripts, the hands theirs, and the root the vision and the steps.</summary>
    static GameObject PrefabZombie()
    {
        // The root is tagged "Enemigo" as well as each bone box, so hits on either carry the enemy
        // tag.
        GameObject z = Prefab(Zombie);
        z.tag = "Enemigo";
        // It stands 5 ahead on the sand. The 180° turn about y points its forward (+z) to -z,
        // toward both start points.
        z.transform.localPosition = new Vector3(0, 0, 5);
        z.transform.localRotation = Quaternion.Euler(0, 180, 0);
        Animator anim = z.AddComponent<Animator>();
        Motor.CapaAnimator(anim, 0, "Golpes");
        z.AddComponent<Rigidbody>();
        // Motor.Limites gets centre (0, 1, 0) and size (0.8, 2, 0.8), so the root box runs from
        // the feet (y 0) up to y 2 and is 0.8 wide.
        Motor.Limites(z.AddComponent<BoxCollider>(), new Vector3(0, 1, 0), new Vector3(0.8f, 2, 0.8f));
        z.AddComponent<generalZombieGordo1>();
        campoVisionZombieGordo1 vision = z.AddComponent<campoVisionZombieGordo1>();
        // The vision script lives on the root itself. The head, torso and leg scripts below are
        // therefore given z as their campoVisionZombie.
        vision.zombie = z;

        // Each bone is a box under z tagged "Enemigo", with a kinematic Rigidbody. Physics does
        // not move a kinematic body, so it stays where it is set instead of falling.
        Rigidbody Hueso(string nombre, Vector3 pos, Vector3 tam)
        {
            GameObject h = Caja(nombre, z, pos, tam, true, "Enemigo");
            Rigidbody r = h.AddComponent<Rigidbody>();
            r.isKinematic = true;
            return r;
        }
        // The head box is 0.36 on each side and centred 1.8 up, so it spans y 1.62 to 1.98, just
        // inside the root box's top at y 2.
        Rigidbody cabeza = Hueso("head_00_int", Cabeza, new Vector3(0.36f, 0.36f, 0.36f));
        Rigidbody torso = Hueso("spine_IK_01_int", Torso, new Vector3(0.6f, 0.36f, 0.4f));
        // The lower spine is centred at 0.95 and 0.26 high (y 0.82 to 1.08), just below the upper
        // torso at 1.3 ± 0.18 (y 1.12 to 1.48).
        Rigidbody torsoBajo = Hueso("spine_IK_00_int", new Vector3(0, 0.95f, 0), new Vector3(0.6f, 0.26f, 0.4f));
        Rigidbody caderaD = Hueso("r_Hip_int", PiernaDerecha, new Vector3(0.25f, 0.3f, 0.25f));
        // Each knee sits 0.4 under its hip (y 0.2 against 0.6), at the same x (-0.2 right, 0.2
        // left).
        Rigidbody rodillaD = Hueso("r_Knee_int", new Vector3(-0.2f, 0.2f, 0), new Vector3(0.25f, 0.3f, 0.25f));
        Rigidbody caderaI = Hueso("l_Hip_int", PiernaIzquierda, new Vector3(0.25f, 0.3f, 0.25f));
        Rigidbody rodillaI = Hueso("l_Knee_int", new Vector3(0.2f, 0.2f, 0), new Vector3(0.25f, 0.3f, 0.25f));
        // The shoulders are at y 1.4 and x ±0.45. The elbows are 0.3 lower and 0.15 forward, and
        // the hands (class fields) are at elbow height, 0.3 further forward again.
        Rigidbody hombroI = Hueso("l_IK_Shoulder_int", new Vector3(0.45f, 1.4f, 0), new Vector3(0.2f, 0.2f, 0.2f));
        Rigidbody codoI = Hueso("l_IK_Elbow_int", new Vector3(0.45f, 1.1f, 0.15f), new Vector3(0.15f, 0.15f, 0.15f));
        Rigidbody hombroD = Hueso("r_IK_Shoulder_int", new Vector3(-0.45f, 1.4f, 0), new Vector3(0.2f, 0.2f, 0.2f));
        Rigidbody codoD = Hueso("r_IK_Elbow_int", new Vector3(-0.45f, 1.1f, 0.15f), new Vector3(0.15f, 0.15f, 0.15f));
        torso.gameObject.AddComponent<AudioSource>();

        // One blood object is shared by the head, torso, legs and both hands. destruirParticulas
        // is given that same object as its particula.
        GameObject sangre = Prefab("Sangre");
        sangre.AddComponent<destruirParticulas>().particula = sangre;
        // Two sound objects under the zombie: the voice, used by the head script, and the steps,
        // shared by the head script and PasosZombie.
        GameObject vocal = Sonido("Vocal Zombie", z), pasos = Sonido("Pasos Zombie", z);

        cabezaZombiGordo1 c = cabeza.gameObject.AddComponent<cabezaZombiGordo1>();
        c.zombie = z; c.campoVisionZombie = z; c.sangre = sangre; c.cabeza = cabeza.gameObject; c.torso = torso.gameObject;
        c.sangreMuerte = Prefab("Charco Sangre Muerte");
        // The blood pool sprite is drawn by a SpriteRenderer on its own child of the zombie, with
        // two pool sprites to choose from.
        c.sangreSprite = Motor.Objeto("Charco Sangre", z).AddComponent<SpriteRenderer>();
        c.ArrayCharcosSangre = Sprites("Charco 1", "Charco 2");
        // The ray point sits at head height (1.8) and 0.3 forward of the zombie's centre.
        c.puntoRayoZombie = Punto("Punto Rayo Zombie", z, new Vector3(0, 1.8f, 0.3f)).transform;
        c.vocalZombie = vocal; c.pasos = pasos;
        c.sondioZombieVocalNormal = Clip("Zombie Vocal Normal"); c.sondioZombieVocalCorriendo = Clip("Zombie Vocal Corriendo");
        c.sondioZombieAtaqueNormal = Clip("Zombie Ataque Normal"); c.sondioZombieAtaquePeligroso = Clip("Zombie Ataque Peligroso");
        c.sonidoYeahh = Clip("Yeahh"); c.sonidoGolpeCabeza = Clip("Golpe Cabeza"); c.sonidoMuerteZombie = Clip("Muerte Zombie");
        // A one-element array. PasosZombie later gets this same array instance, so a change to its
        // contents shows in both scripts.
        c.arraySondioPasosZombie = new[] { Clip("Paso Zombie") };
        // The head and torso scripts both get all eleven bone bodies, in the same field order.
        c.spine_IK_00_int = torsoBajo; c.spine_IK_01_int = torso; c.head_00_int = cabeza;
        c.l_Hip_int = caderaI; c.l_Knee_int = rodillaI; c.r_Hip_int = caderaD; c.r_Knee_int = rodillaD;
        c.l_IK_Shoulder_int = hombroI; c.l_IK_Elbow_int = codoI; c.r_IK_Shoulder_int = hombroD; c.r_IK_Elbow_int = codoD;

        torsoZombiGordo1 t = torso.gameObject.AddComponent<torsoZombiGordo1>();
        t.zombie = z; t.campoVisionZombie = z; t.sangre = sangre; t.torso = torso.gameObject;
        // The cheer clip is the instance already given to the head script, not a second load.
        t.sonidoGolpeTorso = Clip("Golpe Torso"); t.sonidoMuerteTorsoZombie = Clip("Muerte Torso"); t.sonidoYeahh = c.sonidoYeahh;
        t.spine_IK_00_int = torsoBajo; t.spine_IK_01_int = torso; t.head_00_int = cabeza;
        t.l_Hip_int = caderaI; t.l_Knee_int = rodillaI; t.r_Hip_int = caderaD; t.r_Knee_int = rodillaD;
        t.l_IK_Shoulder_int = hombroI; t.l_IK_Elbow_int = codoI; t.r_IK_Shoulder_int = hombroD; t.r_IK_Elbow_int = codoD;

        // Only the hip boxes carry leg scripts; the knee boxes get none. Each leg script also gets
        // a GUIText on its own child object.
        piernaDerechaZombiGordo1 pd = caderaD.gameObject.AddComponent<piernaDerechaZombiGordo1>();
        pd.zombie = z; pd.campoVisionZombie = z; pd.sangre = sangre; pd.torso = torso.gameObject; pd.piernaDerecha = caderaD.gameObject;
        pd.sonidoGolpePiernas = Clip("Golpe Piernas");
        pd.prueba = Motor.Objeto("Prueba Pierna Derecha", z).AddComponent<GUIText>();
        piernaIzquierdaZombiGordo1 pi = caderaI.gameObject.AddComponent<piernaIzquierdaZombiGordo1>();
        pi.zombie = z; pi.campoVisionZombie = z; pi.sangre = sangre; pi.torso = torso.gameObject; pi.piernaIzquierda = caderaI.gameObject;
        // The left leg reuses the right leg's hit clip.
        pi.sonidoGolpePiernas = pd.sonidoGolpePiernas;
        pi.prueba = Motor.Objeto("Prueba Pierna Izquierda", z).AddComponent<GUIText>();

        // The hands are boxes without a tag argument and without a Rigidbody, unlike the bones.
        // Each hand script gets its own transform and the shared blood.
        GameObject manoD = Caja("Mano Derecha Zombie", z, ManoDerecha, new Vector3(0.2f, 0.2f, 0.2f), true);
        ManoDerechaZombie md = manoD.AddComponent<ManoDerechaZombie>();
        md.Zombie = z; md.manoDerechaZombie = manoD.transform; md.sangre = sangre;
        GameObject manoI = Caja("Mano Izquierda Zombie", z, ManoIzquierda, new Vector3(0.2f, 0.2f, 0.2f), true);
        ManoIzquierdaZombie mi = manoI.AddComponent<ManoIzquierdaZombie>();
        mi.Zombie = z; mi.manoIzquierdaZombie = manoI.transform; mi.sangre = sangre;

        // The animation events of the zombie's steps and of the crowd.
        PasosZombie pz = z.AddComponent<PasosZombie>();
        pz.pasos = pasos;
        // Same array instance as the head script's (see above), and the same cheer clip.
        pz.arraySondioPasosZombie = c.arraySondioPasosZombie;
        pz.sonidoHuuuuy = Clip("Huuuuy");
        pz.sonidoYeahh = c.sonidoYeahh;
        pz.sonidoPublicoAtaquePeligroso = Clip("Publico Ataque Peligroso");
        pz.particulaPolvoPasos = Prefab("Polvo Pasos");
        // The feet points are at ground level (y 0), under the hips (x -0.2 right, 0.2 left).
        pz.pieDerecho = Punto("Pie Derecho", z, new Vector3(-0.2f, 0, 0)).transform;
        pz.pieIzquierdo = Punto("Pie Izquierdo", z, new Vector3(0.2f, 0, 0)).transform;
        // ConstruirArena hands this object to Coliseo and, in the tutorial, to Puerta.
        return z;
    }

    /// <summary>The tutorial arena's main door, the cage the zombie comes out of, the scenery it
    /// shows and hides, the door's gears and the arrow that points at the door.</summary>
    static void Puerta(GameObject zombie)
    {
        // The outer scenery container, with the outer stand as its child.
        GameObject exterior = Motor.Objeto("Objetos Exterior Escenario Tutorial");
        Motor.Objeto("Grada Exterior", exterior);
        GameObject puerta = Motor.Objeto("Puerta Principal Coliseo 1");
        // The door uses a legacy Animation with its opening and closing clips, each given the
        // value 1.5.
        Animation anim = puerta.AddComponent<Animation>();
        Motor.DuracionClip(anim, "Abrir Puerta Principal Coliseo 1", 1.5f);
        Motor.DuracionClip(anim, "Cerrar Puerta Principal Coliseo 1", 1.5f);

        // The door box is centred at (0, 1, -2.5) with size (4, 2, 1.5), so it covers x -2 to 2
        // and z -3.25 to -1.75. That straddles the stone and sand border between the fighter's
        // start at z -6 and the arena.
        collPuertaPrincipalColiseo1 c = Caja("Coll Puerta Principal Coliseo 1", null, new Vector3(0, 1, -2.5f), new Vector3(4, 2, 1.5f), true)
            .AddComponent<collPuertaPrincipalColiseo1>();
        c.zombieGordo = zombie;
        c.puertaPrincipalColiseo1 = puerta;
        // Both cage points are 12 into the arena, one on the centre line and one 5 to the side.
        c.puntoInstanciaZombieJaula1 = Punto("Jaula 1", null, new Vector3(0, 0, 12)).transform;
        c.puntoInstanciaZombieJaula2 = Punto("Jaula 2", null, new Vector3(5, 0, 12)).transform;
        // The door's dust rises at the door line, z -2.5, on the ground.
        c.puntoInstanciaPolvoPuerta = Punto("Polvo Puerta", null, new Vector3(0, 0, -2.5f)).transform;
        c.particulasDePolvo = Prefab("Particulas Polvo Puerta");
        // The door's sound source is a root object, not a child of the door.
        c.sonidoPuerta = Sonido("Sonido Puerta");
        c.sonidoPuertaAbriendose = Clip("Puerta Abriendose");
        c.sonidoPuertaCerrandose = Clip("Puerta Cerrandose");
        c.sonidoReaccionSalir = Clip("Reaccion Salir");
        c.sonidoEuforico = Clip("Euforico");
        c.sonidoBoooo = Clip("Boooo");
        c.tiempoEsperaSinGolpe = 3;
        c.objetosInteriorEscenarioCombateTutorial = Motor.Objeto("Objetos Interior Escenario Tutorial");
        c.objetosPalcoExterior = Motor.Objeto("Objetos Palco Exterior");

        // The door's machinery: five gears turning beside it.
        RuedaDentada ruedas = Motor.Objeto("Mecanismo Puerta Principal Coliseo 1").AddComponent<RuedaDentada>();
        // The gear speeds alternate in sign (+30, -45, +30, -60, +90), so each gear is set against
        // the one before it.
        ruedas.velocidadRueda1 = 30;
        ruedas.velocidadRueda2 = -45;
        ruedas.velocidadRueda3 = 30;
        ruedas.velocidadRueda4 = -60;
        ruedas.velocidadRueda5 = 90;
        Escena.Rellenar(ruedas);

        // The arrow box is centred at z -3.5, between the start point (z -6) and the door (z
        // -2.5), and spans y 0 to 2.
        GameObject flecha = Caja("Flecha Indicadora Puerta", null, new Vector3(0, 1, -3.5f), new Vector3(1, 2, 1), true);
        FlechaIndicadoraTutorial f = flecha.AddComponent<FlechaIndicadoraTutorial>();
        // The arrow model sits 1 above the box's centre, so 2 above the ground.
        f.flechaIndicadora = Punto("Modelo Flecha Indicadora", flecha, new Vector3(0, 1, 0));
    }

    // ---- the older arena: one zombie whose parts share one life ----

    static void ConstruirAntiguo()
    {
        // A single 30 × 30 sand floor centred on the origin (z -15 to 15). There is no stone and
        // no door here.
        Caja("Suelo Arena", null, new Vector3(0, -0.51f, 0), new Vector3(30, 1, 30), false, "Suelo Arena");
        // This arena builds its own camera instead of using the shared Prefabs camera.
        GameObject camara = Motor.Objeto("Main Camera");
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>();

        GameObject p = Motor.Objeto("Mecanico");
        p.tag = "Player";
        // Layer 2 is Unity's built-in "Ignore Raycast" layer, so default raycasts pass through the
        // fighter. The spine box below is put on the same layer.
        p.layer = 2;
        Animator anim = p.AddComponent<Animator>();
        Motor.CapaAnimator(anim, 1, "Locomotion2");
        // The spine box is tagged "espina dorsal" and sits at chest height (1.3).
        Caja("Spine1", p, new Vector3(0, 1.3f, 0), new Vector3(0.3f, 0.4f, 0.3f), false, "espina dorsal").layer = 2;
        // The two hand points sit at x +0.15 (right) and -0.15 (left), 1.3 up and 0.4 forward.
        GameObject mano = Punto("Mano Derecha", p, new Vector3(0.15f, 1.3f, 0.4f));
        LocomotionPlayer l = p.AddComponent<LocomotionPlayer>();
        l.manoDerecha = mano.transform;
        l.manoIzquierda = Punto("Mano Izquierda", p, new Vector3(-0.15f, 1.3f, 0.4f)).transform;
        // The weapon in the hand; the older parts read its name as it is.
        l.arma = Caja("Llave Tubular", mano, new Vector3(0, 0.1f, 0.05f), new Vector3(0.08f, 0.08f, 0.5f), false, "Arma");
        // Both weapon fields point to the same object.
        l.arma2 = l.arma;
        p.AddComponent<SeltanixPersoanje>();

        // The older zombie stands where the newer one does in the coliseums, (0, 0, 5) and turned
        // to face -z. Unlike that one, it has no box on its root and no bones.
        GameObject z = Motor.Objeto("Zombie Gordo");
        z.tag = "Enemigo";
        z.transform.position = new Vector3(0, 0, 5);
        z.transform.rotation = Quaternion.Euler(0, 180, 0);
        z.AddComponent<Animator>();
        z.AddComponent<Rigidbody>();
        z.AddComponent<generalZombieGordo>();
        z.AddComponent<campoVisionZombieGordo>();
        // The part boxes reuse the class offsets and the same sizes as the newer zombie's head,
        // torso and hip boxes.
        GameObject torso = Caja("Torso Zombie", z, Torso, new Vector3(0.6f, 0.36f, 0.4f), true, "Enemigo");
        // The torso's AudioSource gets its hit clip directly, passed with the value 0.3.
        torso.AddComponent<AudioSource>().clip = Clip("Golpe Torso", 0.3f);
        GameObject cabeza = Caja("Cabeza Zombie", z, Cabeza, new Vector3(0.36f, 0.36f, 0.36f), true, "Enemigo");
        GameObject piernaD = Caja("Pierna Derecha Zombie", z, PiernaDerecha, new Vector3(0.25f, 0.3f, 0.25f), true, "Enemigo");
        GameObject piernaI = Caja("Pierna Izquierda Zombie", z, PiernaIzquierda, new Vector3(0.25f, 0.3f, 0.25f), true, "Enemigo");
        foreach (MonoBehaviour m in new MonoBehaviour[] { cabeza.AddComponent<cabezaZombiGordo>(), torso.AddComponent<torsoZombiGordo>(),
                                                          piernaD.AddComponent<piernaDerechaZombiGordo>(), piernaI.AddComponent<piernaIzquierdaZombiGordo>() })
        {
            // Each part script gets by reflection whichever of these five public fields it
            // declares. GetField returns null for a name the type lacks, and ?. then skips the
            // assignment.
            foreach (var (campo, valor) in new (string, GameObject)[] { ("torso", torso), ("cabeza", cabeza), ("piernaDerecha", piernaD),
                                                                       ("piernaIzquierda", piernaI), ("zombieGordo", z) })
                m.GetType().GetField(campo)?.SetValue(m, valor);
            // Called after the reflected fields are set, once per part script.
            Escena.Rellenar(m);
        }

        // The newer zombie standing behind the fighter, which campoVisionPersonaje also watches.
        GameObject otro = Motor.Objeto(Zombie);
        // At z -5, on the opposite side of the origin from the older zombie at z 5.
        otro.transform.position = new Vector3(0, 0, -5);
        otro.AddComponent<Animator>();
        otro.AddComponent<generalZombieGordo1>();
        // The fighter's vision script sits on its own root object, not on the fighter.
        Motor.Objeto("Campo Vision Personaje").AddComponent<campoVisionPersonaje>();

        // The older HUD, laid out for 800 x 480 and scaled to the screen, and the frame counter.
        GUITexture boton = Motor.Objeto("Boton Golpe").AddComponent<GUITexture>();
        // In the 800 × 480 layout, (400, 240) is the screen's centre, so the button's lower-left
        // corner sits there with a size of 100 × 50. rescalarTextura adapts it to the real screen.
        boton.pixelInset = new Rect(400, 240, 100, 50);
        boton.gameObject.AddComponent<rescalarTextura>();
        GUIText texto = Motor.Objeto("Texto Vida").AddComponent<GUIText>();
        texto.fontSize = 20;
        // The life text is offset (100, 48) in the same 800 × 480 layout, scaled by
        // rescalarGuitext.
        texto.pixelOffset = new Vector2(100, 48);
        texto.gameObject.AddComponent<rescalarGuitext>();
        GameObject etiqueta = Escena.Objeto("Etiqueta");
        // The label is also placed at the layout's centre (400, 240), scaled by rescalarTexturaUI.
        etiqueta.transform.position = new Vector3(400, 240, 0);
        etiqueta.AddComponent<rescalarTexturaUI>();
        Escena.Objeto("FPS").AddComponent<FPS>();
    }
}
