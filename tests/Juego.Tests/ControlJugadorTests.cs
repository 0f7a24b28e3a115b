// T11 the player's control (sticks, run, action mode, strikes, footsteps) and T12 the follow
// camera, played in the hub: fingers touch the screen as a device reports them, the handlers the
// HUD's event triggers call are called, and the animator's controller (which the stand-in has not)
// is played by the test where a state change matters. The arena intro's camera events run in the
// small coliseum.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static EscenaTuneles;
using static Prefabs;

public class ControlJugadorTests : PruebaTuneles
{
    // The floors: the corridor round the start, the stairs down to the tutorial room, and the room (sand).
    static readonly Vector3 EnPasillo = Pasillo(5), EnSala = Sala(5);

    // ---- fingers on the screen ----

    /// <summary>The fingers down (id, position); the device reports each of them every frame.</summary>
    readonly SortedDictionary<int, Vector2> dedos = new SortedDictionary<int, Vector2>();

    void Fotograma(int dedo = -1, TouchPhase fase = TouchPhase.Stationary, Vector2 delta = default(Vector2))
    {
        Motor.Toques(dedos.Select(d => d.Key == dedo ? Motor.Toque(d.Key, d.Value, fase, delta) : Motor.Toque(d.Key, d.Value, TouchPhase.Stationary)).ToArray());
        Motor.Fotograma();
    }

    /// <summary>Frames for some seconds, the fingers held where they are.</summary>
    void Esperar(float segundos)
    {
        for (float t = 0; t < segundos - 1e-4f; t += 1f / 30f) Fotograma();
    }

    /// <summary>The finger on each control (by the control's name).</summary>
    readonly Dictionary<string, int> dedoSobre = new Dictionary<string, int>();

    /// <summary>A finger comes down on a control (the device numbers it with the lowest free id);
    /// the control's event trigger calls the handler.</summary>
    void Pulsar(string control, Vector2 posicion, string manejador)
    {
        int dedo = 0;
        while (dedos.ContainsKey(dedo)) dedo++;
        dedos[dedo] = posicion;
        dedoSobre[control] = dedo;
        Fotograma(dedo, TouchPhase.Began);
        Motor.Mensaje(Control(control), manejador);
    }

    /// <summary>The finger on a control slides to a place; the control's drag handler is called.</summary>
    void Arrastrar(string control, Vector2 hasta, string manejador)
    {
        int dedo = dedoSobre[control];
        Vector2 delta = hasta - dedos[dedo];
        dedos[dedo] = hasta;
        Fotograma(dedo, TouchPhase.Moved, delta);
        Motor.Mensaje(Control(control), manejador);
    }

    /// <summary>The finger slides by some pixels to the right, frame after frame.</summary>
    void ArrastrarDerecha(string control, int veces, float pixeles, string manejador)
    {
        for (int i = 0; i < veces; i++)
        {
            Vector2 p = dedos[dedoSobre[control]];
            Arrastrar(control, new Vector2(p.x + pixeles, p.y), manejador);
        }
    }

    /// <summary>The finger on a control lifts; the control's pointer-up handler is called.</summary>
    void Soltar(string control, string manejador)
    {
        int dedo = dedoSobre[control];
        Fotograma(dedo, TouchPhase.Ended);
        dedos.Remove(dedo);
        dedoSobre.Remove(control);
        Motor.Mensaje(Control(control), manejador);
    }

    static GameObject Control(string nombre) { return GameObject.Find(nombre); }

    /// <summary>The left stick: a thumb down on its centre, pushed toward a side (a unit vector).</summary>
    void Mover(Vector2 lado)
    {
        if (!dedoSobre.ContainsKey("JoystickMovimiento")) Pulsar("JoystickMovimiento", Palanca, "HaTocadoEnJoystick1");
        Arrastrar("JoystickMovimiento", new Vector2(Palanca.x + lado.x * 100, Palanca.y + lado.y * 100), "SeEstaMovimiendo");
    }

