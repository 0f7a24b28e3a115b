// The host's part of the five tutorial scenes and of the hub room with the tutorial book, as their
// scene files hold it: the objects cargarTutorial, the coll* triggers, the character and its HUD look
// up by name or tag, the triggers laid out along the walk (+z), and the inspector fields they read.
// Prefabs (the characters, the weapons) sit under an inactive holder, so only their copies run.
using UnityEngine;
using UnityEngine.UI;

public static class EscenasTutorial
{
    public const string Movimientos1 = "Tutorial Movimientos 1", Movimientos2 = "Tutorial Movimientos 2",
        Golpes1 = "Tutorial Golpes 1", Golpes2 = "Tutorial Golpes 2", Final = "Tutorial Final", Tuneles = "Tuneles";

    /// <summary>Where the zombie dummy stands, at the end of the hit scenes' walk.</summary>
    public static readonly Vector3 Zombie = new Vector3(0, 0, 40);

    static GameObject prefabs;

    public static void Construir(string escena)
    {
        if (escena != Movimientos1 && escena != Movimientos2 && escena != Golpes1 && escena != Golpes2 && escena != Final && escena != Tuneles)
            return;
        prefabs = Motor.Objeto("Prefabs");
        prefabs.SetActive(false);
        Comunes(escena);
        if (escena == Tuneles)
        {
            // The hub spawns the character itself; here it simply stands in the room.
            Object.Instantiate(Personaje("Mecanico"), Vector3.zero, Quaternion.identity);
            Motor.Limites(Motor.Objeto("Suelo_Habitacion_Tutorial").AddComponent<BoxCollider>(), new Vector3(0, -0.55f, 30), new Vector3(20, 1, 80));
            Interfaz();
            Bolsa();
            Atril();
            return;
        }
        cargarTutorial cargar = Motor.Objeto("Cargar Tutorial").AddComponent<cargarTutorial>();
        cargar.posicionPersonaje = Motor.Objeto("Posicion Personaje").transform;
        cargar.mecanico = Personaje("Mecanico");
        cargar.policia = Personaje("Policia");
        cargar.modelo = Personaje("Modelo");
        collSalida salida = Disparador<collSalida>("collSalida", new Vector3(0, 1, -1), new Vector3(3, 2, 4));
        salida.flechaIndicadora = Prefab("Flecha Indicadora");
        salida.llaveTubular = Arma("Llave Tubular");
        salida.porra = Arma("Porra");
        salida.tacon = Arma("Tacon");
        switch (escena)
        {
        case Movimientos1:
            Disparador<collTutoCambiarCamara>("collTutoCambiarCamara", new Vector3(0, 1, 10), new Vector3(2, 2, 2));
            Disparador<collTutoCorrer>("collTutoCorrer", new Vector3(0, 1, 20), new Vector3(2, 2, 2));
            Disparador<collEntrada>("collEntrada", new Vector3(0, 1, 30), new Vector3(2, 2, 2));
            break;
        case Movimientos2:
            Escena.Objetos("Sonido Caja", "Tiempo", "Fondo Tiempo", "Fondo Cajas Tocadas");
            GameObject numero = Escena.Objeto("Numero Cajas Tocadas");
            for (int i = 0; i < 5; i++)
            {
                MovimientoCaja caja = Disparador<MovimientoCaja>("Caja " + i, new Vector3(0, 1, 10 + 3 * i), new Vector3(1, 1, 1));
                caja.gameObject.AddComponent<AudioSource>();
                caja.numeroCajasTocadas = numero;
                caja.distanciaCaja = 2;
                caja.tiempo = 2;
            }
            Disparador<collEntrada>("collEntrada", new Vector3(0, 1, 30), new Vector3(2, 2, 2));
            break;
        case Golpes1:
            Escena.Objetos("Etiqueta Informativa", "Texto Etiqueta", "Mano Indicadora 1", "Joystick tutorial Base",
                "Joystick Tutorial Palanca", "Canvas Tutorial Golpes");
            collTutoAccion accion = Disparador<collTutoAccion>("collTutoAccion", new Vector3(0, 1, 10), new Vector3(2, 2, 2));
            accion.flechaIndicadora = salida.flechaIndicadora;
            accion.llaveTubular = salida.llaveTubular;
            accion.porra = salida.porra;
            accion.tacon = salida.tacon;
            Disparador<collTutoGolpes>("collTutoGolpes", new Vector3(0, 1, 20), new Vector3(2, 2, 2)).collDeBloqueo = Motor.Objeto("Coll Bloqueo");
            Monigote();
            break;
        case Golpes2:
            Escena.Objetos("Etiqueta Informativa", "Texto Etiqueta", "Tiempo", "Numero Golpes Cabeza", "Numero Golpes Torso",
                "Numero Golpes Piernas", "Fondo Tiempo", "Fondo Numeros Golpes");
            Monigote();
            break;
        case Final:
            Escena.Objetos("Etiqueta Informativa", "Texto Etiqueta", "Resaltar Vida", "Resaltar Flechas Equipos", "Resaltar Equipo Armas",
                "Resaltar Flecha Equipo Armas", "Resaltar Barra Vida Arma y Boton Arma Seleccionada", "Resaltar Barra Experiencia",
                "Resaltar Boton Estadisticas Personaje", "Mano Indicadora Swipe", "Canvas Elementos Tutorial Final", "Fondo Texto Informativos",
                "Estadisticas Personaje", "Conjunto Estadisticas", "Boton Siguiente Texto");
            for (int i = 1; i <= 10; i++) Escena.Objeto("Texto Informativo " + i);
            Escena.Rellenar(Escena.Objeto("Tabla Estadisticas").AddComponent<ControlTablaEstadisticas>());
            PulsaEnAceptarBarraVida aceptar = Escena.Objeto("Boton Aceptar Barra Vida").AddComponent<PulsaEnAceptarBarraVida>();
            aceptar.botonAceptarBarraVida = aceptar.GetComponent<Button>();
            aceptar.botonSiguienteTexto = GameObject.Find("Boton Siguiente Texto").GetComponent<Button>();
            Interfaz();
            Bolsa();
            Monigote();
            TirarArma();
            break;
        }
    }

