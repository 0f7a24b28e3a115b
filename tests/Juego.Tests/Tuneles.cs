// The host's part of the hub scene "Tuneles", shared by the tests of the hub's jobs (T13-T28): the
// objects that the hub's common scripts look up (tuneles, the player's Jugabilidad, the follow
// camera, the HUD with the weapon bag sincronizarEquipo and the item bag pulsaEnBotonPocion, the
// shops' menus that tuneles.Start has looked up, and the shelf and armoury racks that
// gestionarPartida saves and loads) and the inspector fields they read, as the scene file would.
// A job's test class derives from PruebaTuneles and adds its room by overriding Construir:
// base.Construir(escena), then its own objects (triggers away from Inicio, where the player
// starts). Without "juego_iniciado" the hub is a first visit (no saved game; the typed explanation
// waits for the curtain's animation event EventosCortinasMenus.ActivarPermitirExplicacionTuneles,
// which the base neither has nor sends); with "juego_iniciado" = 1 tuneles loads the game saved in
// PlayerPrefs (gestionarPartida.cargarPartida), so a test saves one first.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public abstract class PruebaTuneles : Juego
{
    /// <summary>The weapons as atributosArmas names them (the characters' own weapons first).</summary>
    protected static readonly string[] Armas = {
        "Llave Tubular", "Porra", "Tacon", "Piedra", "Baston Ligero", "Cuchillo Corto Ligero",
        "Cuchillo Largo Ligero", "Hoz Ligera", "Martillo Ligero", "Hacha Corta Ligera", "Alabarba Corta Ligera",
        "Alabarba Larga Ligera", "Acero Doble SemiPesado", "Hacha Barbara SemiPesada", "Palo con Clavos SemiPesado",
        "Maza SemiPesada", "Hacha Larga SemiPesada", "Guadana SemiPesada", "Guillotina SemiPesada",
        "Alabarba Japonesa SemiPesada", "Maza Pesada", "Martillo Pesado", "Hacha Pesada", "Espada Pesada", "Arco", "Lanza" };
    /// <summary>The potions and fruit as OperacionCompraPociones names them.</summary>
    protected static readonly string[] Objetos = {
        "Pocion Roja", "Pocion Azul", "Pocion Verde", "Pocion Marron", "Pocion Amarilla",
        "Manzana", "Pera", "Platano", "Naranja", "Sandia" };
    /// <summary>Slots of each bag in the scene ("Arma 0".."Arma 8", "Objeto 0".."Objeto 8").</summary>
    protected const int SlotsBolsa = 9;
    /// <summary>Seconds a bag stays open after the last tap (both bags' inspector value).</summary>
    protected const float TiempoBolsa = 3f;

    /// <summary>Where tuneles spawns the player.</summary>
    protected static readonly Vector3 Inicio = new Vector3(0, 0, 0);

    /// <summary>Assets: objects under an inactive root, so that they neither run nor are found,
    /// and Instantiate makes live copies of them, as of a prefab.</summary>
    protected GameObject Recursos { get; private set; }

    protected override void Construir(string escena)
    {
        if (escena != "Tuneles") return;
        Recursos = Motor.Objeto("Recursos");
        Recursos.SetActive(false);
        Sprite vacio = Motor.Recurso<Sprite>("Vacio Bolsa");

        // tuneles: the chosen character (PlayerPrefs "indicePersonaje") is spawned at posicionPersonaje.
        tuneles t = Motor.Objeto("Tuneles").AddComponent<tuneles>();
        t.mecanico = Personaje("Mecanico");
        t.policia = Personaje("Policia");
        t.modelo = Personaje("Modelo");
        t.posicionPersonaje = Motor.Objeto("Posicion Personaje").transform;
        t.posicionPersonaje.position = Inicio;
        t.rotacionPersonaje = t.posicionPersonaje;
        Escena.Rellenar(t);

        // The follow camera.
        GameObject camara = Motor.Objeto("Main Camera");
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>();
        camara.AddComponent<CamaraPersonaje>();
        Motor.Objeto("ReferenciaAndar", camara);

        // The HUD ("Canvas Interfaz de Personaje") and what Jugabilidad.Awake/Start find.
        EventosInterfazPersonaje interfaz = Escena.Objeto("Canvas Interfaz de Personaje").AddComponent<EventosInterfazPersonaje>();
        interfaz.flechaEquipoArmas = Escena.Objeto("Flecha Equipo Armas").GetComponent<Button>();
        interfaz.flechaEquipoObjetos = Escena.Objeto("Flecha Equipo Objetos").GetComponent<Button>();
        Escena.Rellenar(interfaz);
        Escena.Objetos("Sonido Pasos", "Sonido Voz Personaje", "Sonido Ambiente", "Sonido Menu Equipo Armas",
            "Sonido Menu Equipo Objetos", "Sonido Error", "Base Golpe", "JoystickMovimiento", "Palanca Joystick",
            "Joystick Base", "Palanca Joystick 2", "Joystick Base 2", "Dinero Disponible", "Arma Recogida",
            "Objeto Recogido", "Fondo Arma Recogida", "Fondo Objeto Recogido", "Fondo Cuadro Informativo",
            "Texto Cuadro Informativo", "Conjunto Menu Equipo Armas", "Conjunto Menu Equipo Objetos",
            "Menu Equipo Armas Padre", "Menu Equipo Objetos Padre", "Boton Pausa", "Boton Pociones",
            "Numero de Pociones", "Rotar Camara", "Botones En Accion", "Boton En Golpe",
            "Boton Movimientos Especiales", "Boton En Disparo", "Pos Camara Muerte Zombie", "Flecha",
            "Cuerda Floja", "Cuerda Tensada", "Armas", "Objetos", "Porcentaje Experiencia",
            "Numero Vida Actual Personaje", "Valor Aumentado");
        foreach (string b in new[] { "Armas", "Objetos" })
            foreach (string clip in new[] { "Desplegar Menu Equipo ", "Recoger Menu Equipo " })
                Motor.DuracionClip(GameObject.Find("Menu Equipo " + b + " Padre").animation, clip + b, 0.5f);
        Escena.Objeto("Barra Vida Personaje").AddComponent<Slider>();
        Escena.Objeto("Boton Accion").AddComponent<PulsarEnBotonAccion>();
        for (int i = 0; i < SlotsBolsa; i++)
        {
            Escena.Objetos("Arma " + i, "Vida Arma " + i, "Slot Objeto " + i);
            Escena.Objeto("Objeto " + i).GetComponent<Image>().sprite = vacio;
        }

        // The two bags of "Botones Barra Vida": weapons (sincronizarEquipo) and items (pulsaEnBotonPocion).
        GameObject barra = Escena.Objeto("Botones Barra Vida");
        sincronizarEquipo armas = barra.AddComponent<sincronizarEquipo>();
        armas.valorNumeroMaximoArmasBolsa = SlotsBolsa;
        armas.arraytexturasArmasBolsa = Sprites(Armas, vacio);
        armas.prefabsArmas = System.Array.ConvertAll(Armas, a => Motor.Objeto(a, Recursos));
        armas.tiempoRecogerEquipoArmas = TiempoBolsa;
        armas.valorInicialMaximoSubirNivel = 1000;
        pulsaEnBotonPocion objetos = barra.AddComponent<pulsaEnBotonPocion>();
        objetos.valorNumeroMaximoElementosBolsa = SlotsBolsa;
        objetos.arraytexturasObjetosBolsa = Sprites(Objetos, vacio);
        objetos.texturaVacia = vacio;
        objetos.tiempoRecogerEquipoObjetos = TiempoBolsa;
        objetos.menuEquipoOjetosPadre = GameObject.Find("Menu Equipo Objetos Padre");
        objetos.menuEquipoOjetos = Escena.Objeto("Menu Equipo Objetos");
        Escena.Rellenar(objetos);
        barra.AddComponent<MenusEquipos>();

        // The hub's canvases and the menus tuneles.Start looks up, with the shops' elements that its
        // calls to OperacionCompraPociones, tiendaArmas, menuArmero and tiendaAmpliables find.
        Escena.Objetos("Cortina", "Canvas Menu Guardar", "Canvas Menu Recompensa", "Canvas Menu Tienda Armas",
            "Canvas Menu Tienda Pociones", "Canvas Menu Tienda Ampliables", "Canvas Menu Habilidades",
            "Canvas Menu Gestionar Equipo", "Canvas Seleccion Coliseo", "Canvas Explicacion Tuneles",
            "Menu Comprar Vender Objetos", "Menu Comprar Vender Armas", "Tarjeta Compra-Venta Armas",
            "Tarjeta Compra-Venta Objetos", "Menu Coger Soltar Armas Armero", "Menu Comprar Ampliables", "Menu Habilidades");
        Escena.Objetos("Texto Comprar Vender Objetos", "Imagen Objetos", "Fondo Dinero Disponible Objetos",
            "Dinero Actual Objetos", "Precio Compra Venta Objetos", "Boton Comprar Vender Objetos", "Boton Cancelar Objetos",
            "Boton Entrar Comprar Objetos", "Boton Entrar Vender Objetos", "Boton Atras Menu Objetos",
            "Flecha Izquierda Menu Objetos", "Flecha Derecha Menu Objetos", "Fondo Oscurecido Botones Comprar-Vender Objetos",
            "Cortina Menu Tienda Pociones", "Boton Examinar Pocion", "Fondo Menu Compra-Venta Objetos",
            "Valor Restablecer Salud", "Nombre Tienda Objetos");
        Escena.Objetos("Texto Comprar Vender Armas", "Imagen Objeto Armas", "Fondo Dinero Disponible Armas",
            "Fondo Menu Vender", "Dinero Actual Armas", "Nombre Tienda Armas", "Precio Compra Venta Armas",
            "Boton Comprar Vender Armas", "Boton Examinar Arma", "Boton Cancelar Armas", "Flecha Izquierda Menu Armas",
            "Flecha Derecha Menu Armas", "Boton Comprar Armas Ligeras", "Boton Comprar Armas SemiPesadas",
            "Boton Comprar Armas Pesadas", "Boton Entrar Comprar Armas", "Boton Entrar Vender Armas",
            "Boton Atras Menu Armas", "Texto Dano", "Texto Peso", "Texto Duracion", "Valor Dano", "Valor Peso",
            "Valor Duracion", "Sonido Atras", "Cortina Menu Tienda Armas", "Fondo Oscurecido Botones Comprar-Vender");
        Escena.Objetos("Texto Comprar Vender Armero", "Imagen Objeto Armero", "Boton Comprar Vender Armero",
            "Boton Cancelar Armero", "Texto Dano Armero", "Texto Peso Armero", "Texto Duracion Armero",
            "Valor Dano Armero", "Valor Peso Armero", "Valor Duracion Armero", "Cortina Menu Armero", "Menu Armero",
            "Boton Atras Menu Gestionar Equipo", "Nombre Menu Gestionar Equipo");
        Escena.Objetos("Nombre Elemento Ampliables", "Descripcion Elemento", "Imagen Objeto Ampliables",
            "Numero Stock Ampliables", "Fondo Dinero Disponible Ampliables", "Dinero Actual Ampliables",
            "Precio Compra Venta Ampliables", "Boton Comprar Vender Ampliables", "Flecha Izquierda Menu Ampliables",
            "Flecha Derecha Menu Ampliables", "Cortina Menu Tienda Ampliables", "Tarjeta Compra-Venta Ampliables",
            "Boton Examinar Ampliables", "Nombre Tienda Ampliables");

        // What gestionarPartida saves and loads besides the bags: the shelf ("Estanteria") and the
        // armoury's racks (menuArmero on "CollArmeroLigeras"), each slot a mesh showing "Vacio Bolsa".
        Escena.Rellenar(Motor.Objeto("Estanteria").AddComponent<pocionesEstanteria>());
        for (int i = 0; i < 12; i++) Malla("Pocion Estanteria Personaje " + i);
        Escena.Rellenar(Motor.Objeto("CollArmeroLigeras").AddComponent<menuArmero>());
        foreach (var (tipo, n) in new[] { ("Ligera", 9), ("SemiPesada", 8), ("Pesada", 4) })
        {
            Escena.Objeto("Menu Armas " + tipo + "s Armero");
            for (int i = 0; i < n; i++) { Malla("Arma " + tipo + " Armero " + i); Escena.Objeto("Slot " + tipo + " Armero " + i); }
        }
    }

    /// <summary>A character prefab: tagged "Player", with the parts Jugabilidad and CamaraPersonaje
    /// look up by name and tag.</summary>
    GameObject Personaje(string nombre)
    {
        GameObject p = Motor.Objeto(nombre, Recursos);
        p.tag = "Player";
        p.AddComponent<Animator>();
        p.AddComponent<CapsuleCollider>();
        p.AddComponent<Rigidbody>();
        Motor.Objeto("Mano Derecha", p).tag = "Mano Derecha Personaje";
        Motor.Objeto("Mano Izquierda", p).tag = "Mano Izquierda Personaje";
        Motor.Objeto("Malla", p).tag = "MeshPlayer";
        foreach (string parte in new[] { "Spine1", "Punto Mira", "Posicion Punto Rayo", "CamPos" }) Motor.Objeto(parte, p);
        Jugabilidad j = p.AddComponent<Jugabilidad>();
        j.puntoDiparoRayo = Motor.Objeto("Punto Disparo Rayo", p).transform;
        j.puntoDiparoRayo.localPosition = new Vector3(0, 1, 0);
        j.collpieIzquierdo = Motor.Objeto("Pie Izquierdo", p);
        j.collpieDerecho = Motor.Objeto("Pie Derecho", p);
        return p;
    }

    static Sprite[] Sprites(string[] nombres, Sprite vacio)
    {
        Sprite[] s = new Sprite[nombres.Length + 1];
        for (int i = 0; i < nombres.Length; i++) s[i] = Motor.Recurso<Sprite>(nombres[i]);
        s[nombres.Length] = vacio;
        return s;
    }

    static void Malla(string nombre)
    {
        GameObject go = Motor.Objeto(nombre);
        go.AddComponent<MeshFilter>();
        go.AddComponent<MeshRenderer>().material.mainTexture = Motor.Recurso<Texture>("Vacio Bolsa");
    }

    // ---- what the tests do in the hub ----

    /// <summary>Loads the hub and runs a second of frames: Awake and Start have run and the first
    /// visit's rooms have been switched off (or the saved game loaded).</summary>
    protected void CargarTuneles()
    {
        Motor.Cargar("Tuneles");
        Motor.Segundos(1f);
    }

    /// <summary>The player that tuneles spawned.</summary>
    protected static GameObject Jugador { get { return GameObject.FindWithTag("Player"); } }

    /// <summary>The HUD object with the weapon bag, the item bag and MenusEquipos, where the bags'
    /// buttons are wired (HaPulsadoEnFlechaEquipoArmas, PulsaEnArma0.., PulsaEnObjeto0..).</summary>
    protected static GameObject BotonesBarraVida { get { return GameObject.Find("Botones Barra Vida"); } }

    /// <summary>Walks the player to a place (a trigger's position) and runs a few frames there.</summary>
    protected static void Caminar(Vector3 posicion)
    {
        Jugador.transform.position = posicion;
        Motor.Segundos(0.2f);
    }

    /// <summary>A tap on the HUD's action button ("Boton Accion", wired to
    /// PulsarEnBotonAccion.HaPulsadoEnBotonAccion); it must be showing. Runs a frame after.</summary>
    protected static void PulsarAccion()
    {
        GameObject boton = Jugabilidad.botonAccion.gameObject;
        Assert.True(boton.activeSelf, "the action button is not showing");
        Motor.Mensaje(boton, "HaPulsadoEnBotonAccion");
        Motor.Fotograma();
    }
}