    void SoltarPalanca() { Soltar("JoystickMovimiento", "reset_joystick"); }

    static Animator Anim { get { return Jugador.GetComponent<Animator>(); } }
    static readonly Vector2 Arriba = new Vector2(0, 1), Derecha = new Vector2(1, 0);

    /// <summary>Takes the player to a place (as Caminar does), the fingers still held.</summary>
    void Ir(Vector3 sitio)
    {
        Jugador.transform.position = sitio;
        Esperar(0.2f);
    }

    /// <summary>A tap on the action button ("Boton Accion").</summary>
    void Accion()
    {
        Motor.Mensaje(Jugabilidad.botonAccion.gameObject, "HaPulsadoEnBotonAccion");
        Fotograma();
    }

    /// <summary>Into the tutorial room, the camera behind, and the action mode; the animator's
    /// controller takes the arms layer to the weapon's guard.</summary>
    void EnGuardia()
    {
        Ir(EnSala);
        Esperar(2);
        Accion();
        Assert.True(Jugabilidad.enAccion);
        Anim.Play("Locomotion2.En Golpe" + Jugabilidad.estadoArmaSeleccionada, 1);
    }

    /// <summary>The right stick: a thumb on it, pushed to a side and held a moment.</summary>
    void Apuntar(Vector2 lado)
    {
        if (!dedoSobre.ContainsKey("Joystick Base 2")) Pulsar("Joystick Base 2", Palanca2, "HaTocadoEnJoystick2");
        Arrastrar("Joystick Base 2", new Vector2(Palanca2.x + lado.x * 100, Palanca2.y + lado.y * 100), "SeEstaMovimiendo");
        Esperar(0.2f);
    }

    void SoltarApuntar() { Soltar("Joystick Base 2", "reset_joystick"); Fotograma(); }

    /// <summary>A tap on the strike pad: its trigger calls PulsadoBaseGolpe, then haSoltadoBaseGolpe.</summary>
    void GolpearBase()
    {
        Pulsar("Base Golpe", BaseGolpe, "PulsadoBaseGolpe");
        Soltar("Base Golpe", "haSoltadoBaseGolpe");
        Fotograma();
    }

    const string Correr = "Boton Movimientos Especiales";
    void PulsarCorrer() { Pulsar(Correr, BotonCorrer, "HaPulsadoBotonMovimientEspecial"); }
    void SoltarCorrer() { Soltar(Correr, "HaSoltadoBotonMovimientEspecial"); }

    /// <summary>Where the camera is seen from the player's head (1.5 over the feet): horizontal
    /// distance and bearing (degrees from the world's z, clockwise from above).</summary>
    static float Distancia { get { return Horizontal(Camera.main.transform.position - Cabeza).magnitude; } }
    static float Rumbo { get { Vector3 d = Camera.main.transform.position - Cabeza; return Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg; } }
    static Vector3 Cabeza { get { return Jugador.transform.position + new Vector3(0, 1.5f, 0); } }
    static Vector3 Horizontal(Vector3 v) { return new Vector3(v.x, 0, v.z); }
    /// <summary>The turn from one bearing to another, in -180..180.</summary>
    static float Giro(float desde, float hasta) { return ((hasta - desde) % 360 + 540) % 360 - 180; }

    // ---- T11 ----