    static void Comunes(string escena)
    {
        Escena.Objetos("Sonido Ambiente", "Sonido Entrar", "Sonido Pasos", "Sonido Voz Personaje", "Pantalla Tutorial",
            "Texto InicioFin", "Texto Tutorial", "Palanca Joystick", "Joystick Base", "JoystickMovimiento", "CamPos",
            "Botones En Accion", "Boton Movimientos Especiales", "Boton En Disparo", "Pos Camara Muerte Zombie", "Punto Mira",
            "Spine1", "Posicion Punto Rayo", "ReferenciaAndar", "Transform Armas Ligeras");
        // The curtain's controller has a "Base Layer" whose resting state is "New State".
        Motor.CapaAnimator(Escena.Objeto("Cortina").GetComponent<Animator>(), 0, "Base Layer");
        Escena.Objeto("Boton Aceptar Pergamino").AddComponent<PulsarEnBotonInicio>();
        Escena.Objeto("Boton Reiniciar Pergamino").AddComponent<PulsarEnBotonReinicio>();
        Escena.Objeto("Boton Siguiente Pergamino").AddComponent<PulsarEnBotonSiguiente>();
        Escena.Objeto("Rotar Camara").AddComponent<botonRotarCamara>();
        Escena.Objeto("Boton Accion").AddComponent<PulsarEnBotonAccion>();
        Escena.Objeto("Base Golpe").AddComponent<HaPulsadoBaseGolpe>();
        if (escena != Movimientos1 && escena != Movimientos2)
        {
            // The right stick, for the strikes.
            Simple_Joystick2 palo = Escena.Objeto("Joystick Base 2").AddComponent<Simple_Joystick2>();
            palo.base_joystick = palo.GetComponent<Image>();
            palo.joystick = Escena.Objeto("Palanca Joystick 2").GetComponent<Image>();
            if (escena != Tuneles) Escena.Objetos("Franja Negra 1", "Franja Negra 2");
        }
        GameObject camara = Motor.Objeto("Main Camera");
        camara.tag = "MainCamera";
        camara.transform.position = new Vector3(0, 1.5f, 3);
        camara.AddComponent<Camera>();
        camara.AddComponent<Animation>();
        Motor.Limites(camara.AddComponent<BoxCollider>(), Vector3.zero, new Vector3(0.2f, 0.2f, 0.2f));
        camara.AddComponent<CamaraPersonaje>();
    }

    /// <summary>The HUD of the scenes with the character's toolbar (final tutorial and hub).</summary>
    static void Interfaz()
    {
        Escena.Objeto("Canvas Interfaz de Personaje").AddComponent<EventosInterfazPersonaje>();
        Escena.Objeto("Barra Vida Personaje").AddComponent<Slider>();
        Escena.Objetos("Dinero Disponible", "Arma Recogida", "Objeto Recogido", "Fondo Arma Recogida", "Fondo Objeto Recogido",
            "Fondo Cuadro Informativo", "Texto Cuadro Informativo", "Conjunto Menu Equipo Armas", "Conjunto Menu Equipo Objetos",
            "Menu Equipo Armas Padre", "Menu Equipo Objetos Padre", "Boton Pausa", "Boton Pociones", "Numero de Pociones");
    }

