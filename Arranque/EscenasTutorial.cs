// The engine's part of the five tutorial scenes, as their scene files hold it: the objects
// cargarTutorial, the coll* triggers, the character and its HUD look up by name or tag, the triggers
// laid out along the walk (+z), and the inspector fields they read. The characters, the weapons, the
// camera and the HUD are the shared prefabs (Prefabs).
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the engine-side objects of the five tutorial scenes by name. Construir is the single
/// public entry point, and Zombie is shared with callers.
/// </summary>
public static class EscenasTutorial
{
    /// <summary>
    /// These are the scene names that Construir switches on. Comunes also treats any name other
    /// than the two movement scenes as a scene where strikes are taught.
    /// </summary>
    public const string Movimientos1 = "Tutorial Movimientos 1", Movimientos2 = "Tutorial Movimientos 2",
        Golpes1 = "Tutorial Golpes 1", Golpes2 = "Tutorial Golpes 2", Final = "Tutorial Final";

    /// <summary>Where the zombie dummy stands, at the end of the hit scenes' walk.</summary>
    public static readonly Vector3 Zombie = new Vector3(0, 0, 40);

    /// <summary>
    /// Builds in a fixed order: the prefab holder first, then the shared HUD and camera, then the
    /// loader with its three character prefabs, then the exit trigger. After that come the triggers
    /// of the named scene. A name that matches no case gets only that common part.
    /// </summary>
    public static void Construir(string escena)
    {
        // Must run first, because ArmaPrefab indexes the weapons array that Empezar fills, and
        // Prefab and Personaje parent to its holder.
        Prefabs.Empezar();
        Comunes(escena);
        cargarTutorial cargar = Motor.Objeto("Cargar Tutorial").AddComponent<cargarTutorial>();
        cargar.posicionPersonaje = Motor.Objeto("Posicion Personaje").transform;
        cargar.mecanico = Prefabs.Personaje("Mecanico");
        cargar.policia = Prefabs.Personaje("Policia");
        cargar.modelo = Prefabs.Personaje("Modelo");
        // The exit trigger sits behind the start, at z = -1, while every other trigger is placed
        // ahead along +z.
        collSalida salida = Disparador<collSalida>("collSalida", new Vector3(0, 1, -1), new Vector3(3, 2, 4));
        salida.flechaIndicadora = FlechaIndicadora();
        salida.llaveTubular = Prefabs.ArmaPrefab("Llave Tubular");
        salida.porra = Prefabs.ArmaPrefab("Porra");
        salida.tacon = Prefabs.ArmaPrefab("Tacon");
        switch (escena)
        {
        case Movimientos1:
            // The three movement lessons are spaced 10 units apart along the walk, at z = 10, 20
            // and 30.
            Disparador<collTutoCambiarCamara>("collTutoCambiarCamara", new Vector3(0, 1, 10), new Vector3(2, 2, 2));
            Disparador<collTutoCorrer>("collTutoCorrer", new Vector3(0, 1, 20), new Vector3(2, 2, 2));
            Disparador<collEntrada>("collEntrada", new Vector3(0, 1, 30), new Vector3(2, 2, 2));
            break;
        case Movimientos2:
            Escena.Objetos("Sonido Caja", "Tiempo", "Fondo Tiempo", "Fondo Cajas Tocadas");
            GameObject numero = Escena.Objeto("Numero Cajas Tocadas");
            // Five boxes at z = 10 + 3i, which gives 10, 13, 16, 19 and 22. They all stop before
            // the entrance trigger at 30, and they all share the one counter object.
            for (int i = 0; i < 5; i++)
            {
                MovimientoCaja caja = Disparador<MovimientoCaja>("Caja " + i, new Vector3(0, 1, 10 + 3 * i), new Vector3(1, 1, 1));
                // Each box gets its own AudioSource, so the boxes do not share one sound player.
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
            // The action lesson reuses the exit trigger's arrow prefab and weapon prefabs instead
            // of calling FlechaIndicadora again, which would build a second arrow prefab.
            collTutoAccion accion = Disparador<collTutoAccion>("collTutoAccion", new Vector3(0, 1, 10), new Vector3(2, 2, 2));
            accion.flechaIndicadora = salida.flechaIndicadora;
            accion.llaveTubular = salida.llaveTubular;
            accion.porra = salida.porra;
            accion.tacon = salida.tacon;
            // Placed at z = 20, after the action lesson at 10. Its blocking collider is a new
            // object named "Coll Bloqueo".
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
            // The ten informative texts are numbered 1 to 10 inclusive.
            for (int i = 1; i <= 10; i++) Escena.Objeto("Texto Informativo " + i);
            Escena.Rellenar(Escena.Objeto("Tabla Estadisticas").AddComponent<ControlTablaEstadisticas>());
            PulsaEnAceptarBarraVida aceptar = Escena.Objeto("Boton Aceptar Barra Vida").AddComponent<PulsaEnAceptarBarraVida>();
            // Both the component and the Button it reads belong to "Boton Aceptar Barra Vida", so
            // that object needs a Button.
            aceptar.botonAceptarBarraVida = aceptar.GetComponent<Button>();
            // Found by name. The button is among the names passed to Escena.Objetos above, so this
            // lookup has to stay after that call.
            aceptar.botonSiguienteTexto = GameObject.Find("Boton Siguiente Texto").GetComponent<Button>();
            // Sets three weapon slots, three item slots and 100 experience for the first level.
            // Three weapon slots matches sincronizarEquipo's minimum of slots 0 to 2.
            Prefabs.Interfaz(3, 3, 100);
            Monigote();
            TirarArma();
            break;
        }
    }

    /// <summary>
    /// Builds what every tutorial scene shares: sounds, the parchment buttons, the controls and the
    /// follow camera.
    /// </summary>
    static void Comunes(string escena)
    {
        Escena.Objetos("Sonido Ambiente", "Sonido Entrar", "Pantalla Tutorial", "Texto InicioFin", "Texto Tutorial",
            "Transform Armas Ligeras");
        // The curtain's controller has a "Base Layer" whose resting state is "New State".
        Motor.CapaAnimator(Escena.Objeto("Cortina").GetComponent<Animator>(), 0, "Base Layer");
        Escena.Objeto("Boton Aceptar Pergamino").AddComponent<PulsarEnBotonInicio>();
        Escena.Objeto("Boton Reiniciar Pergamino").AddComponent<PulsarEnBotonReinicio>();
        Escena.Objeto("Boton Siguiente Pergamino").AddComponent<PulsarEnBotonSiguiente>();
        // The right stick and the black bands where strikes are taught.
        bool golpes = escena != Movimientos1 && escena != Movimientos2;
        Prefabs.Controles(golpes);
        if (golpes) Escena.Objetos("Franja Negra 1", "Franja Negra 2");
        // The camera starts 1.5 units up and 3 units along +z.
        Prefabs.Camara(new Vector3(0, 1.5f, 3));
    }

    /// <summary>The prefab of the arrow that points at the next place of a practice: a trigger the
    /// player removes, with the arrow's model over it.</summary>
    static GameObject FlechaIndicadora()
    {
        // Parented under the inactive holder, so the arrow is not live until something
        // instantiates it.
        GameObject flecha = Prefabs.Prefab("Flecha Indicadora");
        BoxCollider caja = flecha.AddComponent<BoxCollider>();
        caja.isTrigger = true;
        // The trigger box is 1 x 2 x 1, centred on the arrow's origin.
        Motor.Limites(caja, Vector3.zero, new Vector3(1, 2, 1));
        FlechaIndicadora f = flecha.AddComponent<FlechaIndicadora>();
        // The visible model sits 2 units above the trigger's centre.
        f.flechaIndicadora = Prefabs.Punto("Modelo Flecha Indicadora", flecha, new Vector3(0, 2, 0));
        f.timpoDestruir = 1;
        return flecha;
    }

    /// <summary>The chained zombie dummy: its body parts are triggers for the weapon.</summary>
    static void Monigote()
    {
        // The dummy stands at z = 40, beyond every lesson trigger in the hit scenes.
        GameObject zombie = Motor.Objeto("Zombie Tutorial");
        zombie.transform.position = Zombie;
        zombie.AddComponent<Animator>();
        zombie.AddComponent<MeshRenderer>();
        Escena.Objetos("Cadena Definitiva", "Cadena_3", "Moscas");
        GameObject sangre = Prefabs.Prefab("Sangre");
        // The body parts are offsets from Zombie: the head at y = 1.8, the torso at 1.2, and the
        // legs at 0.4 with x = ±0.2.
        collCabezaMonigote cabeza = Disparador<collCabezaMonigote>("Cabeza Zombie", Zombie + new Vector3(0, 1.8f, 0), new Vector3(0.3f, 0.3f, 0.3f));
        // The same dummy object serves as both the zombie and its chain hook.
        cabeza.zombie = cabeza.engancheCadenaZombie = zombie;
        cabeza.sangre = sangre;
        // This runs before the lines below copy cabeza.torso, so the torso and both legs get
        // whatever value the head holds after it.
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
        // The area trigger is 6 x 2 x 6 and centred on the dummy.
        Disparador<collAreaZombie>("collAreaZombie", Zombie, new Vector3(6, 2, 6));
        // Unlike the parts above, this object gets no box from Disparador.
        collPrimerGolpeZombie primerGolpe = Motor.Objeto("collPrimerGolpeZombie").AddComponent<collPrimerGolpeZombie>();
        primerGolpe.zombie_Tutorial = zombie;
    }

    /// <summary>The final tutorial's table: a character throws the weapon that lies on it.</summary>
    static void TirarArma()
    {
        Escena.Objetos("Arma Mesa", "Punto Instancia", "Personaje Tirar Armas");
        // The thrown weapon rests at (3, 1, 12), just past its trigger at z = 10.
        GameObject arma = Motor.Objeto("Arma Tirada");
        arma.transform.position = new Vector3(3, 1, 12);
        arma.AddComponent<MeshRenderer>();
        arma.AddComponent<Animation>();
        ArmaRecogible recogible = arma.AddComponent<ArmaRecogible>();
        recogible.texturasArmas = Prefabs.Sprites("Guillotina SemiPesada");
        collTirarArma tirar = Disparador<collTirarArma>("collTirarArma", new Vector3(0, 1, 10), new Vector3(2, 2, 2));
        // Found by name. "Personaje Tirar Armas" is among the names passed to Escena.Objetos at
        // the top of this method, so the lookup must follow that call.
        tirar.personajeTirarArma = GameObject.Find("Personaje Tirar Armas");
        Motor.DuracionClip(tirar.personajeTirarArma.animation, "Arrojar Arma", 3);
        tirar.armaPersonajeTirarArma = arma;
    }

    /// <summary>
    /// Returns the added component rather than the object, so callers can set its fields directly.
    /// The object itself is reached through gameObject, as the boxes in Movimientos2 do.
    /// </summary>
    static T Disparador<T>(string nombre, Vector3 posicion, Vector3 tamano) where T : MonoBehaviour
    {
        return Escena.Disparador(nombre, posicion, tamano).AddComponent<T>();
    }
}