    [Fact]
    public void T11_el_jugador_anda_corre_entra_en_accion_y_golpea()
    {
        CargarTuneles();
        Mover(Arriba);
        Esperar(1);
        Assert.Equal(1f, Simple_Joystick1.joystick_y);
        Assert.True(Anim.GetFloat("Velocidad") > 0.9f);
        Assert.Equal(0.5f, Anim.GetFloat("Direction"), 2);
        Assert.False(Jugabilidad.estaParado);
        // The player walks away from the camera, into the trigger of the chest ahead: its box shows.
        Assert.True(Jugador.transform.position.z - Inicio.z > 1.5f, "walked to " + Jugador.transform.position);
        for (int i = 0; i < 30 && !collRecompensa.enCollRecompensa; i++) Fotograma();
        Assert.True(collRecompensa.enCollRecompensa && Jugabilidad.botonAccion.gameObject.activeSelf);
        // Pushed to the right, the player turns to the camera's right.
        Vector3 derecha = Horizontal(Camera.main.transform.right);
        Mover(Derecha);
        Esperar(1);
        Assert.True(Vector3.Angle(Jugador.transform.forward, derecha) < 30, "forward " + Jugador.transform.forward + " right " + derecha);
        PulsarCorrer();
        Esperar(1);
        Assert.Equal(1f, Anim.GetFloat("Direction"), 2);
        Assert.True(Jugabilidad.estaCorriendo && Anim.GetBool("EstaCorriendo"));
        SoltarCorrer();
        SoltarPalanca();
        Esperar(1);
        Assert.Equal(0f, Simple_Joystick1.joystick_x);
        Assert.True(Jugabilidad.estaParado && Anim.GetBool("EstaParado"));

        // In the tutorial room the action button shows: the guard, the right stick and the strike pad.
        Ir(EnSala);
        Assert.True(Jugabilidad.botonAccion.gameObject.activeSelf);
        EnGuardia();
        Assert.True(Anim.GetBool("MovimientoEnAccion"));
        Assert.True(Jugabilidad.botonesEnAccion.activeSelf && Jugabilidad.baseGolpe.gameObject.activeSelf);
        Assert.True(Jugabilidad.palancaJoystick2.enabled && Jugabilidad.baseJoystick2.enabled);
        Assert.False(Jugabilidad.botonMovimientosEspeciales.image.enabled);
        // In action the stick moves the body itself, away from the camera.
        Vector3 antes = Jugador.transform.position, lejos = Horizontal(Cabeza - Camera.main.transform.position);
        int metros = ControlTablaEstadisticas.distanciaRecorrida;
        Mover(Arriba);
        Esperar(1);
        SoltarPalanca();
        Vector3 movido = Jugador.transform.position - antes;
        Assert.True(movido.magnitude > 1 && Vector3.Angle(movido, lejos) < 20, "moved " + movido + ", away " + lejos);
        // The statistics count the whole metres walked.
        Assert.InRange(ControlTablaEstadisticas.distanciaRecorrida - metros, movido.magnitude - 1, movido.magnitude + 1);

        // The right stick pushed up and let go holds the strike up; the pad lets it fly.
        Apuntar(Arriba);
        Assert.Equal("Base Superior", Jugabilidad.baseJoystick2.sprite.name);
        SoltarApuntar();
        Assert.True(Anim.GetBool("enGolpeSuperior"));
        Anim.Play("Locomotion2.Preparar Golpe Superior Una Mano", 1);
        GolpearBase();
        Assert.True(Anim.GetBool("GolpeSuperior"));
    }

    [Fact]
    public void Corre_solo_con_el_boton_pulsado_y_en_escaleras_va_a_paso_rapido()
    {
        CargarTuneles();
        Mover(new Vector2(0.3f, 0.3f));
        PulsarCorrer();
        Esperar(1);
        Ir(EnEscaleras);
        Esperar(1);
        Assert.True(Anim.GetBool("estaEnEscaleras"));
        Assert.Equal(0.75f, Anim.GetFloat("Direction"), 2);
        Assert.False(Jugabilidad.estaCorriendo);
        Ir(EnPasillo);
        Esperar(1);
        Assert.False(Anim.GetBool("estaEnEscaleras"));
        Assert.True(Jugabilidad.estaCorriendo);

        SoltarCorrer();
        Esperar(1);
        Assert.Equal(0.5f, Anim.GetFloat("Direction"), 2);
        Assert.False(Jugabilidad.estaCorriendo || Anim.GetBool("EstaCorriendo"));
        // In action mode the run button hides: holding it does not run.
        SoltarPalanca();
        EnGuardia();
        PulsarCorrer();
        Mover(Arriba);
        Esperar(1);
        Assert.False(Jugabilidad.estaCorriendo);
    }

