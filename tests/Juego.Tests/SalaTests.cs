// The hub's rooms: T24 the skills statue (CollPergaminoHabilidades), T25 the statistics scroll
// (ControlTablaEstadisticas with the curtain's EventosCortinasMenus and the HUD's
// EventosInterfazPersonaje), T26 the treasure chest (collRecompensa) and T28 the coliseum choice
// (SeleccionColiseo, which saves the game on the stand-in of the game's web server).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static EscenaTuneles;

/// <summary>
/// Tests for the hub's rooms, built on PruebaTuneles. Every button press reaches a component as a
/// message sent by its handler's name, then frames are stepped by hand, so each test decides
/// exactly when a handler runs and when its effect is checked.
/// </summary>
public class SalaTests : PruebaTuneles
{
    /// <summary>
    /// The info box shows this text when a coliseum above the character's level is picked. Both
    /// coliseum tests compare the box with it exactly.
    /// </summary>
    const string NoTieneNivel = "No puede luchar en este coliseo, no tiene el nivel requerido";

    /// <summary>
    /// Each access runs GameObject.Find again. After CargarTuneles reloads the hub, these getters
    /// return the component of the scene loaded now, not one from before the reload.
    /// </summary>
    static CollPergaminoHabilidades pergamino { get { return GameObject.Find("Estatua Habilidades").GetComponent<CollPergaminoHabilidades>(); } }
    static ControlTablaEstadisticas estadisticas { get { return GameObject.Find("Boton Nivel Personaje").GetComponent<ControlTablaEstadisticas>(); } }
    static SeleccionColiseo coliseo { get { return GameObject.Find("Rayos Coliseo").GetComponent<SeleccionColiseo>(); } }
    static GameObject cortinaMenus { get { return GameObject.Find("Cortina Menus"); } }

    /// <summary>
    /// Set only by IniciarJugadorEnServidor. The coliseum tests read the saved game back from it
    /// under the player's code.
    /// </summary>
    DatosServidor datos;

    /// <summary>Starts the game's web server stand-in with one registered player, logged in.</summary>
    void IniciarJugadorEnServidor()
    {
        datos = IniciarServidor();
        // The code DarAlta returns is stored as cod_usuario. T28 later passes the same PlayerPrefs
        // value to datos.Partida to find this player's save. Both coliseum tests call this before
        // CargarTuneles.
        PlayerPrefs.SetInt("cod_usuario", datos.DarAlta("gladiador", "clave1"));
    }

    static bool Estado(GameObject go, string estado)
    {
        // Compares the nameHash of the state playing on layer 0 with the hash of the given name,
        // so it is true only while that state is the current one.
        return go.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash(estado);
    }

    static bool ControlesActivos()
    {
        // All five controls must be on. The check after the scroll opens in T25 is not the
        // negation of this one: it also covers botonAccion and leaves out
        // botonMovimientosEspeciales.
        return Jugabilidad.palancaJoystick.enabled && Jugabilidad.baseJoystick.enabled && Jugabilidad.baseGolpe.gameObject.activeSelf
            && Jugabilidad.botonMovimientosEspeciales.gameObject.activeSelf && ControlTablaEstadisticas.rotarCamara.activeSelf;
    }

    // ---- T24 skills ----

    void EntrarEnEstatua()
    {
        // Walks to the statue, taps action and waits 2 s. The assert means every test that calls
        // this starts with the skills canvas and its main menu open.
        Caminar(Estatua);
        PulsarAccion();
        Motor.Segundos(2f);
        Assert.True(tuneles.canvasMenuHabilidades.activeSelf && pergamino.menuPrincipalPergaminoHabilidades.activeSelf);
    }

    void Pulsar(params string[] botones)
    {
        // One frame after each message, so each arrow's change to the counters is in place before
        // the next message arrives.
        foreach (string b in botones) { Motor.Mensaje(pergamino.gameObject, b); Motor.Fotograma(); }
    }

