// T13 the pause menu (menuPausa), T14 the hub's start (tuneles) and T15 its doors and rooms
// (ColliderPuertaHabitacion*, ScriptPuertas, EventosPuertasHabitaciones, ColliderHabitacionTutorial),
// and the rules they rest on: the options' arrows and boxes, one door open at a time.
using System.Linq;
using UnityEngine;
using Xunit;

public class PuertasPausaTests : PruebaTuneles
{
    /// <summary>A door of the hub: the name its clips carry, its leaf, its room and what the room shows.</summary>
    class Puerta
    {
        public string clip, evento;
        public GameObject hoja, habitacion;
        public Vector3 pasillo, umbral, sala;
        public GameObject[] contenido = new GameObject[0];
    }

    static readonly string[] Clips = { "Habitacion Personaje", "Tienda Armas", "Tienda Pociones", "Tienda Ampliables",
        "Habitacion Puntos Experiencia", "Habitacion Tutorial" };
    static readonly string[] Eventos = { "HabitacionPersonaje", "HabitacionTiendaArmas", "HabitacionTiendaPociones",
        "HabitacionTiendaAmpliables", "HabitacionPuntosExperiencia", "HabitacionPracticaTutorial" };
    static readonly string[] Suelos = { "Suelo_Habitacion_Personaje", "Suelo_Tienda_Armas", "Suelo_Habitacion_Tienda_Pociones",
        "Suelo_Tienda_Ampliables", "Suelo_habitacion_Experiencia", "Suelo_Habitacion_Tutorial" };
    /// <summary>ScriptPuertas opens a door from this close to its point, and swings it shut from this far.</summary>
    const float DistanciaAbrir = 1f, DistanciaCerrar = 3f;

    Puerta[] puertas;
    GameObject cortinaMenus;
    GameObject[] camas, estanterias;
    menuPausa pausa;

