// The engine's part of what several scenes share as one prefab in the game: the three characters,
// the weapons, the follow camera and the HUD ("Canvas Interfaz de Personaje") with its controls and
// both bags on "Botones Barra Vida". Prefabs sit under an inactive "Prefabs" object built with each
// scene, so they neither run nor are found until Instantiate makes live copies of them.
using UnityEngine;
using UnityEngine.UI;

public static class Prefabs
{
    /// <summary>The weapons as atributosArmas names them (the characters' own weapons first).</summary>
    public static readonly string[] Armas = {
        "Llave Tubular", "Porra", "Tacon", "Piedra", "Baston Ligero", "Cuchillo Corto Ligero",
        "Cuchillo Largo Ligero", "Hoz Ligera", "Martillo Ligero", "Hacha Corta Ligera", "Alabarba Corta Ligera",
        "Alabarba Larga Ligera", "Acero Doble SemiPesado", "Hacha Barbara SemiPesada", "Palo con Clavos SemiPesado",
        "Maza SemiPesada", "Hacha Larga SemiPesada", "Guadana SemiPesada", "Guillotina SemiPesada",
        "Alabarba Japonesa SemiPesada", "Maza Pesada", "Martillo Pesado", "Hacha Pesada", "Espada Pesada", "Arco", "Lanza" };
    /// <summary>The potions and fruit as OperacionCompraPociones names them.</summary>
    public static readonly string[] Objetos = {
        "Pocion Roja", "Pocion Azul", "Pocion Verde", "Pocion Marron", "Pocion Amarilla",
        "Manzana", "Pera", "Platano", "Naranja", "Sandia" };
    public const string Vacio = "Vacio Bolsa";

    // Where the HUD's controls sit on the 1280 x 720 screen (UI positions are in pixels).
    public static readonly Vector2 Palanca = new Vector2(150, 150), Palanca2 = new Vector2(1130, 150),
        BotonCorrer = new Vector2(1000, 300), BotonRotar = new Vector2(640, 500), BaseGolpe = new Vector2(900, 150);
    /// <summary>The touch area of the bow and spear's fire button.</summary>
    public static readonly Rect BotonDisparo = new Rect(1100, 400, 120, 120);
    /// <summary>Seconds a bag stays open after the last tap (both bags' inspector value).</summary>
    public const float TiempoBolsa = 3f;

    static GameObject raiz;
    static GameObject[] armas;

    /// <summary>Starts a scene's prefabs: the inactive holder and the weapons.</summary>
    public static void Empezar()
    {
        raiz = Motor.Objeto("Prefabs");
        raiz.SetActive(false);
        armas = System.Array.ConvertAll(Armas, Arma);
    }

    public static GameObject Prefab(string nombre) { return Motor.Objeto(nombre, raiz); }

    public static GameObject ArmaPrefab(string nombre) { return armas[System.Array.IndexOf(Armas, nombre)]; }

    /// <summary>A weapon prefab named as the weapon, tagged "Arma", with its blood point.</summary>
    static GameObject Arma(string nombre)
    {
        GameObject arma = Caja(nombre, raiz, Vector3.zero, new Vector3(0.08f, 0.08f, 0.5f), false, "Arma");
        Punto("Punto Sangre " + nombre, arma, new Vector3(0, 0, 0.2f));
        return arma;
    }

    public static Sprite[] Sprites(params string[] nombres)
    {
        Sprite[] s = new Sprite[nombres.Length];
        for (int i = 0; i < nombres.Length; i++) s[i] = Motor.Recurso<Sprite>(nombres[i]);
        return s;
    }

    /// <summary>The names and the empty slot's, as the bags' and racks' art lists them.</summary>
    public static string[] ConVacio(string[] nombres)
    {
        string[] n = new string[nombres.Length + 1];
        nombres.CopyTo(n, 0);
        n[nombres.Length] = Vacio;
        return n;
    }

    public static AudioClip Clip(string nombre, float segundos = 0)
    {
        AudioClip c = Motor.Recurso<AudioClip>(nombre);
        Motor.DuracionAudio(c, segundos);
        return c;
    }

