// The engine's part of the hub scene "Tuneles", with all its rooms: the objects its scripts look up
// by name or tag and the inspector fields they read, as the scene file would. A corridor along +x
// with the player's start, six doors on its +z side, each with its room behind it (the character
// room with the armoury racks, the shelf and the bed; the three shops; the skills room; down the
// stairs, the tutorial room with the tutorial book), and in the corridor the treasure chest ahead
// of the start, the save point and the coliseums' gate. Floors are named and tagged as the player's ground ray reads them;
// triggers stand on the floor. Without "juego_iniciado" the hub is a first visit (the rooms are
// switched off, the typed explanation waits for the curtain's event); with "juego_iniciado" = 1
// tuneles loads the game saved in PlayerPrefs.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Prefabs;

public static class EscenaTuneles
{
    public const string Nombre = "Tuneles";
    /// <summary>Slots of each bag ("Arma 0".."Arma 8", "Objeto 0".."Objeto 8").</summary>
    public const int SlotsBolsa = 9;

    /// <summary>Where tuneles spawns the player.</summary>
    public static readonly Vector3 Inicio = Vector3.zero;
    /// <summary>The rooms behind the six doors, in order, as their doors' clips name them.</summary>
    public static readonly string[] Habitaciones = { "Habitacion Personaje", "Tienda Armas", "Tienda Pociones", "Tienda Ampliables",
        "Habitacion Puntos Experiencia", "Habitacion Tutorial" };
    /// <summary>Where each door stands (x) along the corridor.</summary>
    public static readonly float[] Puertas = { 20, 60, 100, 140, 180, 220 };
    /// <summary>ScriptPuertas opens a door from this close to its point, and swings it shut from this far.</summary>
    public const float DistanciaAbrir = 1f, DistanciaCerrar = 3f;

    // The places the player walks to: on the floor, at a trigger.
    public static Vector3 Pasillo(int puerta) { return new Vector3(Puertas[puerta], 0, 0); }
    public static Vector3 Umbral(int puerta) { return new Vector3(Puertas[puerta], 0, 3); }
    public static Vector3 Sala(int puerta) { return new Vector3(Puertas[puerta], 0, puerta == 5 ? 20 : 8); }
    public static readonly Vector3 EnEscaleras = new Vector3(220, 0, 8);
    public static readonly Vector3 ArmeroLigeras = new Vector3(10, 0, 14), ArmeroSemiPesadas = new Vector3(30, 0, 14),
        ArmeroPesadas = new Vector3(20, 0, 20), Estanteria = new Vector3(10, 0, 26), Cama = new Vector3(30, 0, 26), ArmeroAntiguo = new Vector3(20, 0, 30);
    public static readonly Vector3 TiendaArmas = new Vector3(60, 0, 14), TiendaPociones = new Vector3(100, 0, 14),
        TiendaAmpliables = new Vector3(140, 0, 14), Estatua = new Vector3(180, 0, 14), Atril = new Vector3(220, 0, 36);
    public static readonly Vector3 Cofre = new Vector3(0, 0, 4), PuntoGuardar = new Vector3(80, 0, 0), Rayos = new Vector3(120, 0, 0);
    /// <summary>Where the shops' cameras fly to examine a weapon, a potion or an upgrade.</summary>
    public static readonly Vector3 ExaminarArma = new Vector3(60, 5, 34), ExaminarPocion = new Vector3(100, 5, 34),
        ExaminarAmpliable = new Vector3(140, 5, 34);
    /// <summary>The layer of the corridor's walls, which the follow camera keeps in front of.</summary>
    public const int CapaMuros = 9;

    static GameObject[] salas;