    void Confirmar()
    {
        // The confirm button and then "Sí" on its prompt, in that order. The tests read
        // PlayerPrefs only after both.
        Pulsar("HaPulsadoEnBotonComfirmar", "HaPulsadoEnSi");
    }

    /// <summary>The pool, life, strength and agility as the scroll shows them.</summary>
    string[] Puntos()
    {
        // Returned as the displayed texts, so the asserts compare strings in the order pool, life,
        // strength, agility.
        return new[] { pergamino.puntosHabilidadObtenidos.text, pergamino.vida.text, pergamino.fuerza.text, pergamino.agilidad.text };
    }

    [Fact]
    public void T24_en_la_estatua_los_puntos_pasan_a_vida_fuerza_y_agilidad_y_Si_los_guarda()
    {
        CargarTuneles();
        EntrarEnEstatua();
        Assert.Equal(new[] { "8", "10", "20", "5" }, Puntos());
        Assert.False(Jugabilidad.palancaJoystick.enabled);
        // From pool 8, life 10, strength 20, agility 5: two right on life gives 6 and 12, strength
        // gives 5 and 21, agility gives 4 and 6, and one left on life gives back 5 and 11.
        Pulsar("HaPulsadoEnFlechaDerechaVida", "HaPulsadoEnFlechaDerechaVida", "HaPulsadoEnFlechaDerechaFuerza",
            "HaPulsadoEnFlechaDerechaAgilidad", "HaPulsadoEnFlechaIzquierdaVida");
        Assert.Equal(new[] { "5", "11", "21", "6" }, Puntos());
        Confirmar();
        // After the confirm, PlayerPrefs holds life 11, strength 21, agility 6 and the pool 5.
        Assert.Equal(new[] { 11, 21, 6, 5 }, new[] { "vida", "fuerza", "agilidad", "valorPuntosHabilidadObtenidos" }.Select(k => PlayerPrefs.GetInt(k)));
        // What is confirmed stays: the left arrow no longer takes it back.
        Pulsar("HaPulsadoEnFlechaIzquierdaVida");
        // Life stays at 11 and the pool at 5: the left arrow stops at the confirmed value.
        Assert.Equal(new[] { "5", "11", "21", "6" }, Puntos());

        // Points moved and not confirmed go back to the pool on leaving.
        Pulsar("HaPulsadoEnFlechaDerechaVida", "HaPulsadoEnFlechaDerechaFuerza");
        // 5 minus the two points just moved leaves 3 in the pool.
        Assert.Equal("3", pergamino.puntosHabilidadObtenidos.text);
        Pulsar("HaPulsadoEnAtrasMenuHabilidades");
        // 1.3 s for the menu to close. Only after that are the joystick and the action button
        // back.
        Motor.Segundos(1.3f);
        Assert.True(Jugabilidad.palancaJoystick.enabled);
        Assert.True(Jugabilidad.botonAccion.gameObject.activeSelf);
        // The 12th life point was never confirmed, so PlayerPrefs still holds 11.
        Assert.Equal(11, PlayerPrefs.GetInt("vida"));
        // ...and the counters that the coliseum's and the save point's saves send go back too.
        Assert.Equal(new[] { 11, 21, 6 }, new[] { CollPergaminoHabilidades.contVida, CollPergaminoHabilidades.contFuerza, CollPergaminoHabilidades.contAgilidad });
        PulsarAccion();
        Motor.Segundos(2f);
        // Reopening the statue shows the confirmed values, not the ones left unconfirmed.
        Assert.Equal(new[] { "5", "11", "21", "6" }, Puntos());
    }