    public static GameObject Caja(string nombre, GameObject padre, Vector3 posicion, Vector3 tamano, bool disparador, string etiqueta = null)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.transform.localPosition = posicion;
        BoxCollider c = go.AddComponent<BoxCollider>();
        c.isTrigger = disparador;
        Motor.Limites(c, Vector3.zero, tamano);
        if (etiqueta != null) go.tag = etiqueta;
        return go;
    }

    public static GameObject Punto(string nombre, GameObject padre, Vector3 posicion)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.transform.localPosition = posicion;
        return go;
    }

    /// <summary>A character prefab: tagged "Player" on the Ignore Raycast layer, its animator's two
    /// layers, its hands, spine, feet, footsteps, the bow's parts, the spear it throws, the ground
    /// ray from its soles and the strike pad's direction sprites.</summary>
    public static GameObject Personaje(string nombre)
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
        foreach (string n in new[] { "CamPos", "Punto Mira", "Posicion Punto Rayo", "Trans1Personaje", "Trans2Personaje",
                                     "Flecha", "Cuerda Floja", "Cuerda Tensada" })
            Punto(n, p, new Vector3(0, 1.5f, 0));

        Jugabilidad j = p.AddComponent<Jugabilidad>();
        // The locomotion clips carry the root motion, at the speeds the character's script names.
        Motor.VelocidadRaiz(anim, "Direction", j.velocidadAndar, j.velocidadCorrer);
        // The ground ray starts just above the soles, inside the character's own collider.
        j.puntoDiparoRayo = Punto("Punto Disparo Rayo", p, new Vector3(0, 0.1f, 0)).transform;
        j.direccionRayo = j.puntoDiparoRayo;
        j.collpieIzquierdo = Pie("Pie Izquierdo", p, -0.15f);
        j.collpieDerecho = Pie("Pie Derecho", p, 0.15f);
        GameObject lanzaT = Punto("Punto Lanza", p, new Vector3(0.15f, 1.4f, 0.6f));
        lanzaT.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        j.lanzaT = lanzaT.transform;
        j.lanzaP = Lanza();
        j.fuerzaDisparo = 10;
        j.arraySonidoRealizandoGolpeUnaMano = new[] { Clip("Grito Una Mano") };
        j.arraySonidoRealizandoGolpeDosManos = new[] { Clip("Grito Dos Manos") };
        j.arraySonidoRealizandoGolpeArmasPesadas = new[] { Clip("Grito Armas Pesadas") };
        j.sonidoRecibirGolpeDerecho = Clip("Recibir Golpe Derecho");
        j.sonidoRecibirGolpeIzquierdo = Clip("Recibir Golpe Izquierdo");
        j.botonDisparoSinPulsar = Motor.Recurso<Sprite>("Boton Disparo Sin Pulsar");
        foreach (string lado in new[] { "Normal", "Superior", "SuperiorDerecho", "Derecho", "InferiorDerecho", "Inferior", "InferiorIzquierdo", "Izquierdo", "SuperiorIzquierdo" })
            typeof(Jugabilidad).GetField("texBase" + lado).SetValue(j, Motor.Recurso<Sprite>("Base " + lado));
        p.AddComponent<SeltanixPersoanje>();
        PasosDefinitivos pasos = p.AddComponent<PasosDefinitivos>();
        pasos.Sonido = Motor.Objeto("Sonido Pasos Personaje", p);
        pasos.Sonido.AddComponent<AudioSource>();
        pasos.sonidosPasos = new[] { Clip("Paso 0", 0.1f), Clip("Paso 1", 0.1f) };
        return p;
    }

    /// <summary>A foot: a trigger box at the sole that sounds the floor it lands on.</summary>
    static GameObject Pie(string nombre, GameObject p, float x)
    {
        GameObject pie = Caja(nombre, p, new Vector3(x, 0.05f, 0), new Vector3(0.1f, 0.3f, 0.2f), true);
        collPiesPer pies = pie.AddComponent<collPiesPer>();
        pies.sonidosPasosArena = new[] { Clip("Paso Arena 0", 0.1f), Clip("Paso Arena 1", 0.1f) };
        pies.sonidosPasosPiedra = new[] { Clip("Paso Piedra 0", 0.1f), Clip("Paso Piedra 1", 0.1f) };
        return pie;
    }

    static Rigidbody Lanza()
    {
        GameObject lanza = Caja("Lanza Disparo", raiz, Vector3.zero, new Vector3(0.1f, 0.1f, 0.1f), false);
        collLanza c = lanza.AddComponent<collLanza>();
        c.z = 720;
        c.puntaLanza = Punto("Punta Lanza", lanza, new Vector3(0, -0.5f, 0)).transform;
        c.particulaPolvo = Prefab("Polvo Lanza");
        return lanza.AddComponent<Rigidbody>();
    }

    /// <summary>The follow camera, with the point the stick's walk is measured from.</summary>
    public static CamaraPersonaje Camara(Vector3 posicion)
    {
        GameObject camara = Motor.Objeto("Main Camera");
        camara.tag = "MainCamera";
        camara.transform.position = posicion;
        camara.AddComponent<Camera>();
        camara.AddComponent<Animation>();
        Motor.Limites(camara.AddComponent<BoxCollider>(), Vector3.zero, new Vector3(0.2f, 0.2f, 0.2f));
        Motor.Objeto("ReferenciaAndar", camara);
        return camara.AddComponent<CamaraPersonaje>();
    }

    /// <summary>The HUD's controls: the sticks, the strike pad, the action, run, rotate and fire
    /// buttons, with the scripts their event triggers call; the right stick where strikes are taught.</summary>
    public static void Controles(bool palancaDerecha)
    {
        Escena.Objetos("Sonido Pasos", "Sonido Voz Personaje", "Botones En Accion", "Boton En Golpe", "Pos Camara Muerte Zombie");
        Simple_Joystick1 palanca = Escena.Objeto("JoystickMovimiento").AddComponent<Simple_Joystick1>();
        palanca.base_joystick = Escena.Objeto("Joystick Base").GetComponent<Image>();
        palanca.joystick = Escena.Objeto("Palanca Joystick").GetComponent<Image>();
        palanca.base_joystick.transform.position = palanca.joystick.transform.position = Palanca;
        if (palancaDerecha)
        {
            Simple_Joystick2 palanca2 = Escena.Objeto("Joystick Base 2").AddComponent<Simple_Joystick2>();
            palanca2.base_joystick = palanca2.GetComponent<Image>();
            palanca2.joystick = Escena.Objeto("Palanca Joystick 2").GetComponent<Image>();
            palanca2.base_joystick.transform.position = palanca2.joystick.transform.position = Palanca2;
        }
        GameObject golpe = Escena.Objeto("Base Golpe");
        golpe.transform.position = BaseGolpe;
        golpe.AddComponent<HaPulsadoBaseGolpe>();
        Escena.Objeto("Boton Accion").AddComponent<PulsarEnBotonAccion>();
        GameObject correr = Escena.Objeto("Boton Movimientos Especiales");
        correr.transform.position = BotonCorrer;
        correr.AddComponent<PulsarEnBotonMovimientosEspeciales>().zombieGordo = Motor.Objeto("Zombie Gordo");
        GameObject rotar = Escena.Objeto("Rotar Camara");
        rotar.transform.position = BotonRotar;
        rotar.AddComponent<GUITexture>();
        rotar.AddComponent<botonRotarCamara>().valorTiempoRotarCamaraManual = 2;
        GameObject disparo = Escena.Objeto("Boton En Disparo");
        GUITexture textura = disparo.AddComponent<GUITexture>();
        textura.pixelInset = BotonDisparo;
        pulsaBotonEnDisparo p = disparo.AddComponent<pulsaBotonEnDisparo>();
        p.botonEnDisparo = textura;
        p.botonEnDisparoPulsado = Motor.Recurso<Texture>("Boton Disparo Pulsado");
        p.botonEnDisparoSinPulsar = Motor.Recurso<Texture>("Boton Disparo Sin Pulsar");
    }

    /// <summary>The HUD of the scenes with the character's toolbar: the canvas, the money, the
    /// pop-up box, the life bar and the two bags of "Botones Barra Vida", the weapons
    /// (sincronizarEquipo) and the items (pulsaEnBotonPocion), with the scene's inspector values:
    /// slots of each bag and the experience of the first level.</summary>
    public static void Interfaz(int slotsArmas, int slotsObjetos, int experienciaPrimerNivel)
    {
        Sprite vacio = Motor.Recurso<Sprite>(Vacio);
        EventosInterfazPersonaje interfaz = Escena.Objeto("Canvas Interfaz de Personaje").AddComponent<EventosInterfazPersonaje>();
        interfaz.flechaEquipoArmas = Escena.Objeto("Flecha Equipo Armas").GetComponent<Button>();
        interfaz.flechaEquipoObjetos = Escena.Objeto("Flecha Equipo Objetos").GetComponent<Button>();
        Escena.Rellenar(interfaz);
        Escena.Objetos("Sonido Menu Equipo Armas", "Sonido Menu Equipo Objetos",
            "Sonido Error", "Dinero Disponible", "Arma Recogida", "Objeto Recogido", "Fondo Arma Recogida",
            "Fondo Objeto Recogido", "Fondo Cuadro Informativo", "Texto Cuadro Informativo", "Conjunto Menu Equipo Armas",
            "Conjunto Menu Equipo Objetos", "Menu Equipo Armas Padre", "Menu Equipo Objetos Padre", "Boton Pausa",
            "Boton Pociones", "Numero de Pociones", "Armas", "Objetos", "Porcentaje Experiencia",
            "Numero Vida Actual Personaje", "Valor Aumentado");
        Motor.DuracionAudio(GameObject.Find("Sonido Error").audio.clip = Motor.Recurso<AudioClip>("Error"), 1f);
        foreach (string b in new[] { "Armas", "Objetos" })
            foreach (string clip in new[] { "Desplegar Menu Equipo ", "Recoger Menu Equipo " })
                Motor.DuracionClip(GameObject.Find("Menu Equipo " + b + " Padre").animation, clip + b, 0.5f);
        Slider barra = Escena.Objeto("Barra Vida Personaje").AddComponent<Slider>();
        barra.maxValue = 300;
        barra.value = 300;
        // The life number starts as the bar does, at Jugabilidad.vidaPersonaje.
        GameObject.Find("Numero Vida Actual Personaje").GetComponent<Text>().text = "300";
        for (int i = 0; i < slotsArmas; i++) Escena.Objetos("Arma " + i, "Vida Arma " + i);
        for (int i = 0; i < slotsObjetos; i++)
        {
            Escena.Objeto("Slot Objeto " + i);
            Escena.Objeto("Objeto " + i).GetComponent<Image>().sprite = vacio;
        }

        GameObject botones = Escena.Objeto("Botones Barra Vida");
        sincronizarEquipo bolsaArmas = botones.AddComponent<sincronizarEquipo>();
        bolsaArmas.valorNumeroMaximoArmasBolsa = slotsArmas;
        bolsaArmas.arraytexturasArmasBolsa = Sprites(ConVacio(Armas));
        bolsaArmas.prefabsArmas = armas;
        bolsaArmas.tiempoRecogerEquipoArmas = TiempoBolsa;
        bolsaArmas.valorInicialMaximoSubirNivel = experienciaPrimerNivel;
        pulsaEnBotonPocion bolsaObjetos = botones.AddComponent<pulsaEnBotonPocion>();
        bolsaObjetos.valorNumeroMaximoElementosBolsa = slotsObjetos;
        bolsaObjetos.arraytexturasObjetosBolsa = Sprites(ConVacio(Objetos));
        bolsaObjetos.texturaVacia = vacio;
        bolsaObjetos.tiempoRecogerEquipoObjetos = TiempoBolsa;
        bolsaObjetos.menuEquipoOjetosPadre = GameObject.Find("Menu Equipo Objetos Padre");
        bolsaObjetos.menuEquipoOjetos = Escena.Objeto("Menu Equipo Objetos");
        Escena.Rellenar(bolsaObjetos);
        botones.AddComponent<MenusEquipos>();
    }
}