    [Fact]
    public void El_golpe_sale_hacia_donde_se_empuja_la_palanca_derecha()
    {
        CargarTuneles();
        EnGuardia();
        float d = 0.7071f;
        var golpes = new (string bool_, string estado, Vector2 lado)[] {
            ("Superior", "Superior", new Vector2(0, 1)), ("SuperiorDerecho", "Superior Derecho", new Vector2(d, d)),
            ("Derecho", "Derecho", new Vector2(1, 0)), ("InferiorDerecho", "Inferior Derecho", new Vector2(d, -d)),
            ("Inferior", "Inferior", new Vector2(0, -1)), ("InferiorIzquierdo", "Inferior Izquierdo", new Vector2(-d, -d)),
            ("Izquierdo", "Izquierdo", new Vector2(-1, 0)), ("SuperiorIzquierdo", "Superior Izquierdo", new Vector2(-d, d)) };
        foreach (var (golpe, estado, lado) in golpes)
        {
            Apuntar(lado);
            Assert.Equal("Base " + golpe, Jugabilidad.baseJoystick2.sprite.name);
            SoltarApuntar();
            Assert.True(Anim.GetBool("enGolpe" + golpe), golpe);
            Anim.Play("Locomotion2.Preparar Golpe " + estado + " Una Mano", 1);
            GolpearBase();
            Assert.True(Anim.GetBool("Golpe" + golpe), golpe);
            // The controller takes the trigger and comes back to the guard after the strike.
            Anim.SetBool("Golpe" + golpe, false);
            Anim.Play("Locomotion2.En Golpe Una Mano", 1);
            Fotograma();
        }
        // A short push, between the sectors, aims nowhere: no strike is held and the pad fires none.
        Apuntar(new Vector2(0.3f, 0.3f));
        Assert.Equal("Base Normal", Jugabilidad.baseJoystick2.sprite.name);
        SoltarApuntar();
        Assert.DoesNotContain(golpes, g => Anim.GetBool("enGolpe" + g.bool_));
        GolpearBase();
        Assert.DoesNotContain(golpes, g => Anim.GetBool("Golpe" + g.bool_));

        // Aiming to a side takes a one-hand weapon to that hand.
        Transform llave = GameObject.Find("Llave Tubular(Clone)").transform;
        Apuntar(new Vector2(-1, 0));
        Assert.Same(Jugabilidad.manoIzquierda, llave.parent);
        Assert.True(Anim.GetBool("enManoIzquierda"));
        Apuntar(new Vector2(1, 0));
        Assert.Same(Jugabilidad.manoDerecha, llave.parent);
        Assert.False(Anim.GetBool("enManoIzquierda"));
    }

    [Fact]
    public void El_modo_accion_solo_se_toma_en_la_sala_de_practicas()
    {
        CargarTuneles();
        Assert.False(Jugabilidad.botonAccion.gameObject.activeSelf);
        // The button takes the guard and, pressed again, drops it.
        EnGuardia();
        Accion();
        Assert.False(Jugabilidad.enAccion || Anim.GetBool("MovimientoEnAccion"));
        Assert.True(Jugabilidad.botonMovimientosEspeciales.image.enabled);
        Assert.False(Jugabilidad.botonesEnAccion.activeSelf);
        // Out into the corridor the guard drops and the button goes.
        EnGuardia();
        Ir(EnPasillo);
        Assert.False(Jugabilidad.enAccion || Anim.GetBool("MovimientoEnAccion"));
        Assert.False(Jugabilidad.botonAccion.gameObject.activeSelf);
        Assert.True(tuneles.estaEnTueneles);
    }