    [Fact]
    public void Una_partida_reanudada_trae_los_puntos_de_habilidad_que_quedaban()
    {
        CargarTuneles();
        EntrarEnEstatua();
        // Three points into agility: pool 8 to 5, agility 5 to 8, then confirmed and saved with
        // guardarPartida.
        Pulsar("HaPulsadoEnFlechaDerechaAgilidad", "HaPulsadoEnFlechaDerechaAgilidad", "HaPulsadoEnFlechaDerechaAgilidad");
        Confirmar();
        Pulsar("HaPulsadoEnAtrasMenuHabilidades");
        Motor.Segundos(1.3f);
        gestionarPartida.guardarPartida();
        // With juego_iniciado at 1, the next CargarTuneles brings back the saved points, as the
        // assert after the reload shows.
        PlayerPrefs.SetInt("juego_iniciado", 1);

        CargarTuneles();
        EntrarEnEstatua();
        Assert.Equal(new[] { "5", "10", "20", "8" }, Puntos());
        // The left arrow on agility changes nothing, because the 8 was confirmed before the save.
        // Only the strength arrow moves the pool, 5 to 4.
        Pulsar("HaPulsadoEnFlechaIzquierdaAgilidad", "HaPulsadoEnFlechaDerechaFuerza");
        Assert.Equal(new[] { "4", "10", "21", "8" }, Puntos());
    }

    // ---- T25 statistics ----

    [Fact]
    public void T25_el_boton_de_nivel_abre_el_pergamino_de_estadisticas_y_atras_lo_cierra()
    {
        CargarTuneles();
        // What the other jobs have counted so far.
        ControlTablaEstadisticas.dineroGastado = 1500;
        ControlTablaEstadisticas.distanciaRecorrida = 320;
        ControlTablaEstadisticas.pocionesTomadas = 4;
        ControlTablaEstadisticas.recompensasAdquiridas = 2;
        ControlTablaEstadisticas.vecesMuerto = 1;
        ControlTablaEstadisticas.zombiesMatados = 7;
        // Experience and level are held by sincronizarEquipo, not by ControlTablaEstadisticas. The
        // scroll still shows them.
        sincronizarEquipo.expTotal = 950;
        sincronizarEquipo.valorNivelPersonaje = 3;
        Assert.True(ControlesActivos());

        // The level button only starts the curtain's opening clip and takes every control away.
        // The scroll itself waits for ActivarMenus.
        Motor.Mensaje(estadisticas.gameObject, "HaPulsadoEnBotonNivelPersonaje");
        Motor.Fotograma();
        Assert.True(Estado(cortinaMenus, "Abrir Cortina Menus"));
        Assert.False(Jugabilidad.palancaJoystick.enabled || Jugabilidad.baseJoystick.enabled || Jugabilidad.baseGolpe.gameObject.activeSelf
            || Jugabilidad.botonAccion.gameObject.activeSelf || ControlTablaEstadisticas.rotarCamara.activeSelf);
        // ActivarMenus is sent to the curtain by hand, as the event of its clip.
        // conjuntoEstadisticas is active only after it.
        Motor.Mensaje(cortinaMenus, "ActivarMenus");
        Motor.Fotograma();
        Assert.True(ControlTablaEstadisticas.conjuntoEstadisticas.activeSelf);
        // Money texts end in "$" and the distance in "m", with no thousands separator. The 100000
        // is the money the hub starts with in these tests.
        Assert.Equal(new[] { "100000$", "1500$", "320m", "950", "3", "4", "2", "1", "7" },
            new[] { estadisticas.valorDinero, estadisticas.valorDineroGastado, estadisticas.valorDistanciaRecorrida, estadisticas.valorExp,
                estadisticas.valorNivelPersonaje, estadisticas.valorPocionesTomadas, estadisticas.valorTesorosAdquiridos,
                estadisticas.valorVecesMuerto, estadisticas.valorZombiesMatados }.Select(t => t.text));
        Assert.Same(estadisticas.texturaCaraMecanico, estadisticas.caraPersonajeEstadisticas.sprite);

        // The scroll's back button is wired to HaPulsadoEnBotonOk. It starts the roll-up clip and
        // closes the curtain in the same frame.
        Motor.Mensaje(GameObject.Find("Boton Atras"), "HaPulsadoEnBotonOk");
        Motor.Fotograma();
        Assert.True(ControlTablaEstadisticas.conjuntoEstadisticas.animation.IsPlaying("Recoger Pergamino Estadisticas"));
        Assert.True(Estado(cortinaMenus, "Cerrar Cortina Menus"));
        // The end of the roll-up clip.
        Motor.Mensaje(GameObject.Find("Canvas Interfaz de Personaje"), "EventoRecogerPergaminoEstadisticas");
        Motor.Segundos(1f);
        // One second after the roll-up event the scroll is hidden, estaEnEstadisticas is cleared
        // and all five controls are on again.
        Assert.False(ControlTablaEstadisticas.conjuntoEstadisticas.activeSelf);
        Assert.False(ControlTablaEstadisticas.estaEnEstadisticas);
        Assert.True(ControlesActivos());
    }

