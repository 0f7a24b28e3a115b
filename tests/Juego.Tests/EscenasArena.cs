// The engine's part for the arenas ("Escenario de Combate Tutorial", "Escenario de Combate Coliseo
// Pequeño", the older "Escenario de Combate") and "Proximamente": the objects their scripts look up,
// the prefabs and inspector fields they read, as the scene files would. Art is blank placeholders.
// Prefabs sit under an inactive "Prefabs" object, so they stay out of the scene until spawned.
using UnityEngine;
using UnityEngine.UI;

public static class EscenasArena
{
    public const string Tutorial = "Escenario de Combate Tutorial";
    public const string Pequeno = "Escenario de Combate Coliseo Pequeño";
    public const string Antiguo = "Escenario de Combate";
    public const string Proximamente = "Proximamente";

    /// <summary>The weapons the scenes' prefabs hold, as the bag's sprites name them.</summary>
    public static readonly string[] Armas = { "Llave Tubular", "Porra", "Tacon", "Baston Ligero", "Lanza", "Arco" };
    public const string Zombie = "Zombie Gordo Ultimate";
    // Zombie parts: the offset of each box from the zombie's feet and its size.
    public static readonly Vector3 Cabeza = new Vector3(0, 1.8f, 0), Torso = new Vector3(0, 1.3f, 0),
        PiernaDerecha = new Vector3(-0.2f, 0.6f, 0), PiernaIzquierda = new Vector3(0.2f, 0.6f, 0);
    public static readonly Vector3 ManoDerecha = new Vector3(-0.45f, 1.1f, 0.45f), ManoIzquierda = new Vector3(0.45f, 1.1f, 0.45f);

    static GameObject prefabs;
    static GameObject[] armasPrefab;

    public static void Construir(string escena)
    {
        if (escena == Tutorial || escena == Pequeno) ConstruirArena(escena);
        else if (escena == Antiguo) ConstruirAntiguo();
        else if (escena == Proximamente) Motor.Objeto("Video Presentacion").AddComponent<CargarVideoPresentacion>();
    }

    // ---- pieces ----

    static T Recurso<T>(string nombre) where T : Object { return Motor.Recurso<T>(nombre); }

    static AudioClip Clip(string nombre, float segundos = 0)
    {
        AudioClip c = Recurso<AudioClip>(nombre);
        Motor.DuracionAudio(c, segundos);
        return c;
    }