    protected override void Construir(string escena)
    {
        base.Construir(escena);
        if (escena != "Tuneles") return;
        tuneles t = GameObject.Find("Tuneles").GetComponent<tuneles>();
        GameObject[] salas = { t.habitacionPesonaje, t.habitacionTiendaArmas, t.habitacionTiendaPociones,
            t.habitacionTiendaAmpliables, t.habitacionPuntosExperiencia, t.habitacionPracticaTutorial };
        foreach (GameObject prefab in new[] { t.mecanico, t.policia, t.modelo })
        {
            // The ground ray starts at the soles, below the character's own collider; the spine is
            // what ScriptPuertas measures from.
            prefab.GetComponent<Jugabilidad>().puntoDiparoRayo.localPosition = new Vector3(0, -1.01f, 0);
            Motor.Objeto("Espina Dorsal", prefab).tag = "espina dorsal";
        }
        Motor.Objeto("Seltanix").AddComponent<SeltanixPersoanje>();

        // The menus' curtain, whose clips fire EventosCortinasMenus' events.
        cortinaMenus = Escena.Objeto("Cortina Menus");
        cortinaMenus.AddComponent<EventosCortinasMenus>();

        // The corridor's floor along z = 0, six doors on its side (x = 10..60) and a room behind
        // each, with its floor: the player's ground ray tells corridor from room by the floor's name.
        Suelo("Suelo_Pasillos", new Vector3(35, 0, 0), new Vector3(90, 1, 10));
        GameObject pasillos = Escena.Objeto("Pasillos");
        puertas = new Puerta[6];
        for (int i = 0; i < 6; i++)
        {
            float x = 10 * (i + 1);
            Puerta p = puertas[i] = new Puerta
            {
                clip = Clips[i], evento = Eventos[i], habitacion = salas[i],
                pasillo = new Vector3(x, 0, 0), umbral = new Vector3(x, 0, 3), sala = new Vector3(x, 0, 10)
            };
            GameObject conjunto = Motor.Objeto("Puerta " + p.clip);
            conjunto.transform.position = new Vector3(x, 0, 4.5f);
            p.hoja = Escena.Objeto("Hoja Puerta " + p.clip, conjunto);
            // Its clips (2.5 s) and the events they fire, on the leaf.
            foreach (string c in new[] { "Abrir Puerta ", "Cerrar Puerta " }) Motor.DuracionClip(p.hoja.animation, c + p.clip, 2.5f);
            foreach (string c in new[] { "Abrir Puerta Desde Pasillos", "Abrir Puerta Desde Habitacion" }) Motor.DuracionClip(p.hoja.animation, c, 2.5f);
            EventosPuertasHabitaciones eventos = p.hoja.AddComponent<EventosPuertasHabitaciones>();
            eventos.habitacionPersonaje = salas[0]; eventos.habitacionTiendaArmas = salas[1];
            eventos.habitacionTiendaPociones = salas[2]; eventos.habitacionTiendaAmpliables = salas[3];
            eventos.habitacionPuntosExperiencia = salas[4]; eventos.habitacionPracticaTutorial = salas[5];
            Suelo(Suelos[i], p.sala, new Vector3(8, 1, 8));
        }
        GameObject Umbral(int i) { return Escena.Disparador("Coll Puerta " + Clips[i], puertas[i].umbral, new Vector3(3, 2, 3)); }
        var personaje = Umbral(0).AddComponent<ColliderPuertaHabitacionPersonaje>();
        personaje.puerta1 = puertas[0].hoja; personaje.habitacionPersonaje = salas[0]; personaje.pasillos = pasillos;
        var armas = Umbral(1).AddComponent<ColliderPuertaHabitacionTiendaArmas>();
        armas.puerta2 = puertas[1].hoja; armas.habitacionTiendaArmas = salas[1]; armas.pasillos = pasillos;
        var pociones = Umbral(2).AddComponent<ColliderPuertaHabitacionTiendaPociones>();
        pociones.puerta3 = puertas[2].hoja; pociones.habitacionTiendaPociones = salas[2]; pociones.pasillos = pasillos;
        var ampliables = Umbral(3).AddComponent<ColliderPuertaHabitacionTiendaAmpliables>();
        ampliables.puerta7 = puertas[3].hoja; ampliables.habitacionTiendaAmpliables = salas[3]; ampliables.pasillos = pasillos;
        var experiencia = Umbral(4).AddComponent<ColliderPuertaHabitacionPuntosExperiencia>();
        experiencia.puerta3 = puertas[4].hoja; experiencia.habitacionPuntosExperiencia = salas[4]; experiencia.pasillos = pasillos;
        var tutorial = Umbral(5).AddComponent<ColliderPuertaHabitacionTutorial>();
        tutorial.puerta4 = puertas[5].hoja; tutorial.habitacionTutorial = salas[5]; tutorial.pasillos = pasillos;
        foreach (MonoBehaviour m in new MonoBehaviour[] { personaje, armas, pociones, ampliables, experiencia, tutorial }) Escena.Rellenar(m);
        Escena.Disparador("Coll Habitacion Tutorial", puertas[5].sala, new Vector3(6, 2, 6)).AddComponent<ColliderHabitacionTutorial>();

        // The same six doors as ScriptPuertas sees them: points to measure from, leaves, rooms.
        ScriptPuertas scriptPuertas = Motor.Objeto("Script Puertas").AddComponent<ScriptPuertas>();
        scriptPuertas.conjuntoPuertaHabitacionPersonaje = puertas[0].hoja.transform.parent.gameObject;
        scriptPuertas.conjuntoPuertaHabitacionTiendaArmas = puertas[1].hoja.transform.parent.gameObject;
        scriptPuertas.conjuntoPuertaHabitacionTiendaPociones = puertas[2].hoja.transform.parent.gameObject;
        scriptPuertas.conjuntoPuertaHabitacionTiendaAmpliables = puertas[3].hoja.transform.parent.gameObject;
        scriptPuertas.conjuntoPuertaHabitacionPuntosExperiencia = puertas[4].hoja.transform.parent.gameObject;
        scriptPuertas.conjuntoPuertaHabitacionPracticaTutorial = puertas[5].hoja.transform.parent.gameObject;
        scriptPuertas.puertaHabitacionPersonaje = puertas[0].hoja; scriptPuertas.puertaHabitacionTiendaArmas = puertas[1].hoja;
        scriptPuertas.puertaHabitacionTiendaPociones = puertas[2].hoja; scriptPuertas.puertaHabitacionTiendaAmpliables = puertas[3].hoja;
        scriptPuertas.puertaHabitacionPuntosExperiencia = puertas[4].hoja; scriptPuertas.puertaHabitacionPracticaTutorial = puertas[5].hoja;
        scriptPuertas.habitacionPersonaje = salas[0]; scriptPuertas.habitacionTiendaArmas = salas[1];
        scriptPuertas.habitacionTiendaPociones = salas[2]; scriptPuertas.habitacionTiendaAmpliables = salas[3];
        scriptPuertas.habitacionPuntosExperiencia = salas[4]; scriptPuertas.habitacionPracticaTutorial = salas[5];
        scriptPuertas.pasillos = pasillos;
        scriptPuertas.Cortina_Tela_1 = t.Cortina_Tela_1; scriptPuertas.Cortina_Tela_2 = t.Cortina_Tela_2;
        scriptPuertas.CuboFisica1 = t.CuboFisica1; scriptPuertas.CuboFisica2 = t.CuboFisica2;
        scriptPuertas.arcosHabitacionPersonaje = t.arcosHabitacionPersonaje; scriptPuertas.arcosHabitacionPractiva = t.arcosHabitacionPractiva;
        scriptPuertas.escalerasHabitacionPuntosExperiencia = t.escalerasHabitacionPuntosExperiencia;
        scriptPuertas.bordilloHabitacionPuntosExperiencia = t.bordilloHabitacionPuntosExperiencia;
        scriptPuertas.tiempoCerrarPuerta = 180;
        scriptPuertas.distanciaMinimaAbriPuerta = DistanciaAbrir;
        scriptPuertas.distanciaMinimaCerraPuerta = DistanciaCerrar;
        Escena.Rellenar(scriptPuertas);

        // The character room: the armoury's racks (the base's), the bed and the shelf, each in
        // three sizes shown by the upgrade bought.
        CollCama cama = Escena.Disparador("Coll Cama", new Vector3(8, 0, 12), new Vector3(2, 2, 2)).AddComponent<CollCama>();
        cama.arrayCamasAmpliables = new[] { "Pequena", "Mediana", "Grande" }.Select(n => Motor.Objeto("Cama " + n, salas[0])).ToArray();
        camas = cama.arrayCamasAmpliables;
        Escena.Rellenar(cama);
        CollEstanteria estanteria = Escena.Disparador("Coll Estanteria", new Vector3(12, 0, 12), new Vector3(2, 2, 2)).AddComponent<CollEstanteria>();
        estanteria.arrayEstanteriasAmpliables = new[] { "Pequena", "Mediana", "Grande" }.Select(n => Motor.Objeto("Estanteria " + n, salas[0])).ToArray();
        estanterias = estanteria.arrayEstanteriasAmpliables;
        Escena.Rellenar(estanteria);
        puertas[0].contenido = new[] { "Slot Ligera Armero 0", "Slot SemiPesada Armero 0", "Slot Pesada Armero 0",
            "Menu Armas Ligeras Armero", "Menu Armas SemiPesadas Armero", "Menu Armas Pesadas Armero" }.Select(GameObject.Find).ToArray();

        // The weapons shop's weapons on show, and the potions shop's items.
        Escena.Rellenar(Motor.Objeto("Tienda Armas").AddComponent<tiendaArmas>());
        foreach (string n in new[] { "Transform Examinar Arma", "Transform Renderizar Armas Ligeras",
            "Transform Renderizar Armas SemiPesadas", "Transform Renderizar Armas Pesadas" }) Motor.Objeto(n);
        puertas[1].contenido = new[] { ("Ligera", 8), ("SemiPesada", 8), ("Pesada", 4) }
            .SelectMany(a => Enumerable.Range(0, a.Item2).Select(i => { Motor.Objeto("Transform Arma " + a.Item1 + " " + i); return Motor.Objeto("Arma " + a.Item1 + " " + i, salas[1]); }))
            .ToArray();
        Escena.Rellenar(Motor.Objeto("Tienda Pociones").AddComponent<OperacionCompraPociones>());
        for (int i = 0; i < 10; i++) Motor.Objeto("Transform Compra " + i);
        puertas[2].contenido = Objetos.Select(n => Motor.Objeto(n, salas[2])).ToArray();

        // The pause menu: its script on the canvas, the menu ("Menu Pausa") with its panels under it.
        GameObject canvasPausa = Escena.Objeto("Canvas Menu Pausa");
        pausa = canvasPausa.AddComponent<menuPausa>();
        GameObject menu = Escena.Objeto("Menu Pausa", canvasPausa);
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

    static void Suelo(string nombre, Vector3 centro, Vector3 tamano)
    {
        GameObject suelo = Motor.Objeto(nombre);
        suelo.transform.position = centro + new Vector3(0, -1.6f, 0);
        Motor.Limites(suelo.AddComponent<BoxCollider>(), Vector3.zero, tamano);
    }

    /// <summary>Whether an object is active with all its parents.</summary>
    static bool Visible(GameObject go)
    {
        return go.activeSelf && (go.transform.parent == null || Visible(go.transform.parent.gameObject));
    }

    // ---- T13 ----

    /// <summary>A game already begun and saved ("juego_iniciado" 1): no first-visit explanation.</summary>
    void PartidaEmpezada()
    {
        CargarTuneles();
        gestionarPartida.guardarPartida();
        PlayerPrefs.SetInt("juego_iniciado", 1);
        CargarTuneles();
    }

    /// <summary>A tap on a button of the pause menu (wired to menuPausa), then a frame.</summary>
    void Pulsar(string boton)
    {
        Motor.Mensaje(pausa.gameObject, boton);
        Motor.Fotograma();
    }

    /// <summary>The pause button, then the events of the clips it plays: the curtain opening
    /// (ActivarMenus) and the HUD folding away (EventoPausarTiempoMenuPausa).</summary>
    void Pausar()
    {
        Pulsar("HaPulsadoEnBotonPausa");
        Assert.True(EventosCortinasMenus.animCortinaMenus.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Abrir Cortina Menus"));
        Motor.Mensaje(cortinaMenus, "ActivarMenus");
        Motor.Mensaje(GameObject.Find("Canvas Interfaz de Personaje"), "EventoPausarTiempoMenuPausa");
    }

    [Fact]
    public void T13_la_pausa_para_el_tiempo_cambia_el_idioma_reanuda_y_sale()
    {
        SeleccionDeIdiomas.indiceIdioma = 1;
        PartidaEmpezada();
        // At the shelf of the character room (a saved game leaves the rooms on): its box shows.
        Caminar(new Vector3(12, 0, 12));
        Assert.True(Jugabilidad.fondoCuadroInformativo.activeSelf);

        Pausar();
        Assert.True(menuPausa.enPausa);
        Assert.Equal(0, Time.timeScale);
        Assert.True(menuPausa.aao.activeSelf && pausa.menuPausaPrincipal.activeSelf);
        Assert.False(Jugabilidad.fondoCuadroInformativo.activeSelf || Jugabilidad.palancaJoystick.enabled);
        Assert.False(pausa.Cortina_Tela_1.enabled);
        Assert.Equal("Continue", pausa.continuar.text);

        // Options, General: the language arrows step from the game's language (English) to French.
        Pulsar("HaPulsadoEnBotonOpciones");
        Assert.True(pausa.menuOpciones.activeSelf && pausa.menuGeneral.activeSelf);
        Assert.False(pausa.menuPausaPrincipal.activeSelf);
        Pulsar("HaPulsadoEnBotonFlechaDerechaIdioma");
        Assert.Equal(2, SeleccionDeIdiomas.indiceIdioma);
        Assert.Equal("Français", pausa.texturaIdioma.text);
        Assert.Equal("Continuer", pausa.continuar.text);
        Pulsar("HaPulsadoEnBotonFlechaDerechaIdioma");
        Assert.Equal(2, SeleccionDeIdiomas.indiceIdioma);
        Pulsar("HaPulsadoEnBotonAtras");
        Assert.True(pausa.menuPausaPrincipal.activeSelf);
        Assert.False(pausa.menuOpciones.activeSelf);

        // Continue: time runs again; once the curtain has closed the spot's box is back.
        Pulsar("HaPulsadoEnBotonCotinuar");
        Assert.False(menuPausa.enPausa || menuPausa.aao.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(pausa.Cortina_Tela_1.enabled);
        Assert.False(Jugabilidad.fondoCuadroInformativo.activeSelf);
        Motor.Segundos(0.6f);
        Motor.Mensaje(cortinaMenus, "DesactivarMenus");
        Assert.True(Jugabilidad.fondoCuadroInformativo.activeSelf);
        Assert.Equal("Estanteria Objetos", Jugabilidad.textoCuadroInformativo.text);
        Assert.True(Jugabilidad.palancaJoystick.enabled && menuPausa.botonPausa.image.enabled);

        // Quit: yes ends the game.
        Pausar();
        Pulsar("HaPulsadoEnBotonSalir");
        Assert.True(pausa.menuSalir.activeSelf);
        Pulsar("HaPulsadoEnBotonSi");
        Assert.True(Motor.Terminado);
    }

    [Fact]
    public void Las_opciones_fijan_la_camara_entre_0_y_1_las_casillas_y_el_porcentaje_del_sonido()
    {
        PartidaEmpezada();
        Pausar();
        Pulsar("HaPulsadoEnBotonOpciones");
        Pulsar("HaPulsadoEnBotonCamara");
        Assert.True(pausa.menuCamara.activeSelf);
        Assert.False(pausa.menuGeneral.activeSelf);
        Pulsar("HaPulsadoEnBotonFlechaIzquierdaCamara");
        Assert.Equal(0, menuPausa.contCamara);
        Pulsar("HaPulsadoEnBotonFlechaDerechaCamara");
        Pulsar("HaPulsadoEnBotonFlechaDerechaCamara");
        Assert.Equal(1, menuPausa.contCamara);
        Assert.Equal("Amplia", pausa.texturaCamara.text);
        Assert.False(pausa.flechaDerechaCamara.image.enabled);
        Pulsar("HaPulsadoEnBotonFlechaIzquierdaCamara");
        Assert.Equal(0, menuPausa.contCamara);
        Assert.Equal("Normal", pausa.texturaCamara.text);

        // The check boxes (wired to HaHechoClick...): a two-axis camera off locks the inverted axis.
        Assert.True(Jugabilidad.ayudaGolpe && CamaraPersonaje.camara2Ejes);
        Assert.False(CamaraPersonaje.invertirEje);
        Pulsar("HaHechoClickEnAyudaGolpe");
        Assert.False(Jugabilidad.ayudaGolpe);
        Pulsar("HaHechoClickEnCamara2Ejes");
        Assert.False(CamaraPersonaje.camara2Ejes);
        Assert.False(pausa.checkInvertirEjes.interactable);
        Pulsar("HaHechoClickEnCamara2Ejes");
        Assert.True(CamaraPersonaje.camara2Ejes && pausa.checkInvertirEjes.interactable);
        Pulsar("HaHechoClickEnInvertirEjes");
        Assert.True(CamaraPersonaje.invertirEje);

        // Sound: each slider's value as a percentage.
        Pulsar("HaPulsadoEnBotonSonido");
        Assert.True(pausa.menuSonido.activeSelf);
        pausa.sliderEfectos.value = 0.456f;
        pausa.sliderMusica.value = 1;
        Motor.Fotograma();
        Assert.Equal(new[] { "46%", "0%", "100%" }, new[] { pausa.porcentageEfectos.text, pausa.porcentagePublico.text, pausa.porcentageMusica.text });
    }

    // ---- T14 ----

    [Fact]
    public void T14_la_primera_visita_pone_el_personaje_elegido_y_escribe_la_explicacion()
    {
        PlayerPrefs.SetInt("indicePersonaje", 1);
        CargarTuneles();
        Assert.Equal("Policia(Clone)", Jugador.name);

        // The curtain's clip lets the explanation start: the controls go while it is typed.
        Motor.Mensaje(cortinaMenus, "ActivarPermitirExplicacionTuneles");
        Motor.Fotograma();
        Assert.True(tuneles.canvasExplicacionTuneles.activeSelf);
        Assert.False(Jugabilidad.palancaJoystick.enabled);
        tuneles t = GameObject.Find("Tuneles").GetComponent<tuneles>();
        Assert.Equal("Interiores Coliseo", t.tituloExplicacionTuneles.text);
        Motor.Segundos(2);
        Assert.StartsWith("En los interiores", t.textoExplicacionTuneles.text);
        Assert.False(t.botonAceptarExplicacionTuneles.gameObject.activeSelf);
        Assert.True(Motor.Hasta(() => t.botonAceptarExplicacionTuneles.gameObject.activeSelf));
        Assert.Equal(LibreriaTextos.DameTextosExplicacionTunelesIdioma("Texto Explicacion", 0), t.textoExplicacionTuneles.text);

        // The accept button is wired to tuneles.PulsaEnBotonAceptar.
        Motor.Mensaje(t.gameObject, "PulsaEnBotonAceptar");
        Motor.Fotograma();
        Assert.False(tuneles.canvasExplicacionTuneles.activeSelf);
        Assert.False(tuneles.permitirExplicacionTuneles);
        Assert.True(Jugabilidad.palancaJoystick.enabled && Jugabilidad.baseJoystick.enabled);
        Assert.True(Jugabilidad.botonMovimientosEspeciales.gameObject.activeSelf);
    }

    // ---- T15 ----

    [Fact]
    public void T15_cada_puerta_se_abre_con_el_boton_enciende_su_habitacion_y_se_cierra_al_alejarse()
    {
        tiendaAmpliables.haCompradoCamaGrande = true;
        tiendaAmpliables.haCompradoEstanteriaMediana = true;
        CargarTuneles();
        foreach (Puerta p in puertas)
        {
            Caminar(p.pasillo);
            Assert.True(Jugabilidad.enPasillos);
            Assert.False(p.habitacion.activeSelf, p.clip);
            Caminar(p.umbral);
            PulsarAccion();
            Assert.True(p.hoja.animation.IsPlaying("Abrir Puerta " + p.clip), p.clip);
            Assert.True(p.habitacion.activeSelf, p.clip);
            Assert.All(p.contenido, c => Assert.True(Visible(c), c.name));
            Assert.False(Jugabilidad.botonAccion.gameObject.activeSelf);
            Motor.Mensaje(p.hoja, "Activar" + p.evento);

            if (p == puertas[5])
            {
                // Into the tutorial room and back to its door.
                Caminar(p.sala);
                Assert.True(ColliderHabitacionTutorial.enHabitacionTutorial && tuneles.estaEnHabitacionTutorial);
                Assert.True(CamaraPersonaje.enAlgunaHabitacion);
                Caminar(p.umbral);
                Assert.False(ColliderHabitacionTutorial.enHabitacionTutorial || tuneles.estaEnHabitacionTutorial);
            }

            Caminar(p.pasillo);
            Assert.True(p.hoja.animation.IsPlaying("Cerrar Puerta " + p.clip), p.clip);
            Assert.True(p.habitacion.activeSelf, p.clip);
            Motor.Segundos(2.5f);
            Motor.Mensaje(p.hoja, "Desactivar" + p.evento);
            Assert.False(p.habitacion.activeSelf, p.clip);
            Assert.All(p.contenido, c => Assert.False(Visible(c), c.name));
        }
        // The character room showed the big bed and the medium shelf, the upgrades bought.
        Assert.Equal(new[] { false, false, true }, camas.Select(c => c.activeSelf));
        Assert.Equal(new[] { false, true, false }, estanterias.Select(c => c.activeSelf));
    }

    [Fact]
    public void Por_distancia_se_abre_una_puerta_a_la_vez_y_se_cierra_girando_al_alejarse()
    {
        CargarTuneles();
        tuneles t = GameObject.Find("Tuneles").GetComponent<tuneles>();
        Puerta personaje = puertas[0], armas = puertas[1];
        Vector3 junto(Puerta p) { return p.hoja.transform.position - new Vector3(0, 0, DistanciaAbrir / 2); }

        Caminar(junto(personaje));
        Assert.True(personaje.hoja.animation.IsPlaying("Abrir Puerta Desde Pasillos"));
        Assert.True(personaje.habitacion.activeSelf);
        Assert.True(t.Cortina_Tela_1.enabled && t.CuboFisica1.enabled && t.arcosHabitacionPersonaje.enabled);
        Assert.All(personaje.contenido, c => Assert.True(Visible(c), c.name));
        // The clip leaves the leaf turned open.
        personaje.hoja.transform.rotation = Quaternion.Euler(0, 90, 0);

        // While it is open no other door opens.
        Caminar(junto(armas));
        Assert.False(armas.habitacion.activeSelf);

        // Away from the doors the open one swings back at tiempoCerrarPuerta (180) degrees a second;
        // shut, its room goes.
        Caminar(armas.pasillo);
        float abierta = Vector3.Angle(personaje.hoja.transform.forward, Vector3.forward);
        Assert.InRange(abierta, 1f, 89f);
        Assert.True(personaje.habitacion.activeSelf);
        Motor.Segundos(abierta / 180f + 0.1f);
        Assert.Equal(0f, Vector3.Angle(personaje.hoja.transform.forward, Vector3.forward), 2);
        Assert.False(personaje.habitacion.activeSelf);
        Assert.False(t.Cortina_Tela_1.enabled || t.CuboFisica1.enabled);
        Assert.All(personaje.contenido, c => Assert.False(Visible(c), c.name));

        // Now the weapons shop's door opens (its clip from the corridor is the other way round).
        Caminar(junto(armas));
        Assert.True(armas.hoja.animation.IsPlaying("Abrir Puerta Desde Habitacion"));
        Assert.True(armas.habitacion.activeSelf);
        Assert.All(armas.contenido, c => Assert.True(Visible(c), c.name));
    }
}