    [Fact]
    public void El_pergamino_muestra_la_cara_del_personaje_elegido_y_la_hoja_del_idioma()
    {
        string[] caras = { "Cara Mecanico", "Cara Policia", "Cara Modelo" };
        string[] hojas = { "Estadisticas ESP", "Estadisticas ING", "Estadisticas FRA" };
        // Runs for i = 1 and 2 only. Character and language are set before CargarTuneles so the
        // reloaded scene reads them; for example, i = 2 expects "Cara Modelo" and "Estadisticas
        // FRA".
        for (int i = 1; i < 3; i++)
        {
            PlayerPrefs.SetInt("indicePersonaje", i);
            SeleccionDeIdiomas.indiceIdioma = i;
            CargarTuneles();
            Assert.Equal(caras[i], estadisticas.caraPersonajeEstadisticas.sprite.name);
            Assert.Equal(hojas[i], ControlTablaEstadisticas.tablaEstadisticas.sprite.name);
        }
    }

    // ---- T26 chest ----

    [Fact]
    public void T26_el_cofre_da_el_dinero_que_muestra()
    {
        CargarTuneles();
        Caminar(Cofre);
        PulsarAccion();
        collRecompensa cofre = GameObject.Find("Cofre Tesoro").GetComponent<collRecompensa>();
        // Waits, with a bound of 400, for the reward menu's back button to show before tapping it.
        Assert.True(Motor.Hasta(() => cofre.botonAtrasMenuRecompensa.gameObject.activeSelf, 400));
        Motor.Mensaje(cofre.gameObject, "PulsaBotonAtrasMenuRecompesa");
        Motor.Fotograma();
        // The reward is already in ValorDineroDisponible right after the back tap; its size is
        // what exceeds the 100000 start.
        int dinero = Jugabilidad.ValorDineroDisponible - 100000;
        // Range(1, 9) times 1000 allows 1,000 to 9,000 in steps of 1,000.
        Assert.Contains(dinero, Enumerable.Range(1, 9).Select(n => n * 1000));
        // Formatted with "n0" like the chest's text, so the comparison holds whatever thousands
        // separator the culture uses.
        Assert.Equal(dinero.ToString("n0"), cofre.dineroDeRecompensa.text);
        Assert.Equal(1, ControlTablaEstadisticas.recompensasAdquiridas);
        Assert.True(Motor.Hasta(() => !cofre.gameObject.activeSelf, 600));
        // The HUD money text is checked only after the chest object has gone inactive.
        Assert.Equal((100000 + dinero).ToString("n0"), Jugabilidad.dineroDisponible.text);
    }

    // ---- T28 coliseum ----

    void EntrarEnSeleccionColiseo()
    {
        Caminar(Rayos);
        // The info box reads "Luchar" before the action tap. The coliseum tests rely on this to
        // show the gate offers a fight again after a reload or a return from the menu.
        Assert.Equal("Luchar", Jugabilidad.textoCuadroInformativo.text);
        PulsarAccion();
        Motor.Segundos(1.3f);
        Assert.True(coliseo.menuSeleccionColiseo.activeSelf);
    }