    [Fact]
    public void Cada_arma_de_la_bolsa_se_lleva_con_su_postura()
    {
        tiendaAmpliables.numSlotEquipo = SlotsBolsa - 1;
        CargarTuneles();
        foreach (string arma in new[] { "Hacha Pesada", "Martillo Ligero", "Acero Doble SemiPesado", "Arco", "Lanza" })
            sincronizarEquipo.PonerArmaBolsa(arma);
        GameObject disparo = Jugabilidad.personaje.GetComponent<Jugabilidad>().botonEnDisparo.gameObject;
        var clases = new[] { "armaUnaMano", "armaDosManos", "armasPesadas", "arco", "lanza", "sinArmas" };
        // Each one after the other: the light hammer, after the heavy axe, is held in one hand.
        foreach (var (slot, clase, estado) in new[] { (1, "armasPesadas", " Armas Pesadas"), (2, "armaUnaMano", " Una Mano"),
                                                       (3, "armaDosManos", " Dos Manos"), (4, "arco", null) })
        {
            Motor.Mensaje(BotonesBarraVida, "PulsaEnArma" + slot);
            Esperar(0.1f);
            Assert.Equal(clases.Select(c => c == clase), clases.Select(c => Anim.GetBool(c)));
            if (estado != null) Assert.Equal(estado, Jugabilidad.estadoArmaSeleccionada);
        }
        // The bow's fire button is always out; the spear's only in action mode.
        Assert.True(disparo.activeSelf);
        Motor.Mensaje(BotonesBarraVida, "PulsaEnArma5");
        Esperar(0.1f);
        Assert.True(Anim.GetBool("lanza"));
        Assert.False(disparo.activeSelf);
        EnGuardia();
        Assert.True(disparo.activeSelf);
    }

    [Fact]
    public void Los_pasos_suenan_al_ritmo_del_paso_y_segun_el_suelo()
    {
        CargarTuneles();
        AudioSource pasos = GameObject.Find("Sonido Pasos Personaje").audio;
        // The seconds between the starts of two steps.
        System.Func<float> Compas = () =>
        {
            var inicios = new List<float>();
            bool antes = pasos.isPlaying;
            for (int i = 0; i < 60 && inicios.Count < 3; i++)
            {
                Fotograma();
                if (pasos.isPlaying && !antes) inicios.Add(Time.time);
                antes = pasos.isPlaying;
            }
            Assert.True(inicios.Count == 3, "steps heard: " + inicios.Count);
            return inicios[2] - inicios[1];
        };
        Mover(Arriba);
        Esperar(1);
        Assert.InRange(Compas(), 0.56f, 0.68f);
        PulsarCorrer();
        Esperar(1);
        Assert.InRange(Compas(), 0.42f, 0.52f);
        SoltarCorrer();
        SoltarPalanca();
        Esperar(2);
        Assert.False(pasos.isPlaying);

        // In action mode each foot that lands sounds the floor under it: sand in the room, stone on the stairs.
        AudioSource suelo = GameObject.Find("Sonido Pasos").audio;
        Jugabilidad j = Jugador.GetComponent<Jugabilidad>();
        Assert.False(j.collpieIzquierdo.activeSelf);
        EnGuardia();
        Mover(new Vector2(1, 0));
        foreach (var (sitio, sonido) in new[] { (EnSala, "Paso Arena"), (EnEscaleras, "Paso Piedra") })
        {
            Ir(sitio);
            Assert.False(suelo.isPlaying);
            j.collpieDerecho.transform.localPosition += new Vector3(0, 0.5f, 0);
            Fotograma();
            j.collpieDerecho.transform.localPosition -= new Vector3(0, 0.5f, 0);
            Fotograma();
            Assert.True(suelo.isPlaying);
            Assert.StartsWith(sonido, suelo.clip.name);
        }
    }

    // ---- T12 ----