    /// <summary>The weapon bag on "Botones Barra Vida": three slots, the weapons it can hold.</summary>
    static void Bolsa()
    {
        Escena.Objetos("Armas", "Porcentaje Experiencia", "Numero Vida Actual Personaje");
        for (int i = 0; i < 3; i++) Escena.Objetos("Arma " + i, "Vida Arma " + i);
        sincronizarEquipo bolsa = Escena.Objeto("Botones Barra Vida").AddComponent<sincronizarEquipo>();
        bolsa.valorNumeroMaximoArmasBolsa = 3;
        bolsa.valorInicialMaximoSubirNivel = 100;
        bolsa.tiempoRecogerEquipoArmas = 3;
        bolsa.arraytexturasArmasBolsa = Sprites("Vacio Bolsa", "Llave Tubular", "Porra", "Tacon", "Guillotina SemiPesada");
        bolsa.prefabsArmas = new[] { Arma("Llave Tubular"), Arma("Porra"), Arma("Tacon"), Arma("Guillotina SemiPesada") };
    }

    /// <summary>The chained zombie dummy: its body parts are triggers for the weapon.</summary>
    static void Monigote()
    {
        GameObject zombie = Motor.Objeto("Zombie Tutorial");
        zombie.transform.position = Zombie;
        zombie.AddComponent<Animator>();
        zombie.AddComponent<MeshRenderer>();
        Escena.Objetos("Cadena Definitiva", "Cadena_3", "Moscas");
        GameObject sangre = Prefab("Sangre");
        collCabezaMonigote cabeza = Disparador<collCabezaMonigote>("Cabeza Zombie", Zombie + new Vector3(0, 1.8f, 0), new Vector3(0.3f, 0.3f, 0.3f));
        cabeza.zombie = cabeza.engancheCadenaZombie = zombie;
        cabeza.sangre = sangre;
        Escena.Rellenar(cabeza);
        collTorsoMonigote torso = Disparador<collTorsoMonigote>("Torso Zombie", Zombie + new Vector3(0, 1.2f, 0), new Vector3(0.5f, 0.5f, 0.3f));
        torso.sangre = sangre;
        torso.torso = cabeza.torso;
        collPiernaDerechaMonigote derecha = Disparador<collPiernaDerechaMonigote>("Pierna Derecha Zombie", Zombie + new Vector3(0.2f, 0.4f, 0), new Vector3(0.15f, 0.6f, 0.15f));
        derecha.sangre = sangre;
        derecha.torso = cabeza.torso;
        collPiernaIzquierdaMonigote izquierda = Disparador<collPiernaIzquierdaMonigote>("Pierna Izquierda Zombie", Zombie + new Vector3(-0.2f, 0.4f, 0), new Vector3(0.15f, 0.6f, 0.15f));
        izquierda.sangre = sangre;
        izquierda.torso = cabeza.torso;
        Disparador<collAreaZombie>("collAreaZombie", Zombie, new Vector3(6, 2, 6));
        collPrimerGolpeZombie primerGolpe = Motor.Objeto("collPrimerGolpeZombie").AddComponent<collPrimerGolpeZombie>();
        primerGolpe.zombie_Tutorial = zombie;
    }

    /// <summary>The final tutorial's table: a character throws the weapon that lies on it.</summary>
    static void TirarArma()
    {
        Escena.Objetos("Arma Mesa", "Punto Instancia", "Personaje Tirar Armas");
        GameObject arma = Motor.Objeto("Arma Tirada");
        arma.transform.position = new Vector3(3, 1, 12);
        arma.AddComponent<MeshRenderer>();
        arma.AddComponent<Animation>();
        ArmaRecogible recogible = arma.AddComponent<ArmaRecogible>();
        recogible.texturasArmas = Sprites("Guillotina SemiPesada");
        collTirarArma tirar = Disparador<collTirarArma>("collTirarArma", new Vector3(0, 1, 10), new Vector3(2, 2, 2));
        tirar.personajeTirarArma = GameObject.Find("Personaje Tirar Armas");
        Motor.DuracionClip(tirar.personajeTirarArma.animation, "Arrojar Arma", 3);
        tirar.armaPersonajeTirarArma = arma;
    }

