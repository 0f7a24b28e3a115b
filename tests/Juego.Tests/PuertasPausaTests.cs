// T13 the pause menu (menuPausa), T14 the hub's start (tuneles) and T15 its doors and rooms
// (ColliderPuertaHabitacion*, ScriptPuertas, EventosPuertasHabitaciones, ColliderHabitacionTutorial),
// and the rules they rest on: the options' arrows and boxes, one door open at a time.
using System.Linq;
using UnityEngine;
using Xunit;
using static EscenaTuneles;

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

    static readonly string[] Eventos = { "HabitacionPersonaje", "HabitacionTiendaArmas", "HabitacionTiendaPociones",
        "HabitacionTiendaAmpliables", "HabitacionPuntosExperiencia", "HabitacionPracticaTutorial" };

    Puerta[] puertas;
    static GameObject cortinaMenus { get { return GameObject.Find("Cortina Menus"); } }
    static menuPausa pausa { get { return GameObject.Find("Canvas Menu Pausa").GetComponent<menuPausa>(); } }

    /// <summary>Loads the hub as CargarTuneles does, noting first the doors, their rooms and what
    /// each room shows (the armoury's racks and menus, the weapons and the potions on show).</summary>
    new void CargarTuneles()
    {
        Motor.Cargar(Nombre);
        tuneles t = GameObject.Find("Tuneles").GetComponent<tuneles>();
        GameObject[] salas = { t.habitacionPesonaje, t.habitacionTiendaArmas, t.habitacionTiendaPociones,
            t.habitacionTiendaAmpliables, t.habitacionPuntosExperiencia, t.habitacionPracticaTutorial };
        puertas = Enumerable.Range(0, 6).Select(i => new Puerta
        {
            clip = Habitaciones[i], evento = Eventos[i], habitacion = salas[i], hoja = GameObject.Find("Hoja Puerta " + Habitaciones[i]),
            pasillo = Pasillo(i), umbral = Umbral(i), sala = Sala(i)
        }).ToArray();
        puertas[0].contenido = new[] { "Slot Ligera Armero 0", "Slot SemiPesada Armero 0", "Slot Pesada Armero 0",
            "Menu Armas Ligeras Armero", "Menu Armas SemiPesadas Armero", "Menu Armas Pesadas Armero" }.Select(GameObject.Find).ToArray();
        puertas[1].contenido = new[] { ("Ligera", 8), ("SemiPesada", 8), ("Pesada", 4) }
            .SelectMany(a => Enumerable.Range(0, a.Item2).Select(i => GameObject.Find("Arma " + a.Item1 + " " + i))).ToArray();
        puertas[2].contenido = Objetos.Select(GameObject.Find).ToArray();
        Motor.Segundos(1f);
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
        // At the shelf of the character room (the saved game's load switches the rooms off, not
        // the shelf's zone): its box shows.
        Caminar(Estanteria);
        Assert.True(Jugabilidad.fondoCuadroInformativo.activeSelf);

        Pausar();
        Assert.True(menuPausa.enPausa);
        Assert.Equal(0, Time.timeScale);
        // Time stands still: the follow camera, still on its way to the shelf, stays where it is.
        Vector3 camara = Camera.main.transform.position;
        Motor.Segundos(1);
        Assert.Equal(camara, Camera.main.transform.position);
        Assert.True(menuPausa.aao.activeSelf && pausa.menuPausaPrincipal.activeSelf);
        Assert.False(Jugabilidad.fondoCuadroInformativo.activeSelf || Jugabilidad.palancaJoystick.enabled);
        Assert.False(pausa.Cortina_Tela_1.enabled);
        Assert.Equal("Continue", pausa.continuar.text);
        // A second press on pause while paused does nothing, now or after Continue.
        Pulsar("HaPulsadoEnBotonPausa");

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
        // Two taps while it types show the whole text and its Accept at once.
        DosToques(new Vector2(640, 400));
        Assert.True(t.botonAceptarExplicacionTuneles.gameObject.activeSelf);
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
        Assert.Equal(new[] { false, false, true }, GameObject.Find("Coll Cama").GetComponent<CollCama>().arrayCamasAmpliables.Select(c => c.activeSelf));
        Assert.Equal(new[] { false, true, false }, GameObject.Find("Coll Estanteria").GetComponent<CollEstanteria>().arrayEstanteriasAmpliables.Select(c => c.activeSelf));
    }

    [Fact]
    public void Una_puerta_abierta_otra_vez_mientras_se_cierra_deja_su_habitacion_encendida()
    {
        CargarTuneles();
        foreach (Puerta p in puertas)
        {
            Caminar(p.pasillo);
            Caminar(p.umbral);
            PulsarAccion();
            Motor.Mensaje(p.hoja, "Activar" + p.evento);
            Caminar(p.pasillo);
            Assert.True(p.hoja.animation.IsPlaying("Cerrar Puerta " + p.clip), p.clip);
            // Back at the door before the 2.5 s of the close have gone: it opens again.
            Caminar(p.umbral);
            PulsarAccion();
            Motor.Mensaje(p.hoja, "Activar" + p.evento);
            Motor.Segundos(2.5f);
            Assert.True(p.habitacion.activeSelf, p.clip);
            Assert.All(p.contenido, c => Assert.True(Visible(c), c.name));
            Caminar(p.pasillo);
            Motor.Segundos(2.5f);
            Motor.Mensaje(p.hoja, "Desactivar" + p.evento);
        }
    }

    [Fact]
    public void Por_distancia_se_abre_una_puerta_a_la_vez_y_se_cierra_girando_al_alejarse()
    {
        CargarTuneles();
        tuneles t = GameObject.Find("Tuneles").GetComponent<tuneles>();
        Puerta personaje = puertas[0], armas = puertas[1];
        Vector3 junto(Puerta p) { Vector3 punto = p.hoja.transform.position; return new Vector3(punto.x, 0, punto.z - DistanciaAbrir / 2); }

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