    public static void Construir()
    {
        Empezar();
        Sprite vacio = Motor.Recurso<Sprite>(Vacio);

        // tuneles: the chosen character (PlayerPrefs "indicePersonaje") is spawned at posicionPersonaje.
        tuneles t = Motor.Objeto("Tuneles").AddComponent<tuneles>();
        t.mecanico = Personaje("Mecanico");
        t.policia = Personaje("Policia");
        t.modelo = Personaje("Modelo");
        t.posicionPersonaje = Motor.Objeto("Posicion Personaje").transform;
        t.posicionPersonaje.position = Inicio;
        t.rotacionPersonaje = t.posicionPersonaje;
        salas = Habitaciones.Select(h => Motor.Objeto(h)).ToArray();
        t.habitacionPesonaje = salas[0]; t.habitacionTiendaArmas = salas[1]; t.habitacionTiendaPociones = salas[2];
        t.habitacionTiendaAmpliables = salas[3]; t.habitacionPuntosExperiencia = salas[4]; t.habitacionPracticaTutorial = salas[5];
        Escena.Rellenar(t);

        Camara(Inicio + new Vector3(0, 2, -2)).ignoreCapa = Motor.Mascara(1 << CapaMuros);
        Controles(true);
        Interfaz(SlotsBolsa, SlotsBolsa, 1000);
        Escena.Objetos("Sonido Ambiente", "Sonido Entrar", "Sonido Cambio", "Sonido Atras", "Fondo Boton Atras", "Cortina");
        Escena.Objeto("Boton Atras").AddComponent<pulsaEnBotonAtras>();
        // The menus' curtains, whose clips fire EventosCortinasMenus' events.
        Escena.Objeto("Cortina Menus").AddComponent<EventosCortinasMenus>();

        // The hub's canvases and the menus tuneles.Start looks up, with the shops' elements that its
        // calls to OperacionCompraPociones, tiendaArmas, menuArmero and tiendaAmpliables find.
        Escena.Objetos("Canvas Menu Guardar", "Canvas Menu Recompensa", "Canvas Menu Tienda Armas",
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
            "Valor Duracion", "Cortina Menu Tienda Armas", "Fondo Oscurecido Botones Comprar-Vender");
        Escena.Objetos("Texto Comprar Vender Armero", "Imagen Objeto Armero", "Boton Comprar Vender Armero",
            "Boton Cancelar Armero", "Texto Dano Armero", "Texto Peso Armero", "Texto Duracion Armero",
            "Valor Dano Armero", "Valor Peso Armero", "Valor Duracion Armero", "Menu Armero",
            "Boton Atras Menu Gestionar Equipo", "Nombre Menu Gestionar Equipo");
        Escena.Objeto("Cortina Menu Armero").AddComponent<EventosCortinasMenus>();
        Escena.Objetos("Nombre Elemento Ampliables", "Descripcion Elemento", "Imagen Objeto Ampliables",
            "Numero Stock Ampliables", "Fondo Dinero Disponible Ampliables", "Dinero Actual Ampliables",
            "Precio Compra Venta Ampliables", "Boton Comprar Vender Ampliables", "Flecha Izquierda Menu Ampliables",
            "Flecha Derecha Menu Ampliables", "Cortina Menu Tienda Ampliables", "Tarjeta Compra-Venta Ampliables",
            "Boton Examinar Ampliables", "Nombre Tienda Ampliables");

        Pasillos(t);
        HabitacionPersonaje();
        Tiendas();
        SalaHabilidades();
        SalaTutorial();
        Pasillo();
        Pausa(t);
    }

    /// <summary>A floor box whose top is at y = 0.</summary>
    static void Suelo(string nombre, string etiqueta, Vector3 centro, Vector3 tamano)
    {
        Caja(nombre, null, centro + new Vector3(0, -0.5f, 0), new Vector3(tamano.x, 1, tamano.z), false, etiqueta);
    }

    /// <summary>A trigger box standing on the floor at a place.</summary>
    static T Disparador<T>(string nombre, Vector3 sitio, Vector3 tamano) where T : MonoBehaviour
    {
        return Escena.Disparador(nombre, sitio + new Vector3(0, tamano.y / 2, 0), tamano).AddComponent<T>();
    }

    static Transform Lugar(string nombre, Vector3 posicion)
    {
        Transform l = Motor.Objeto(nombre).transform;
        l.position = posicion;
        return l;
    }