    static GameObject Sonido(string nombre, GameObject padre = null)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.AddComponent<AudioSource>();
        return go;
    }

    static GameObject Caja(string nombre, GameObject padre, Vector3 posicion, Vector3 tamano, bool disparador, string etiqueta = null)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.transform.localPosition = posicion;
        BoxCollider c = go.AddComponent<BoxCollider>();
        c.isTrigger = disparador;
        Motor.Limites(c, Vector3.zero, tamano);
        if (etiqueta != null) go.tag = etiqueta;
        return go;
    }

    static GameObject Punto(string nombre, GameObject padre, Vector3 posicion)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.transform.localPosition = posicion;
        return go;
    }

    static GameObject Prefab(string nombre)
    {
        return Motor.Objeto(nombre, prefabs);
    }

    static Sprite[] Sprites(params string[] nombres)
    {
        Sprite[] s = new Sprite[nombres.Length];
        for (int i = 0; i < nombres.Length; i++) s[i] = Recurso<Sprite>(nombres[i]);
        return s;
    }

    // ---- the arenas ----

    static void ConstruirArena(string escena)
    {
        bool tutorial = escena == Tutorial;
        prefabs = Motor.Objeto("Prefabs");
        prefabs.SetActive(false);
        PrefabsArmas();
        GameObject zombie = PrefabZombie();
        Vector3 salida = tutorial ? new Vector3(0, 0, -6) : Vector3.zero;

        // Ground: stone outside the main door, sand in the arena (the feet ray reads the tags).
        Caja("Suelo Exterior", null, new Vector3(0, -0.51f, -10), new Vector3(30, 1, 15), false, "Suelo Piedra");
        Caja("Suelo Arena", null, new Vector3(0, -0.51f, 7.5f), new Vector3(30, 1, 20), false, "Suelo Arena");

        Sonidos();
        Hud();
        Camara(tutorial);
        Punto("Pos Camara Muerte Zombie", null, new Vector3(2, 2, 2));
        Motor.Objeto("Puerta_Zombie_2").AddComponent<Animator>();

        GameObject cortina = Escena.Objeto("Cortina");
        AutoGuardado auto = cortina.AddComponent<AutoGuardado>();
        auto.imagenAutoGuardado = Escena.Objeto("Imagen Auto Guardado").GetComponent<Image>();
        auto.imagenCargando = Escena.Objeto("Imagen Cargando").GetComponent<Image>();
        auto.imagenAutoGuardadoEsp = Recurso<Sprite>("Auto Guardado Esp");
        auto.imagenAutoGuardadoIng = Recurso<Sprite>("Auto Guardado Ing");
        auto.imagenAutoGuardadoFra = Recurso<Sprite>("Auto Guardado Fra");
        auto.imagenCargandoEsp = Recurso<Sprite>("Cargando Esp");
        auto.imagenCargandoIng = Recurso<Sprite>("Cargando Ing");
        auto.imagenCargandoFra = Recurso<Sprite>("Cargando Fra");

        Coliseo coliseo = Motor.Objeto("Coliseo").AddComponent<Coliseo>();
        coliseo.posicionPersonaje = Punto("Posicion Personaje", null, salida).transform;
        coliseo.mecanico = PrefabPersonaje("Mecanico");
        coliseo.policia = PrefabPersonaje("Policia");
        coliseo.modelo = PrefabPersonaje("Modelo");
        coliseo.zombieGordo = zombie;
        if (tutorial) Puerta(zombie);
        // In the small coliseum the zombie stands in the arena in the scene file; Coliseo swaps it
        // for a fresh copy of the prefab.
        else Motor.Objeto(Zombie).tag = "Enemigo";
    }

    static void Sonidos()
    {
        foreach (string n in new[] { "Sonido Ambiente", "Sonido Estadio", "Sonido Estadio Zona 1", "Sonido Estadio Zona 2",
                                     "Sonido Pasos", "Sonido Voz Personaje", "Sonido Error" })
            Sonido(n);
    }

    static void Hud()
    {
        GameObject canvas = Escena.Objeto("Canvas Interfaz de Personaje");
        foreach (string n in new[] { "JoystickMovimiento", "Palanca Joystick", "Joystick Base", "Palanca Joystick 2",
                                     "Joystick Base 2", "Franja Negra 1", "Franja Negra 2", "Dinero Disponible", "Arma Recogida",
                                     "Objeto Recogido", "Fondo Arma Recogida", "Fondo Objeto Recogido", "Fondo Cuadro Informativo",
                                     "Texto Cuadro Informativo", "Conjunto Menu Equipo Armas", "Conjunto Menu Equipo Objetos",
                                     "Menu Equipo Armas Padre", "Menu Equipo Objetos Padre", "Boton Pausa", "Boton Pociones",
                                     "Numero de Pociones", "Botones En Accion", "Boton En Golpe", "Boton Movimientos Especiales",
                                     "Base Golpe", "Porcentaje Experiencia", "Numero Vida Actual Personaje", "Valor Aumentado" })
            Escena.Objeto(n, canvas);
        Escena.Objeto("Boton Accion", canvas).AddComponent<PulsarEnBotonAccion>();
        Escena.Objeto("Rotar Camara", canvas).AddComponent<GUITexture>();

        // The fire button of the bow and the spear: its touch area is the GUITexture's inset.
        GameObject disparo = Escena.Objeto("Boton En Disparo", canvas);
        GUITexture textura = disparo.AddComponent<GUITexture>();
        textura.pixelInset = new Rect(1100, 100, 120, 120);
        pulsaBotonEnDisparo p = disparo.AddComponent<pulsaBotonEnDisparo>();
        p.botonEnDisparo = textura;
        p.botonEnDisparoPulsado = Recurso<Texture>("Boton Disparo Pulsado");
        p.botonEnDisparoSinPulsar = Recurso<Texture>("Boton Disparo Sin Pulsar");

        Slider barra = Escena.Objeto("Barra Vida Personaje", canvas).AddComponent<Slider>();
        barra.maxValue = 300;
        barra.value = 300;

        // The weapon bag.
        GameObject botones = Escena.Objeto("Botones Barra Vida", canvas);
        GameObject bolsa = Escena.Objeto("Armas", botones);
        for (int i = 0; i < 9; i++)
        {
            Escena.Objeto("Arma " + i, bolsa);
            Escena.Objeto("Vida Arma " + i, bolsa);
        }
        sincronizarEquipo equipo = botones.AddComponent<sincronizarEquipo>();
        equipo.valorNumeroMaximoArmasBolsa = 9;
        string[] nombres = new string[Armas.Length + 1];
        Armas.CopyTo(nombres, 0);
        nombres[Armas.Length] = "Vacio Bolsa";
        equipo.arraytexturasArmasBolsa = Sprites(nombres);
        equipo.prefabsArmas = armasPrefab;
        equipo.tiempoRecogerEquipoArmas = 3;
        equipo.valorInicialMaximoSubirNivel = 1000;

        // The item bag.
        GameObject objetos = Escena.Objeto("Objetos", botones);
        for (int i = 0; i < 3; i++)
        {
            Escena.Objeto("Objeto " + i, objetos);
            Escena.Objeto("Slot Objeto " + i, objetos);
        }
        pulsaEnBotonPocion pociones = botones.AddComponent<pulsaEnBotonPocion>();
        pociones.valorNumeroMaximoElementosBolsa = 3;
        pociones.arraytexturasObjetosBolsa = Sprites("Roja", "Azul", "Manzana", "Vacio Bolsa");
        pociones.menuEquipoOjetosPadre = GameObject.Find("Menu Equipo Objetos Padre");
        pociones.menuEquipoOjetos = Escena.Objeto("Menu Equipo Objetos", botones);
        pociones.tiempoRecogerEquipoObjetos = 3;
    }

    static void PrefabsArmas()
    {
        armasPrefab = new GameObject[Armas.Length];
        for (int i = 0; i < Armas.Length; i++)
        {
            GameObject arma = Caja(Armas[i], prefabs, Vector3.zero, new Vector3(0.08f, 0.08f, 0.5f), false, "Arma");
            Punto("Punto Sangre " + Armas[i], arma, new Vector3(0, 0, 0.2f));
            armasPrefab[i] = arma;
        }
    }

    static void Camara(bool tutorial)
    {
        GameObject camara = Motor.Objeto("Main Camera");
        camara.tag = "MainCamera";
        camara.transform.position = new Vector3(0, 2, -8);
        camara.AddComponent<Camera>();
        Motor.DuracionClip(camara.AddComponent<Animation>(), "Presentacion Escenario de Combate Tutorial", 12);
        CamaraPersonaje c = camara.AddComponent<CamaraPersonaje>();
        c.rey = Escena.Objeto("Rey");
    }

    /// <summary>The fighter: its hands, spine, feet ray and the points the camera and the spear use.</summary>
    static GameObject PrefabPersonaje(string nombre)
    {
        GameObject p = Prefab(nombre);
        p.tag = "Player";
        p.layer = 2;
        p.AddComponent<Rigidbody>();
        Motor.Limites(p.AddComponent<CapsuleCollider>(), new Vector3(0, 1, 0), new Vector3(0.5f, 2, 0.5f));
        Animator anim = p.AddComponent<Animator>();
        Motor.CapaAnimator(anim, 0, "Locomotion");
        Motor.CapaAnimator(anim, 1, "Locomotion2");

        GameObject espina = Caja("Spine1", p, new Vector3(0, 1.3f, 0), new Vector3(0.3f, 0.4f, 0.3f), false, "espina dorsal");
        espina.layer = 2;
        espina.AddComponent<AudioSource>().clip = Clip("Golpe Recibido", 0.5f);
        Punto("Mano Derecha", p, new Vector3(0.15f, 1.3f, 0.4f)).tag = "Mano Derecha Personaje";
        Punto("Mano Izquierda", p, new Vector3(-0.15f, 1.3f, 0.4f)).tag = "Mano Izquierda Personaje";
        Punto("Cuerpo", p, Vector3.zero).tag = "MeshPlayer";
        foreach (string n in new[] { "CamPos", "Punto Mira", "Posicion Punto Rayo", "ReferenciaAndar", "Trans1Personaje", "Trans2Personaje",
                                     "Flecha", "Cuerda Floja", "Cuerda Tensada" })
            Punto(n, p, new Vector3(0, 1.5f, 0));

        Jugabilidad j = p.AddComponent<Jugabilidad>();
        j.puntoDiparoRayo = Punto("Punto Disparo Rayo", p, new Vector3(0, 0.3f, 0)).transform;
        j.direccionRayo = j.puntoDiparoRayo;
        j.collpieIzquierdo = Punto("Coll Pie Izquierdo", p, Vector3.zero);
        j.collpieDerecho = Punto("Coll Pie Derecho", p, Vector3.zero);
        GameObject lanzaT = Punto("Punto Lanza", p, new Vector3(0.15f, 1.4f, 0.6f));
        lanzaT.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        j.lanzaT = lanzaT.transform;
        j.lanzaP = PrefabLanza();
        j.fuerzaDisparo = 10;
        j.arraySonidoRealizandoGolpeUnaMano = new[] { Clip("Grito Una Mano") };
        j.arraySonidoRealizandoGolpeDosManos = new[] { Clip("Grito Dos Manos") };
        j.arraySonidoRealizandoGolpeArmasPesadas = new[] { Clip("Grito Armas Pesadas") };
        j.sonidoRecibirGolpeDerecho = Clip("Recibir Golpe Derecho");
        j.sonidoRecibirGolpeIzquierdo = Clip("Recibir Golpe Izquierdo");
        j.botonDisparoSinPulsar = Recurso<Sprite>("Boton Disparo Sin Pulsar");
        p.AddComponent<SeltanixPersoanje>();
        return p;
    }

    static Rigidbody PrefabLanza()
    {
        GameObject lanza = Caja("Lanza Disparo", prefabs, Vector3.zero, new Vector3(0.1f, 0.1f, 0.1f), false);
        collLanza c = lanza.AddComponent<collLanza>();
        c.z = 720;
        c.puntaLanza = Punto("Punta Lanza", lanza, new Vector3(0, -0.5f, 0)).transform;
        c.particulaPolvo = Prefab("Polvo Lanza");
        return lanza.AddComponent<Rigidbody>();
    }

    /// <summary>The fat zombie: its bones are the hit boxes (tagged "Enemigo"), the head, torso and
    /// legs carry their hit scripts, the hands theirs, and the root the vision and the steps.</summary>
    static GameObject PrefabZombie()
    {
        GameObject z = Prefab(Zombie);
        z.tag = "Enemigo";
        z.transform.localPosition = new Vector3(0, 0, 5);
        z.transform.localRotation = Quaternion.Euler(0, 180, 0);
        Animator anim = z.AddComponent<Animator>();
        Motor.CapaAnimator(anim, 0, "Golpes");
        z.AddComponent<Rigidbody>();
        Motor.Limites(z.AddComponent<BoxCollider>(), new Vector3(0, 1, 0), new Vector3(0.8f, 2, 0.8f));
        z.AddComponent<generalZombieGordo1>();
        campoVisionZombieGordo1 vision = z.AddComponent<campoVisionZombieGordo1>();
        vision.zombie = z;

        Rigidbody Hueso(string nombre, Vector3 pos, Vector3 tam)
        {
            GameObject h = Caja(nombre, z, pos, tam, true, "Enemigo");
            Rigidbody r = h.AddComponent<Rigidbody>();
            r.isKinematic = true;
            return r;
        }
        Rigidbody cabeza = Hueso("head_00_int", Cabeza, new Vector3(0.36f, 0.36f, 0.36f));
        Rigidbody torso = Hueso("spine_IK_01_int", Torso, new Vector3(0.6f, 0.36f, 0.4f));
        Rigidbody torsoBajo = Hueso("spine_IK_00_int", new Vector3(0, 0.95f, 0), new Vector3(0.6f, 0.26f, 0.4f));
        Rigidbody caderaD = Hueso("r_Hip_int", PiernaDerecha, new Vector3(0.25f, 0.3f, 0.25f));
        Rigidbody rodillaD = Hueso("r_Knee_int", new Vector3(-0.2f, 0.2f, 0), new Vector3(0.25f, 0.3f, 0.25f));
        Rigidbody caderaI = Hueso("l_Hip_int", PiernaIzquierda, new Vector3(0.25f, 0.3f, 0.25f));
        Rigidbody rodillaI = Hueso("l_Knee_int", new Vector3(0.2f, 0.2f, 0), new Vector3(0.25f, 0.3f, 0.25f));
        Rigidbody hombroI = Hueso("l_IK_Shoulder_int", new Vector3(0.45f, 1.4f, 0), new Vector3(0.2f, 0.2f, 0.2f));
        Rigidbody codoI = Hueso("l_IK_Elbow_int", new Vector3(0.45f, 1.1f, 0.15f), new Vector3(0.15f, 0.15f, 0.15f));
        Rigidbody hombroD = Hueso("r_IK_Shoulder_int", new Vector3(-0.45f, 1.4f, 0), new Vector3(0.2f, 0.2f, 0.2f));
        Rigidbody codoD = Hueso("r_IK_Elbow_int", new Vector3(-0.45f, 1.1f, 0.15f), new Vector3(0.15f, 0.15f, 0.15f));
        torso.gameObject.AddComponent<AudioSource>();

        GameObject sangre = Prefab("Sangre");
        sangre.AddComponent<destruirParticulas>().particula = sangre;
        GameObject vocal = Sonido("Vocal Zombie", z), pasos = Sonido("Pasos Zombie", z);

        cabezaZombiGordo1 c = cabeza.gameObject.AddComponent<cabezaZombiGordo1>();
        c.zombie = z; c.campoVisionZombie = z; c.sangre = sangre; c.cabeza = cabeza.gameObject; c.torso = torso.gameObject;
        c.sangreMuerte = Prefab("Charco Sangre Muerte");
        c.sangreSprite = Motor.Objeto("Charco Sangre", z).AddComponent<SpriteRenderer>();
        c.ArrayCharcosSangre = Sprites("Charco 1", "Charco 2");
        c.puntoRayoZombie = Punto("Punto Rayo Zombie", z, new Vector3(0, 1.8f, 0.3f)).transform;
        c.vocalZombie = vocal; c.pasos = pasos;
        c.sondioZombieVocalNormal = Clip("Zombie Vocal Normal"); c.sondioZombieVocalCorriendo = Clip("Zombie Vocal Corriendo");
        c.sondioZombieAtaqueNormal = Clip("Zombie Ataque Normal"); c.sondioZombieAtaquePeligroso = Clip("Zombie Ataque Peligroso");
        c.sonidoYeahh = Clip("Yeahh"); c.sonidoGolpeCabeza = Clip("Golpe Cabeza"); c.sonidoMuerteZombie = Clip("Muerte Zombie");
        c.arraySondioPasosZombie = new[] { Clip("Paso Zombie") };
        c.spine_IK_00_int = torsoBajo; c.spine_IK_01_int = torso; c.head_00_int = cabeza;
        c.l_Hip_int = caderaI; c.l_Knee_int = rodillaI; c.r_Hip_int = caderaD; c.r_Knee_int = rodillaD;
        c.l_IK_Shoulder_int = hombroI; c.l_IK_Elbow_int = codoI; c.r_IK_Shoulder_int = hombroD; c.r_IK_Elbow_int = codoD;

        torsoZombiGordo1 t = torso.gameObject.AddComponent<torsoZombiGordo1>();
        t.zombie = z; t.campoVisionZombie = z; t.sangre = sangre; t.torso = torso.gameObject;
        t.sonidoGolpeTorso = Clip("Golpe Torso"); t.sonidoMuerteTorsoZombie = Clip("Muerte Torso"); t.sonidoYeahh = c.sonidoYeahh;
        t.spine_IK_00_int = torsoBajo; t.spine_IK_01_int = torso; t.head_00_int = cabeza;
        t.l_Hip_int = caderaI; t.l_Knee_int = rodillaI; t.r_Hip_int = caderaD; t.r_Knee_int = rodillaD;
        t.l_IK_Shoulder_int = hombroI; t.l_IK_Elbow_int = codoI; t.r_IK_Shoulder_int = hombroD; t.r_IK_Elbow_int = codoD;

        piernaDerechaZombiGordo1 pd = caderaD.gameObject.AddComponent<piernaDerechaZombiGordo1>();
        pd.zombie = z; pd.campoVisionZombie = z; pd.sangre = sangre; pd.torso = torso.gameObject; pd.piernaDerecha = caderaD.gameObject;
        pd.sonidoGolpePiernas = Clip("Golpe Piernas");
        pd.prueba = Motor.Objeto("Prueba Pierna Derecha", z).AddComponent<GUIText>();
        piernaIzquierdaZombiGordo1 pi = caderaI.gameObject.AddComponent<piernaIzquierdaZombiGordo1>();
        pi.zombie = z; pi.campoVisionZombie = z; pi.sangre = sangre; pi.torso = torso.gameObject; pi.piernaIzquierda = caderaI.gameObject;
        pi.sonidoGolpePiernas = pd.sonidoGolpePiernas;
        pi.prueba = Motor.Objeto("Prueba Pierna Izquierda", z).AddComponent<GUIText>();

        GameObject manoD = Caja("Mano Derecha Zombie", z, ManoDerecha, new Vector3(0.2f, 0.2f, 0.2f), true);
        ManoDerechaZombie md = manoD.AddComponent<ManoDerechaZombie>();
        md.Zombie = z; md.manoDerechaZombie = manoD.transform; md.sangre = sangre;
        GameObject manoI = Caja("Mano Izquierda Zombie", z, ManoIzquierda, new Vector3(0.2f, 0.2f, 0.2f), true);
        ManoIzquierdaZombie mi = manoI.AddComponent<ManoIzquierdaZombie>();
        mi.Zombie = z; mi.manoIzquierdaZombie = manoI.transform; mi.sangre = sangre;

        // The animation events of the zombie's steps and of the crowd.
        PasosZombie pz = z.AddComponent<PasosZombie>();
        pz.pasos = pasos;
        pz.arraySondioPasosZombie = c.arraySondioPasosZombie;
        pz.sonidoHuuuuy = Clip("Huuuuy");
        pz.sonidoYeahh = c.sonidoYeahh;
        pz.sonidoPublicoAtaquePeligroso = Clip("Publico Ataque Peligroso");
        pz.particulaPolvoPasos = Prefab("Polvo Pasos");
        pz.pieDerecho = Punto("Pie Derecho", z, new Vector3(-0.2f, 0, 0)).transform;
        pz.pieIzquierdo = Punto("Pie Izquierdo", z, new Vector3(0.2f, 0, 0)).transform;
        return z;
    }

    /// <summary>The tutorial arena's main door, the cage the zombie comes out of, the scenery it
    /// shows and hides, and the arrow that points at the door.</summary>
    static void Puerta(GameObject zombie)
    {
        GameObject exterior = Motor.Objeto("Objetos Exterior Escenario Tutorial");
        Motor.Objeto("Grada Exterior", exterior);
        GameObject puerta = Motor.Objeto("Puerta Principal Coliseo 1");
        Animation anim = puerta.AddComponent<Animation>();
        Motor.DuracionClip(anim, "Abrir Puerta Principal Coliseo 1", 1.5f);
        Motor.DuracionClip(anim, "Cerrar Puerta Principal Coliseo 1", 1.5f);

        collPuertaPrincipalColiseo1 c = Caja("Coll Puerta Principal Coliseo 1", null, new Vector3(0, 1, -2.5f), new Vector3(4, 2, 1.5f), true)
            .AddComponent<collPuertaPrincipalColiseo1>();
        c.zombieGordo = zombie;
        c.puertaPrincipalColiseo1 = puerta;
        c.puntoInstanciaZombieJaula1 = Punto("Jaula 1", null, new Vector3(0, 0, 12)).transform;
        c.puntoInstanciaZombieJaula2 = Punto("Jaula 2", null, new Vector3(5, 0, 12)).transform;
        c.puntoInstanciaPolvoPuerta = Punto("Polvo Puerta", null, new Vector3(0, 0, -2.5f)).transform;
        c.particulasDePolvo = Prefab("Particulas Polvo Puerta");
        c.sonidoPuerta = Sonido("Sonido Puerta");
        c.sonidoPuertaAbriendose = Clip("Puerta Abriendose");
        c.sonidoPuertaCerrandose = Clip("Puerta Cerrandose");
        c.sonidoReaccionSalir = Clip("Reaccion Salir");
        c.sonidoEuforico = Clip("Euforico");
        c.sonidoBoooo = Clip("Boooo");
        c.tiempoEsperaSinGolpe = 3;
        c.objetosInteriorEscenarioCombateTutorial = Motor.Objeto("Objetos Interior Escenario Tutorial");
        c.objetosPalcoExterior = Motor.Objeto("Objetos Palco Exterior");

        GameObject flecha = Caja("Flecha Indicadora Puerta", null, new Vector3(0, 1, -3.5f), new Vector3(1, 2, 1), true);
        FlechaIndicadoraTutorial f = flecha.AddComponent<FlechaIndicadoraTutorial>();
        f.flechaIndicadora = Punto("Modelo Flecha Indicadora", flecha, new Vector3(0, 1, 0));
    }

    // ---- the older arena: one zombie whose parts share one life ----

    static void ConstruirAntiguo()
    {
        Caja("Suelo Arena", null, new Vector3(0, -0.51f, 0), new Vector3(30, 1, 30), false, "Suelo Arena");
        GameObject camara = Motor.Objeto("Main Camera");
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>();

        GameObject p = Motor.Objeto("Mecanico");
        p.tag = "Player";
        p.layer = 2;
        Animator anim = p.AddComponent<Animator>();
        Motor.CapaAnimator(anim, 1, "Locomotion2");
        Caja("Spine1", p, new Vector3(0, 1.3f, 0), new Vector3(0.3f, 0.4f, 0.3f), false, "espina dorsal").layer = 2;
        GameObject mano = Punto("Mano Derecha", p, new Vector3(0.15f, 1.3f, 0.4f));
        LocomotionPlayer l = p.AddComponent<LocomotionPlayer>();
        l.manoDerecha = mano.transform;
        l.manoIzquierda = Punto("Mano Izquierda", p, new Vector3(-0.15f, 1.3f, 0.4f)).transform;
        // The weapon in the hand; the older parts read its name as it is.
        l.arma = Caja("Llave Tubular", mano, new Vector3(0, 0.1f, 0.05f), new Vector3(0.08f, 0.08f, 0.5f), false, "Arma");
        l.arma2 = l.arma;
        p.AddComponent<SeltanixPersoanje>();

        GameObject z = Motor.Objeto("Zombie Gordo");
        z.tag = "Enemigo";
        z.transform.position = new Vector3(0, 0, 5);
        z.transform.rotation = Quaternion.Euler(0, 180, 0);
        z.AddComponent<Animator>();
        z.AddComponent<Rigidbody>();
        z.AddComponent<generalZombieGordo>();
        z.AddComponent<campoVisionZombieGordo>();
        GameObject torso = Caja("Torso Zombie", z, Torso, new Vector3(0.6f, 0.36f, 0.4f), true, "Enemigo");
        torso.AddComponent<AudioSource>().clip = Clip("Golpe Torso", 0.3f);
        GameObject cabeza = Caja("Cabeza Zombie", z, Cabeza, new Vector3(0.36f, 0.36f, 0.36f), true, "Enemigo");
        GameObject piernaD = Caja("Pierna Derecha Zombie", z, PiernaDerecha, new Vector3(0.25f, 0.3f, 0.25f), true, "Enemigo");
        GameObject piernaI = Caja("Pierna Izquierda Zombie", z, PiernaIzquierda, new Vector3(0.25f, 0.3f, 0.25f), true, "Enemigo");
        foreach (MonoBehaviour m in new MonoBehaviour[] { cabeza.AddComponent<cabezaZombiGordo>(), torso.AddComponent<torsoZombiGordo>(),
                                                          piernaD.AddComponent<piernaDerechaZombiGordo>(), piernaI.AddComponent<piernaIzquierdaZombiGordo>() })
        {
            foreach (var (campo, valor) in new (string, GameObject)[] { ("torso", torso), ("cabeza", cabeza), ("piernaDerecha", piernaD),
                                                                       ("piernaIzquierda", piernaI), ("zombieGordo", z) })
                m.GetType().GetField(campo)?.SetValue(m, valor);
            Escena.Rellenar(m);
        }

        // The newer zombie standing behind the fighter, which campoVisionPersonaje also watches.
        GameObject otro = Motor.Objeto(Zombie);
        otro.transform.position = new Vector3(0, 0, -5);
        otro.AddComponent<Animator>();
        otro.AddComponent<generalZombieGordo1>();
        Motor.Objeto("Campo Vision Personaje").AddComponent<campoVisionPersonaje>();
    }
}