    [Fact]
    public void T12_la_camara_sigue_al_jugador_y_gira_con_el_dedo()
    {
        CargarTuneles();
        Esperar(2);
        Assert.InRange(Distancia, 1.58f, 1.68f);
        Assert.InRange(Rumbo, 160, 180);
        // It follows the player to a new place and settles behind, at the same distance, looking at him.
        Ir(Inicio + new Vector3(3, 0, 3));
        Esperar(2);
        Assert.InRange(Distancia, 1.58f, 1.68f);
        Assert.True(Vector3.Angle(Camera.main.transform.forward, Cabeza - Camera.main.transform.position) < 15);

        // A finger dragged right on "Rotar Camara" takes the camera round the player's left, also
        // when the thumb that was on the stick before it has lifted.
        float rumbo = Rumbo;
        Pulsar("JoystickMovimiento", Palanca, "HaTocadoEnJoystick1");
        Pulsar("Rotar Camara", BotonRotar, "HaTocadoEnBotonRotarCamara");
        SoltarPalanca();
        ArrastrarDerecha("Rotar Camara", 20, 15, "SeEstaMoviendoDentro");
        Soltar("Rotar Camara", "HaSalidoDeBotonRotarCamara");
        Esperar(1);
        float giro = Giro(rumbo, Rumbo);
        Assert.True(giro > 60, "turned " + giro);
        Assert.InRange(Distancia, 1.58f, 1.68f);
        Assert.True(botonRotarCamara.rotandoCamara);
        Esperar(1.5f);
        Assert.False(botonRotarCamara.rotandoCamara);
        // The camera stays there, and the stick walks the player as seen from it: up goes away from
        // it, right to its right.
        rumbo = Rumbo;
        Esperar(1);
        Assert.True(Mathf.Abs(Giro(rumbo, Rumbo)) < 5);
        Mover(Arriba);
        Esperar(3);
        Vector3 lejos = Horizontal(Cabeza - Camera.main.transform.position);
        Assert.True(Vector3.Angle(Jugador.transform.forward, lejos) < 15, "forward " + Jugador.transform.forward + " away " + lejos);
        Vector3 derecha = Horizontal(Camera.main.transform.right);
        float antes = Vector3.Angle(Jugador.transform.forward, derecha);
        Mover(Derecha);
        Esperar(0.5f);
        Assert.True(Vector3.Angle(Jugador.transform.forward, derecha) < antes - 30, "forward " + Jugador.transform.forward + " right " + derecha);
    }

    [Fact]
    public void La_camara_alejada_se_pone_mas_lejos_salvo_en_accion()
    {
        CargarTuneles();
        Ir(EnPasillo);
        Esperar(3);
        Assert.InRange(Distancia, 1.58f, 1.68f);
        // The pause menu's camera option "far" (T13) leaves contCamara at 1.
        menuPausa.contCamara = 1;
        Esperar(2);
        Assert.InRange(Distancia, 2.76f, 2.86f);
        // On the stairs it comes in to the stairs distance, and goes back out off them.
        Ir(EnEscaleras);
        Esperar(2);
        Assert.InRange(Distancia, 1.58f, 1.68f);
        Ir(EnPasillo);
        Esperar(2);
        Assert.InRange(Distancia, 2.76f, 2.86f);
        // In action mode both types come close and look down by 10 degrees.
        EnGuardia();
        Esperar(2);
        Assert.InRange(Distancia, 1.48f, 1.58f);
        Assert.Equal(10f, GameObject.Find("CamPos").transform.eulerAngles.x, 1);
        Accion();
        Esperar(2);
        Assert.InRange(Distancia, 2.76f, 2.86f);
        menuPausa.contCamara = 0;
        Esperar(2);
        Assert.InRange(Distancia, 1.58f, 1.68f);
    }

    [Fact]
    public void La_camara_se_queda_delante_del_muro_que_tiene_detras()
    {
        CargarTuneles();
        Esperar(2);
        // The player backs toward the corridor's wall; the camera, pushed behind him, stops at it.
        for (int i = 0; i < 20; i++)
        {
            Jugador.transform.position += new Vector3(0, 0, -0.1f);
            Fotograma();
        }
        Esperar(2);
        Assert.True(CamaraPersonaje.tocaPared);
        Assert.InRange(Camera.main.transform.position.z, -3f, -2.8f);
        Assert.True(Distancia < 1.2f, "distance " + Distancia);
        // Away from it, the camera goes back to its distance.
        Ir(new Vector3(0, 0, 2));
        Esperar(2);
        Assert.False(CamaraPersonaje.tocaPared);
        Assert.InRange(Distancia, 1.58f, 1.68f);
    }