    /// <summary>A mesh showing art (the racks' and the shelf's places, the weapons on show).</summary>
    static GameObject Malla(string nombre, GameObject padre, string textura)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.AddComponent<MeshFilter>();
        go.AddComponent<MeshRenderer>().material.mainTexture = textura == null ? null : Motor.Recurso<Texture>(textura);
        return go;
    }

    /// <summary>A place of a rack or the shelf that a tap's ray hits: tagged, placed, with a collider.</summary>
    static void Pieza(string nombre, string etiqueta, Vector3 posicion)
    {
        GameObject go = Malla(nombre, null, Vacio);
        go.tag = etiqueta;
        go.transform.position = posicion;
        go.AddComponent<BoxCollider>();
    }

    // ---- the corridor, its doors and the rooms' floors ----

    static void Pasillos(tuneles t)
    {
        GameObject pasillos = Escena.Objeto("Pasillos");
        Suelo("Suelo_Pasillos", "Suelo Piedra", new Vector3(110, 0, 1), new Vector3(260, 1, 8));
        // The corridor's wall behind the start, on the layer the camera keeps in front of.
        Caja("Muro Pasillo", null, new Vector3(110, 1.5f, -3.2f), new Vector3(260, 3, 0.4f), false).layer = CapaMuros;
        string[] suelos = { "Suelo_Habitacion_Personaje", "Suelo_Tienda_Armas", "Suelo_Habitacion_Tienda_Pociones",
            "Suelo_Tienda_Ampliables", "Suelo_habitacion_Experiencia" };
        for (int i = 0; i < 5; i++) Suelo(suelos[i], "Suelo Piedra", new Vector3(Puertas[i], 0, 20), new Vector3(36, 1, 30));
        // Down the stairs, the tutorial room (sand), where the action mode is allowed.
        Suelo("Escaleras Sala Tutorial", "Escaleras", EnEscaleras, new Vector3(36, 1, 6));
        Disparador<collEscaleras>("Coll Escaleras", EnEscaleras, new Vector3(36, 2, 6));
        Suelo("Suelo_Habitacion_Tutorial", "Suelo Arena", new Vector3(Puertas[5], 0, 26), new Vector3(36, 1, 30));
        Disparador<ColliderHabitacionTutorial>("Coll Habitacion Tutorial", new Vector3(Puertas[5], 0, 26), new Vector3(36, 2, 30));

        // Each door: the point ScriptPuertas measures from (at the spine's height), the leaf that
        // plays its clips (2.5 s) and fires their events, and the trigger at its threshold.
        GameObject[] hojas = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            GameObject conjunto = Motor.Objeto("Puerta " + Habitaciones[i]);
            conjunto.transform.position = new Vector3(Puertas[i], 1.3f, 4.5f);
            GameObject hoja = hojas[i] = Escena.Objeto("Hoja Puerta " + Habitaciones[i], conjunto);
            foreach (string c in new[] { "Abrir Puerta " + Habitaciones[i], "Cerrar Puerta " + Habitaciones[i],
                                         "Abrir Puerta Desde Pasillos", "Abrir Puerta Desde Habitacion" })
                Motor.DuracionClip(hoja.animation, c, 2.5f);
            EventosPuertasHabitaciones eventos = hoja.AddComponent<EventosPuertasHabitaciones>();
            eventos.habitacionPersonaje = salas[0]; eventos.habitacionTiendaArmas = salas[1];
            eventos.habitacionTiendaPociones = salas[2]; eventos.habitacionTiendaAmpliables = salas[3];
            eventos.habitacionPuntosExperiencia = salas[4]; eventos.habitacionPracticaTutorial = salas[5];
        }
        GameObject Umbral(int i) { return Escena.Disparador("Coll Puerta " + Habitaciones[i], EscenaTuneles.Umbral(i) + Vector3.up, new Vector3(3, 2, 3)); }
        var personaje = Umbral(0).AddComponent<ColliderPuertaHabitacionPersonaje>();
        personaje.puerta1 = hojas[0]; personaje.habitacionPersonaje = salas[0]; personaje.pasillos = pasillos;
        var armas = Umbral(1).AddComponent<ColliderPuertaHabitacionTiendaArmas>();
        armas.puerta2 = hojas[1]; armas.habitacionTiendaArmas = salas[1]; armas.pasillos = pasillos;
        var pociones = Umbral(2).AddComponent<ColliderPuertaHabitacionTiendaPociones>();
        pociones.puerta3 = hojas[2]; pociones.habitacionTiendaPociones = salas[2]; pociones.pasillos = pasillos;
        var ampliables = Umbral(3).AddComponent<ColliderPuertaHabitacionTiendaAmpliables>();
        ampliables.puerta7 = hojas[3]; ampliables.habitacionTiendaAmpliables = salas[3]; ampliables.pasillos = pasillos;
        var experiencia = Umbral(4).AddComponent<ColliderPuertaHabitacionPuntosExperiencia>();
        experiencia.puerta3 = hojas[4]; experiencia.habitacionPuntosExperiencia = salas[4]; experiencia.pasillos = pasillos;
        var tutorial = Umbral(5).AddComponent<ColliderPuertaHabitacionTutorial>();
        tutorial.puerta4 = hojas[5]; tutorial.habitacionTutorial = salas[5]; tutorial.pasillos = pasillos;
        foreach (MonoBehaviour m in new MonoBehaviour[] { personaje, armas, pociones, ampliables, experiencia, tutorial }) Escena.Rellenar(m);

        // The same six doors as ScriptPuertas sees them: points to measure from, leaves, rooms.
        ScriptPuertas puertas = Motor.Objeto("Script Puertas").AddComponent<ScriptPuertas>();
        puertas.conjuntoPuertaHabitacionPersonaje = hojas[0].transform.parent.gameObject;
        puertas.conjuntoPuertaHabitacionTiendaArmas = hojas[1].transform.parent.gameObject;
        puertas.conjuntoPuertaHabitacionTiendaPociones = hojas[2].transform.parent.gameObject;
        puertas.conjuntoPuertaHabitacionTiendaAmpliables = hojas[3].transform.parent.gameObject;
        puertas.conjuntoPuertaHabitacionPuntosExperiencia = hojas[4].transform.parent.gameObject;
        puertas.conjuntoPuertaHabitacionPracticaTutorial = hojas[5].transform.parent.gameObject;
        puertas.puertaHabitacionPersonaje = hojas[0]; puertas.puertaHabitacionTiendaArmas = hojas[1];
        puertas.puertaHabitacionTiendaPociones = hojas[2]; puertas.puertaHabitacionTiendaAmpliables = hojas[3];
        puertas.puertaHabitacionPuntosExperiencia = hojas[4]; puertas.puertaHabitacionPracticaTutorial = hojas[5];
        puertas.habitacionPersonaje = salas[0]; puertas.habitacionTiendaArmas = salas[1];
        puertas.habitacionTiendaPociones = salas[2]; puertas.habitacionTiendaAmpliables = salas[3];
        puertas.habitacionPuntosExperiencia = salas[4]; puertas.habitacionPracticaTutorial = salas[5];
        puertas.pasillos = pasillos;
        puertas.Cortina_Tela_1 = t.Cortina_Tela_1; puertas.Cortina_Tela_2 = t.Cortina_Tela_2;
        puertas.CuboFisica1 = t.CuboFisica1; puertas.CuboFisica2 = t.CuboFisica2;
        puertas.arcosHabitacionPersonaje = t.arcosHabitacionPersonaje; puertas.arcosHabitacionPractiva = t.arcosHabitacionPractiva;
        puertas.escalerasHabitacionPuntosExperiencia = t.escalerasHabitacionPuntosExperiencia;
        puertas.bordilloHabitacionPuntosExperiencia = t.bordilloHabitacionPuntosExperiencia;
        puertas.tiempoCerrarPuerta = 180;
        puertas.distanciaMinimaAbriPuerta = DistanciaAbrir;
        puertas.distanciaMinimaCerraPuerta = DistanciaCerrar;
        Escena.Rellenar(puertas);
    }

    // ---- the character room: the armoury's racks, the shelf, the bed ----

    static void HabitacionPersonaje()
    {
        // The armoury: menuArmero (on "CollArmeroLigeras") with the racks' art, the three racks'
        // zones with their camera points, each rack's places in a row the camera faces, and their
        // slots and menus.
        GameObject ligeras = Motor.Objeto("CollArmeroLigeras");
        menuArmero armero = ligeras.AddComponent<menuArmero>();
        string[] armasYVacio = ConVacio(Armas);
        armero.texturasDeLasArmasArmeros = armasYVacio.Select(n => Motor.Recurso<Texture>(n)).ToArray();
        armero.arraytexturasArmasArmero = Sprites(armasYVacio);
        armero.meshArmasArmeroLigeras = Armas.Select(n => Motor.Recurso<Mesh>(n.Replace(' ', '_'))).ToArray();
        armero.meshArmasArmeroSemiPesadas = armero.meshArmasArmeroLigeras;
        armero.meshArmasArmeroPesadas = armero.meshArmasArmeroLigeras;
        Escena.Rellenar(armero);
        CollArmeroLigeras collLigeras = Zona(ligeras, ArmeroLigeras).AddComponent<CollArmeroLigeras>();
        collLigeras.posicionCamaraArmeroLigeras = Lugar("Camara Armero Ligeras", ArmeroLigeras + new Vector3(0, 3, -4));
        collLigeras.lookAtArmeroLigeras = Lugar("LookAt Armero Ligeras", ArmeroLigeras + new Vector3(0, 1.5f, 6));
        CollArmeroSemiPesadas semi = Zona(Motor.Objeto("CollArmeroSemiPesadas"), ArmeroSemiPesadas).AddComponent<CollArmeroSemiPesadas>();
        semi.posicionCamaraArmeroSemiPesadas = Lugar("Camara Armero SemiPesadas", ArmeroSemiPesadas + new Vector3(0, 3, -4));
        semi.lookAtArmeroSemiPesadas = Lugar("LookAt Armero SemiPesadas", ArmeroSemiPesadas + new Vector3(0, 1.5f, 6));
        CollArmeroPesadas pesadas = Zona(Motor.Objeto("CollArmeroPesadas"), ArmeroPesadas).AddComponent<CollArmeroPesadas>();
        pesadas.posicionCamaraArmeroPesadas = Lugar("Camara Armero Pesadas", ArmeroPesadas + new Vector3(0, 3, -4));
        pesadas.lookAtArmeroPesadas = Lugar("LookAt Armero Pesadas", ArmeroPesadas + new Vector3(0, 1.5f, 6));
        foreach (var (tipo, n, zona) in new[] { ("Ligera", 9, ArmeroLigeras), ("SemiPesada", 8, ArmeroSemiPesadas), ("Pesada", 4, ArmeroPesadas) })
        {
            Escena.Objeto("Menu Armas " + tipo + "s Armero");
            for (int i = 0; i < n; i++)
            {
                Pieza("Arma " + tipo + " Armero " + i, "Arma " + tipo, zona + new Vector3((i - 4) * 1.5f, 1.5f, 6));
                Escena.Objeto("Slot " + tipo + " Armero " + i);
            }
        }
        // The older single rack, left with the back button.
        Escena.Rellenar(Zona(Motor.Objeto("Coll Armero"), ArmeroAntiguo).AddComponent<CollArmero>());

        // The shelf: pocionesEstanteria's art, its zone, and its twelve places facing the camera,
        // in three sizes shown by the upgrade bought.
        pocionesEstanteria estanteria = Motor.Objeto("Estanteria").AddComponent<pocionesEstanteria>();
        estanteria.transform.position = Estanteria + new Vector3(0, 1.5f, 6);
        estanteria.texturasObjectosEstanteria = new[] { "Pocion Roja", "Pocion Azul", "Pocion Verde", "Pocion Marron",
            "Pocion Amarilla", "Frutas", Vacio }.Select(n => Motor.Recurso<Texture>(n)).ToArray();
        estanteria.meshObjectosEstanteria = new[] { "Pocion_Roja", "Pocion_Azul", "Pocion_Verde", "Pocion_Marron",
            "Pocion_Amarilla", "Manzana", "Pera", "Platano", "Naranja", "Sandia" }.Select(n => Motor.Recurso<Mesh>(n)).ToArray();
        Escena.Rellenar(estanteria);
        for (int i = 0; i < 12; i++) Pieza("Pocion Estanteria Personaje " + i, "Objetos Estanteria", Estanteria + new Vector3((i - 6) * 1.2f, 1.5f, 6));
        CollEstanteria coll = Zona(Motor.Objeto("Coll Estanteria"), Estanteria).AddComponent<CollEstanteria>();
        coll.posicionCamaraEstanteria = Lugar("Camara Estanteria", Estanteria + new Vector3(0, 3, -4));
        coll.estanteria = estanteria.gameObject;
        coll.arrayEstanteriasAmpliables = new[] { "Pequena", "Mediana", "Grande" }.Select(n => Motor.Objeto("Estanteria " + n, salas[0])).ToArray();
        Escena.Rellenar(coll);

        // The bed, in three sizes too.
        CollCama cama = Zona(Motor.Objeto("Coll Cama"), Cama).AddComponent<CollCama>();
        cama.arrayCamasAmpliables = new[] { "Pequena", "Mediana", "Grande" }.Select(n => Motor.Objeto("Cama " + n, salas[0])).ToArray();
        Escena.Rellenar(cama);
    }

    /// <summary>A trigger zone low on the floor of a place, for the camera to look over it.</summary>
    static GameObject Zona(GameObject go, Vector3 sitio)
    {
        go.transform.position = sitio + new Vector3(0, 0.6f, 0);
        BoxCollider c = go.AddComponent<BoxCollider>();
        c.isTrigger = true;
        Motor.Limites(c, Vector3.zero, new Vector3(2, 1, 2));
        return go;
    }

    // ---- the three shops ----

    static void Tiendas()
    {
        // Weapons: the trigger, the shop's script, the three categories of weapons on show in the
        // shop's room (each a mesh whose texture names the weapon, with its examine point).
        Escena.Rellenar(Disparador<CollTiendaArmas>("Coll Tienda Armas", TiendaArmas, new Vector3(4, 2, 4)));
        tiendaArmas armas = Motor.Objeto("Tienda Armas").AddComponent<tiendaArmas>();
        armas.arraytexturasObjetosVenta = Sprites(ConVacio(Armas));
        Escena.Rellenar(armas);
        Lugar("Transform Examinar Arma", ExaminarArma);
        foreach (string t in new[] { "Ligeras", "SemiPesadas", "Pesadas" }) Malla("Transform Renderizar Armas " + t, null, null);
        foreach (var (tipo, desde, n) in new[] { ("Ligera", 4, 8), ("SemiPesada", 12, 8), ("Pesada", 20, 4) })
            for (int i = 0; i < n; i++)
            {
                Malla("Arma " + tipo + " " + i, salas[1], Armas[desde + i]);
                Motor.Objeto("Transform Arma " + tipo + " " + i);
            }

        // Potions: the trigger, the shop's script, the ten items on show and their examine points.
        Escena.Rellenar(Disparador<CollTiendaPociones>("Coll Tienda Pociones", TiendaPociones, new Vector3(4, 2, 4)));
        OperacionCompraPociones pociones = Motor.Objeto("Tienda Pociones").AddComponent<OperacionCompraPociones>();
        pociones.arraytexturasObjetosVenta = Sprites(ConVacio(Objetos));
        Escena.Rellenar(pociones);
        for (int i = 0; i < Objetos.Length; i++)
        {
            Motor.Objeto(Objetos[i], salas[2]);
            Lugar("Transform Compra " + i, ExaminarPocion + new Vector3(i, 0, 0));
        }

        // Upgrades: the trigger, the shop's script with its inspector limits (bags of 9 slots, racks
        // of 9, 8 and 4, one of each shelf and bed), its pictures and examine points.
        string[] nombres = { "Slot Equipo Arma", "Slot Equipo Objeto", "Slot Arma Ligera Armero", "Slot Arma SemiPesada Armero",
            "Slot Arma Pesada Armero", "Estanteria Mediana", "Estanteria Grande", "Cama Mediana", "Cama Grande" };
        Escena.Rellenar(Disparador<CollTiendaAmpliables>("Coll Tienda Ampliables", TiendaAmpliables, new Vector3(4, 2, 4)));
        tiendaAmpliables ampliables = Motor.Objeto("Tienda Ampliables").AddComponent<tiendaAmpliables>();
        ampliables.texturasAmpliablesNoAgotadas = Sprites(nombres);
        ampliables.texturasAmpliablesAgotadasEsp = Sprites(nombres);
        ampliables.texturasAmpliablesAgotadasIng = Sprites(nombres);
        ampliables.texturasAmpliablesAgotadasFra = Sprites(nombres);
        ampliables.numMaxSlotEquipo = ampliables.numMaxSlotObjetos = SlotsBolsa;
        ampliables.numeroMaxStockSlotEquipo = ampliables.numeroMaxStockSlotObjetos = SlotsBolsa - 3;
        ampliables.numMaxSlotLigeraArmero = 9;
        ampliables.numMaxSlotSemiPesadaArmero = 8;
        ampliables.numMaxSlotPesadaArmero = 4;
        ampliables.numeroMaxStockSlotLigeraArmero = 7;
        ampliables.numeroMaxStockSlotSemiPesadasArmero = 6;
        ampliables.numeroMaxStockSlotPesadasArmero = 2;
        ampliables.numeroMaxStockSlotEstanteriaMediana = ampliables.numeroMaxStockSlotEstanteriaGrande = 1;
        ampliables.numeroMaxStockSlotCamaMediana = ampliables.numeroMaxStockSlotCamaGrande = 1;
        for (int i = 0; i < 7; i++) Lugar("Transform Tienda Ampliables " + i, ExaminarAmpliable + new Vector3(i, 0, 0));
    }

    // ---- the skills room and the statistics scroll ----

    static void SalaHabilidades()
    {
        // The statue's trigger; the menu's curtain and back button in the skills canvas.
        GameObject canvas = GameObject.Find("Canvas Menu Habilidades");
        Escena.Objeto("Cortina Menu Habilidades", canvas);
        Escena.Objeto("Boton Atras Menu Ampliables", canvas);
        CollPergaminoHabilidades pergamino = Disparador<CollPergaminoHabilidades>("Estatua Habilidades", Estatua, new Vector3(2, 2, 2));
        pergamino.colorPuntosHabilidad = Color.yellow;
        Escena.Rellenar(pergamino);

        // The level button on the HUD, the scroll with its sheet and the character's face.
        GameObject conjunto = Escena.Objeto("Conjunto Estadisticas");
        Escena.Objeto("Estadisticas Personaje", conjunto);
        Motor.DuracionClip(conjunto.animation, "Recoger Pergamino Estadisticas", 0.7f);
        ControlTablaEstadisticas estadisticas = Escena.Objeto("Boton Nivel Personaje").AddComponent<ControlTablaEstadisticas>();
        estadisticas.caraPersonajeEstadisticas = Escena.Objeto("Cara Personaje", conjunto).GetComponent<Image>();
        estadisticas.texturaCaraMecanico = Motor.Recurso<Sprite>("Cara Mecanico");
        estadisticas.texturaCaraPolicia = Motor.Recurso<Sprite>("Cara Policia");
        estadisticas.texturaCaraModelo = Motor.Recurso<Sprite>("Cara Modelo");
        estadisticas.texturaStadisticasESP = Motor.Recurso<Sprite>("Estadisticas ESP");
        estadisticas.texturaStadisticasING = Motor.Recurso<Sprite>("Estadisticas ING");
        estadisticas.texturaStadisticasFRA = Motor.Recurso<Sprite>("Estadisticas FRA");
        Escena.Rellenar(estadisticas);
    }

    // ---- the tutorial room: the tutorial book on its lectern, five pages ----

    static void SalaTutorial()
    {
        collAtrilTutorial atril = Disparador<collAtrilTutorial>("collAtrilTutorial", Atril, new Vector3(2, 2, 2));
        atril.botonAccion = GameObject.Find("Boton Accion").GetComponent<Button>();
        // The book's OK is the back button.
        atril.botonOk = GameObject.Find("Boton Atras").GetComponent<Button>();
        atril.atrilTutorial = Motor.Objeto("Atril Tutorial", salas[5]);
        atril.atrilTutorial.AddComponent<MeshRenderer>();
        atril.numeroPaginas = Motor.Objeto("Numero Paginas").AddComponent<GUIText>();
        // The arrows and the magnifier along the bottom of the screen.
        atril.flechaPrincipio = BotonPantalla("Flecha Principio", 0);
        atril.flechaAnterior = BotonPantalla("Flecha Anterior", 100);
        atril.flechaSiguiente = BotonPantalla("Flecha Siguiente", 200);
        atril.flechaFinal = BotonPantalla("Flecha Final", 300);
        atril.botonLupa = BotonPantalla("Boton Lupa", 400);
        atril.paginasTutorial = new Texture[5];
        for (int i = 0; i < 5; i++) atril.paginasTutorial[i] = Motor.Recurso<Texture>("Pagina " + (i + 1));
        // The book's material shows page 1 until the first turn.
        atril.atrilTutorial.renderer.material.mainTexture = atril.paginasTutorial[0];
        Escena.Rellenar(atril);
    }

    static GUITexture BotonPantalla(string nombre, float x)
    {
        GUITexture t = Motor.Objeto(nombre).AddComponent<GUITexture>();
        t.pixelInset = new Rect(x, 0, 80, 80);
        return t;
    }

    // ---- in the corridor: the treasure chest, the save point, the coliseums' gate ----

    static void Pasillo()
    {
        // The chest, with its three elements (money chest, potion box, weapon box): the first one
        // showing is the prize.
        collRecompensa cofre = Disparador<collRecompensa>("Cofre Tesoro", Cofre, new Vector3(2, 2, 2));
        cofre.arrayElementosRecompensa = new[] { "Cofre Dinero", "Caja Objetos", "Caja Armas" }
            .Select((n, i) => { GameObject e = Escena.Objeto(n, cofre.gameObject); e.transform.localPosition = new Vector3(i, 0, 1); return e; }).ToArray();
        string[] pociones = Objetos.Take(5).ToArray();
        cofre.arrayTexturasObjetos = Sprites(pociones);
        cofre.prefabObjetos = pociones.Select(Prefab).ToArray();
        cofre.arrayTexturasArmasSemiPesadas = Sprites(Armas.Where(a => a.EndsWith("SemiPesado") || a.EndsWith("SemiPesada")).ToArray());
        cofre.prefabArmas = Armas.Select(ArmaPrefab).ToArray();
        Escena.Rellenar(cofre);

        Escena.Rellenar(Disparador<entrarEnColliderGuardar>("Coll Guardar", PuntoGuardar, new Vector3(2, 2, 2)));
        Escena.Rellenar(Disparador<SeleccionColiseo>("Rayos Coliseo", Rayos, new Vector3(2, 2, 2)), 3);
    }

    // ---- the pause menu ----

    static void Pausa(tuneles t)
    {
        // Its script on the canvas, the menu ("Menu Pausa") with its panels under it.
        GameObject canvas = Escena.Objeto("Canvas Menu Pausa");
        menuPausa pausa = canvas.AddComponent<menuPausa>();
        GameObject menu = Escena.Objeto("Menu Pausa", canvas);
        pausa.menuPausaPrincipal = Escena.Objeto("Menu Pausa Principal", menu);
        pausa.menuOpciones = Escena.Objeto("Menu Opciones", menu, false);
        pausa.menuGeneral = Escena.Objeto("Menu General", pausa.menuOpciones, false);
        pausa.menuSonido = Escena.Objeto("Menu Sonido", pausa.menuOpciones, false);
        pausa.menuControles = Escena.Objeto("Menu Controles", pausa.menuOpciones, false);
        pausa.menuCamara = Escena.Objeto("Menu Camara", pausa.menuOpciones, false);
        pausa.menuSalir = Escena.Objeto("Menu Salir", menu, false);
        pausa.Cortina_Tela_1 = t.Cortina_Tela_1; pausa.Cortina_Tela_2 = t.Cortina_Tela_2;
        Escena.Rellenar(pausa, 3);
    }
}