    [Fact]
    public void T28_el_coliseo_pequeno_guarda_la_partida_y_carga_su_arena()
    {
        IniciarJugadorEnServidor();
        CargarTuneles();
        EntrarEnSeleccionColiseo();
        Motor.Mensaje(coliseo.gameObject, "PulsaEnColiseoMediano");
        // At the starting level the medium coliseum is refused with the level text and no scene
        // change.
        Assert.Equal(NoTieneNivel, Jugabilidad.textoCuadroInformativo.text);
        Motor.Mensaje(coliseo.gameObject, "PulsaEnColiseoPequeno");
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == "Escenario de Combate Coliseo Pequeño", 300));

        // Both flags are 1 once the small arena has loaded.
        Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("juego_iniciado"), PlayerPrefs.GetInt("CargarPartida") });
        Assert.Equal(100000, PlayerPrefs.GetInt("ValorDineroDisponible"));
        string[] partida = datos.Partida(PlayerPrefs.GetInt("cod_usuario"));
        Assert.NotNull(partida);
        // The save comes back as an array of strings whose positions follow DatosServidor.Campos,
        // so each field is found by its name's index there.
        Assert.Equal("100000", partida[Array.IndexOf(DatosServidor.Campos, "ValorDineroDisponible")]);
        // armasEquipo is a comma-joined list, and its first weapon is the character's own wrench.
        Assert.Equal("Llave Tubular", partida[Array.IndexOf(DatosServidor.Campos, "armasEquipo")].Split(',')[0]);

        // Back in the hub later in the session, the gate offers the fight again.
        CargarTuneles();
        EntrarEnSeleccionColiseo();
    }

    [Fact]
    public void Los_coliseos_piden_nivel_30_y_60_y_al_salir_vuelve_Luchar()
    {
        IniciarJugadorEnServidor();
        CargarTuneles();
        sincronizarEquipo.valorNivelPersonaje = 29;
        EntrarEnSeleccionColiseo();
        // At level 29 only the small coliseum shows its unlocked texture. imagenesColiseo runs
        // small, medium, large.
        Assert.Equal(new[] { coliseo.texturaSinBloqueoPequeno, coliseo.texturaBloqueoMediano, coliseo.texturaBloqueoGrande },
            coliseo.imagenesColiseo.Select(i => i.sprite));
        Motor.Mensaje(coliseo.gameObject, "PulsaEnColiseoMediano");
        Assert.Equal(NoTieneNivel, Jugabilidad.textoCuadroInformativo.text);
        Motor.Mensaje(coliseo.gameObject, "PulsaEnColiseoGrande");
        Assert.Equal(NoTieneNivel, Jugabilidad.textoCuadroInformativo.text);
        Motor.Mensaje(coliseo.gameObject, "PulsaEnBotonAtrasMenuSeleccionColiseo");
        // Six seconds after back the scene is still Tuneles, juego_iniciado is 0 because nothing
        // was saved, and movement is back.
        Motor.Segundos(6f);
        Assert.Equal("Tuneles", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("juego_iniciado"));
        Assert.False(coliseo.menuSeleccionColiseo.activeSelf);
        Assert.Equal("Luchar", Jugabilidad.textoCuadroInformativo.text);
        Assert.True(Jugabilidad.palancaJoystick.enabled);

        // Level 30 unlocks the medium coliseum once the menu is opened again. The large one is
        // still refused at 30.
        sincronizarEquipo.valorNivelPersonaje = 30;
        PulsarAccion();
        Motor.Segundos(1.3f);
        Assert.Same(coliseo.texturaSinBloqueoMediano, coliseo.imagenesColiseo[1].sprite);
        Motor.Mensaje(coliseo.gameObject, "PulsaEnColiseoGrande");
        Assert.Equal(NoTieneNivel, Jugabilidad.textoCuadroInformativo.text);
        Motor.Mensaje(coliseo.gameObject, "PulsaEnColiseoMediano");
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == "Escenario de Combate Coliseo Mediano", 300));
        // The arena loads the game just saved: its money on the HUD.
        Motor.Fotograma();
        Assert.Equal(100000.ToString("n0"), GameObject.Find("Dinero Disponible").GetComponent<Text>().text);
    }
}