    [Fact]
    public void Un_gesto_largo_sobre_el_boton_de_correr_tambien_gira_la_camara()
    {
        CargarTuneles();
        Esperar(2);
        float rumbo = Rumbo;
        // 20 pixels is under the gesture's threshold (40 at 800 pixels wide): the camera stays.
        PulsarCorrer();
        ArrastrarDerecha(Correr, 4, 5, "SeEstaMoviendoDelBotonMovimientEspecial");
        SoltarCorrer();
        Esperar(1);
        Assert.True(Mathf.Abs(Giro(rumbo, Rumbo)) < 2, "turned " + Giro(rumbo, Rumbo));
        // The same, the thumb on the stick lifted first.
        Pulsar("JoystickMovimiento", Palanca, "HaTocadoEnJoystick1");
        PulsarCorrer();
        SoltarPalanca();
        ArrastrarDerecha(Correr, 10, 10, "SeEstaMoviendoDelBotonMovimientEspecial");
        Assert.True(botonRotarCamara.rotandoCamara);
        SoltarCorrer();
        Esperar(2);
        Assert.True(Giro(rumbo, Rumbo) > 20, "turned " + Giro(rumbo, Rumbo));
        Assert.False(botonRotarCamara.rotandoCamara);
    }
}

/// <summary>T12 in an arena: the camera's intro clip and its animation events.</summary>
public class CamaraIntroArenaTests : Juego
{
    [Fact]
    public void La_presentacion_del_coliseo_suelta_la_camara_y_la_devuelve_al_luchador()
    {
        Motor.Cargar(EscenasArena.Pequeno);
        Motor.Segundos(1);
        GameObject camara = Camera.main.gameObject, rey = GameObject.Find("Rey");
        Animator jaula = GameObject.Find("Puerta_Zombie_2").GetComponent<Animator>();
        Transform luchador = GameObject.FindWithTag("Player").transform;

        // The clip's events, in order: the camera leaves the fighter, the king stands, the cage opens.
        Motor.Mensaje(camara, "DesactivarPerserguirPersonaje");
        Motor.Fotograma();
        Vector3 quieta = camara.transform.position;
        luchador.position = new Vector3(3, 0, 5);
        Motor.Segundos(1);
        Assert.Equal(quieta, camara.transform.position);
        Motor.Mensaje(camara, "AnimacionRey");
        Assert.True(rey.animation.IsPlaying("Rey levantandose"));
        Motor.Mensaje(camara, "AbrirJaula");
        Motor.Fotograma();
        Assert.Equal(Animator.StringToHash("Abrir Jaula 2"), jaula.GetCurrentAnimatorStateInfo(0).nameHash);
        Assert.False(collPuertaPrincipalColiseo1.puedeEntrar);
        Assert.False(CamaraPersonaje.perseguirPersonaje);

        // The last one gives the fighter back his camera, his controls and the fight.
        Motor.Mensaje(camara, "ActivarBotones");
        Assert.True(Jugabilidad.franjaNegra1.animation.IsPlaying("Animacion Franja Negra 1 Cerrar"));
        Motor.Segundos(2);
        Assert.Equal(Animator.StringToHash("Cerrar Jaula 2"), jaula.GetCurrentAnimatorStateInfo(0).nameHash);
        Assert.True(CamaraPersonaje.perseguirPersonaje && CamaraPersonaje.empiezaElCombate);
        Assert.True(Jugabilidad.moverPersonaje && Jugabilidad.palancaJoystick.enabled);
        Assert.True(Jugabilidad.botonMovimientosEspeciales.image.enabled);
        Vector3 detras = camara.transform.position - (luchador.position + new Vector3(0, 1.5f, 0));
        Assert.InRange(new Vector3(detras.x, 0, detras.z).magnitude, 1.4f, 1.8f);
    }
}