    /// <summary>The tutorial book on its lectern, in the hub's tutorial room: five pages.</summary>
    static void Atril()
    {
        Escena.Objetos("Sonido Error", "Sonido Cambio", "Fondo Boton Atras");
        collAtrilTutorial atril = Disparador<collAtrilTutorial>("collAtrilTutorial", new Vector3(0, 1, 48), new Vector3(2, 2, 2));
        atril.botonAccion = GameObject.Find("Boton Accion").GetComponent<Button>();
        // The book's OK is the back button.
        atril.botonOk = Escena.Objeto("Boton Atras").GetComponent<Button>();
        atril.botonOk.gameObject.AddComponent<pulsaEnBotonAtras>();
        atril.atrilTutorial = Motor.Objeto("Atril Tutorial");
        atril.atrilTutorial.AddComponent<MeshRenderer>();
        atril.numeroPaginas = Motor.Objeto("Numero Paginas").AddComponent<GUIText>();
        // The arrows and the magnifier along the bottom of an 1280 x 720 screen.
        atril.flechaPrincipio = Boton("Flecha Principio", 0);
        atril.flechaAnterior = Boton("Flecha Anterior", 100);
        atril.flechaSiguiente = Boton("Flecha Siguiente", 200);
        atril.flechaFinal = Boton("Flecha Final", 300);
        atril.botonLupa = Boton("Boton Lupa", 400);
        atril.paginasTutorial = new Texture[5];
        for (int i = 0; i < 5; i++) atril.paginasTutorial[i] = Motor.Recurso<Texture>("Pagina " + (i + 1));
        Escena.Rellenar(atril);
    }

    static GUITexture Boton(string nombre, float x)
    {
        GUITexture t = Motor.Objeto(nombre).AddComponent<GUITexture>();
        t.pixelInset = new Rect(x, 0, 80, 80);
        return t;
    }

    /// <summary>A character prefab, tagged "Player": its hands, spine, feet and the ground ray.</summary>
    static GameObject Personaje(string nombre)
    {
        GameObject p = Motor.Objeto(nombre, prefabs);
        p.tag = "Player";
        Animator animator = p.AddComponent<Animator>();
        Motor.CapaAnimator(animator, 0, "Locomotion");
        Motor.CapaAnimator(animator, 1, "Locomotion2");
        p.AddComponent<Rigidbody>();
        Motor.Limites(p.AddComponent<CapsuleCollider>(), new Vector3(0, 1, 0), new Vector3(0.6f, 2, 0.6f));
        GameObject derecha = Motor.Objeto("Mano Derecha", p), izquierda = Motor.Objeto("Mano Izquierda", p);
        derecha.tag = "Mano Derecha Personaje";
        izquierda.tag = "Mano Izquierda Personaje";
        derecha.transform.localPosition = new Vector3(0.3f, 1.2f, 0.2f);
        izquierda.transform.localPosition = new Vector3(-0.3f, 1.2f, 0.2f);
        Motor.Objeto("Espina Dorsal", p).tag = "espina dorsal";
        Motor.Objeto("Malla", p).tag = "MeshPlayer";
        Jugabilidad jugabilidad = p.AddComponent<Jugabilidad>();
        jugabilidad.collpieIzquierdo = Motor.Objeto("Pie Izquierdo", p);
        jugabilidad.collpieDerecho = Motor.Objeto("Pie Derecho", p);
        // The ground ray starts at the soles, below the character's own collider.
        jugabilidad.puntoDiparoRayo = Motor.Objeto("Punto Disparo Rayo", p).transform;
        jugabilidad.puntoDiparoRayo.localPosition = new Vector3(0, -0.01f, 0);
        p.AddComponent<SeltanixPersoanje>();
        return p;
    }

    /// <summary>A weapon prefab named as the weapon, tagged "Arma", with its blood point.</summary>
    static GameObject Arma(string nombre)
    {
        GameObject arma = Prefab(nombre);
        arma.tag = "Arma";
        Motor.Limites(arma.AddComponent<BoxCollider>(), Vector3.zero, new Vector3(0.05f, 0.05f, 0.05f));
        Motor.Objeto("Punto Sangre " + nombre, arma);
        return arma;
    }

    static GameObject Prefab(string nombre) { return Motor.Objeto(nombre, prefabs); }

    static Sprite[] Sprites(params string[] nombres)
    {
        Sprite[] s = new Sprite[nombres.Length];
        for (int i = 0; i < s.Length; i++) s[i] = Motor.Recurso<Sprite>(nombres[i]);
        return s;
    }

    static T Disparador<T>(string nombre, Vector3 posicion, Vector3 tamano) where T : MonoBehaviour
    {
        return Escena.Disparador(nombre, posicion, tamano).AddComponent<T>();
    }
}
