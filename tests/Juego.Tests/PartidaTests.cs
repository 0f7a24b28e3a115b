// T27 saving and deleting the game at the hub's save point (entrarEnColliderGuardar with
// gestionarPartida and the server pages GuardarDatosPatida / BorrarDatosPartida), and the loads
// that read what it wrote: the hub's continue (tuneles -> gestionarPartida.cargarPartida) and a
// login through Conexion, which downloads the game from the server stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static EscenaTuneles;

public class PartidaTests : PruebaTuneles
{
    readonly DatosServidor datos;
    readonly int codigo;

    public PartidaTests()
    {
        datos = IniciarServidor();
        SeleccionDeIdiomas.indiceIdioma = 0;
        // A logged-in player of the police officer, as Conexion leaves the PlayerPrefs.
        codigo = datos.DarAlta("gladiador", "secreto1");
        PlayerPrefs.SetInt("cod_usuario", codigo);
        PlayerPrefs.SetInt("indicePersonaje", 1);
    }

    static menuArmero Armero { get { return GameObject.Find("CollArmeroLigeras").GetComponent<menuArmero>(); } }
    static pocionesEstanteria Estanteria { get { return GameObject.Find("Estanteria").GetComponent<pocionesEstanteria>(); } }
    static GameObject PuntoDeGuardado { get { return GameObject.Find("Coll Guardar"); } }

    // The game the player has before saving: upgrades bought, both bags, a potion on the shelf,
    // weapons on two racks, money, level, a life above the bar's first maximum, statistics, skills.
    void Jugar()
    {
        // The upgrades shop's purchase step.
        tiendaAmpliables tienda = GameObject.Find("Tienda Ampliables").GetComponent<tiendaAmpliables>();
        foreach (string mejora in new[] { "Slot Equipo Arma", "Slot Equipo Objeto", "Slot Arma Ligera Armero", "Estanteria Mediana", "Cama Grande" })
            tienda.ComprarAmpliableSegunNombre(mejora);
        DejarEnArmero("Hoz Ligera", 20, Armero.PonerArmasLigerasBolsaEnArmero);
        DejarEnArmero("Espada Pesada", 15, Armero.PonerArmasPesadasBolsaEnArmero);
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Baston Ligero", 40);
        sincronizarEquipo.PonerArmaBolsa("Arco");
        Motor.Mensaje(BotonesBarraVida, "PulsaEnArma2");
        pulsaEnBotonPocion.PonerObjetoBolsa("Pocion Roja");
        pulsaEnBotonPocion.PonerObjetoBolsa("Manzana");
        Estanteria.PonerObjetosBolsaEnEstanteria("Azul");
        Jugabilidad.ValorDineroDisponible = 4321;
        sincronizarEquipo.valorNivelPersonaje = 4;
        sincronizarEquipo.valorMaximoSubirNivel = 1500;
        sincronizarEquipo.expRecogida = 250;
        sincronizarEquipo.expTotal = 2750;
        Jugabilidad.barraDuracionVidaPersonaje.maxValue = 400;
        Jugabilidad.barraDuracionVidaPersonaje.value = 350;
        ControlTablaEstadisticas.dineroGastado = 900;
        ControlTablaEstadisticas.distanciaRecorrida = 1234;
        ControlTablaEstadisticas.pocionesTomadas = 7;
        ControlTablaEstadisticas.recompensasAdquiridas = 2;
        ControlTablaEstadisticas.vecesMuerto = 3;
        ControlTablaEstadisticas.zombiesMatados = 11;
        Jugabilidad.porcentajeColiseoPequeno = 40;
        CollPergaminoHabilidades.valorPuntosHabilidadObtenidos = 3;
        CollPergaminoHabilidades.contVida = 5;
        CollPergaminoHabilidades.contFuerza = 6;
        CollPergaminoHabilidades.contAgilidad = 2;
        Motor.Fotograma();
    }

    // A weapon of the bag dropped on a rack as the armoury does it: the slot empties and the rack
    // takes the weapon with the slot's durability.
    static void DejarEnArmero(string arma, int vida, Action<string> ponerEnArmero)
    {
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros(arma, vida);
        tiendaArmas.posObjetoSeleccionadoVenta = Array.FindIndex(sincronizarEquipo.armasMenuBolsa, b => b.image.sprite.name == arma);
        sincronizarEquipo.armasMenuBolsa[tiendaArmas.posObjetoSeleccionadoVenta].image.sprite = sincronizarEquipo.DameTexturaArmaBolsa("Vacio Bolsa");
        ponerEnArmero(arma);
    }

    // What changes after the save when the player goes on without saving again.
    static void SeguirSinGuardar()
    {
        Jugabilidad.ValorDineroDisponible = 0;
        sincronizarEquipo.valorNivelPersonaje = 9;
        sincronizarEquipo.valorMaximoSubirNivel = sincronizarEquipo.expTotal = 9999;
        sincronizarEquipo.expRecogida = 0;
        ControlTablaEstadisticas.dineroGastado = 5221;
        ControlTablaEstadisticas.zombiesMatados = 12;
        tiendaAmpliables.haCompradoCamaGrande = false;
        CollPergaminoHabilidades.contVida = CollPergaminoHabilidades.contFuerza = CollPergaminoHabilidades.contAgilidad = 0;
    }

    // Walks into the save point and opens its menu with the action button.
    static void EntrarEnGuardar()
    {
        Caminar(PuntoGuardar);
        PulsarAccion();
        Motor.Segundos(1.5f);
    }

    // Guardar or Borrar in the save point's menu, then Sí. Returns the text that shows when done.
    static string Confirmar(string boton)
    {
        Motor.Mensaje(PuntoDeGuardado, boton);
        Motor.Mensaje(PuntoDeGuardado, "HaPulsadoEnSi");
        Motor.Segundos(4.5f);
        string texto = PuntoDeGuardado.GetComponent<entrarEnColliderGuardar>().textoPartidaGuardadaCorrectamente.text;
        Motor.Segundos(2);
        return texto;
    }

    void IniciarSesion()
    {
        Motor.Cargar(EscenasMenu.SesionUsuario);
        Conexion sesion = GameObject.Find("Conexion").GetComponent<Conexion>();
        Motor.Segundos(2.5f);
        Motor.Mensaje(sesion.gameObject, "HaPulsadoEnPestanaSession");
        sesion.inputFieldUsuario.text = "gladiador";
        sesion.inputFieldPass.text = "secreto1";
        Motor.Mensaje(sesion.gameObject, "AcabaPassInicioSesion");
        Motor.Mensaje(sesion.gameObject, "HaPulsadoEnBotonIniciarSesion");
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == "Tuneles"));
        Motor.Segundos(1);
    }

    // What the save writes to PlayerPrefs for the game of Jugar.
    static readonly (string, object)[] Guardado = {
        ("tamanoMaximoArmasEquipo", 4), ("armaSeleccionado", 2), ("armasEquipo0", "Porra"), ("armasEquipo1", "Baston Ligero"),
        ("vidaArmasEquipo1", 40), ("armasEquipo2", "Arco"), ("armasEquipo3", "Vacio Bolsa"),
        ("tamanoMaximoObjetosEquipo", 4), ("objetosEquipo0", "Pocion Roja"), ("objetosEquipo1", "Manzana"), ("objetosEquipo2", "Vacio Bolsa"),
        ("tamanoMaximoObjetosEstanteria", 6), ("objetosEstanteria0", "Pocion Azul"), ("objetosEstanteria5", "Vacio Bolsa"),
        ("tamanoMaximoArmeroArmasLigeras", 3), ("armasArmeroDeArmasLigeras0", "Hoz Ligera"), ("vidaArmasLigerasArmero0", 20),
        ("armasArmeroDeArmasLigeras1", "Vacio Bolsa"), ("armasArmeroDeArmasSemiPesadas0", "Vacio Bolsa"),
        ("armasArmeroDeArmasPesadas0", "Espada Pesada"), ("vidaArmasPesadasArmero0", 15),
        ("numSlotEquipo", 3), ("numSlotObjetos", 3), ("numSlotLigeroArmero", 2), ("numSlotEstanteria", 5),
        ("haCompradoCamaGrande", "true"), ("haCompradoEstanteriaMediana", "true"), ("numeroStockSlotCamaGrande", 1),
        ("numeroStockSlotEstaneriaMediana", 1), ("numeroStockSlotEquipo", 1), ("numeroStockSlotLigeraArmero", 1),
        ("ValorDineroDisponible", 4321), ("valorNivelPersonaje", 4), ("valorMaximoSubirNivel", 1500), ("expRecogida", 250), ("expTotal", 2750),
        ("vidaActualPersonaje", 350), ("vidaMaximaPersonaje", 400), ("dineroGastado", 900), ("distanciaRecorrida", 1234),
        ("pocionesTomadas", 7), ("recompensasAdquiridas", 2), ("vecesMuerto", 3), ("zombiesMatados", 11), ("porcentajeColiseoPequeno", 40) };
    // What the server keeps besides, and a login writes: the skills and the character.
    static readonly (string, object)[] Habilidades = {
        ("valorPuntosHabilidadObtenidos", 3), ("vida", 5), ("fuerza", 6), ("agilidad", 2), ("indicePersonaje", 1) };

    static void ComprobarPreferencias(IEnumerable<(string, object)> claves)
    {
        foreach (var (clave, valor) in claves)
            Assert.True(valor.Equals(valor is string ? (object)PlayerPrefs.GetString(clave) : PlayerPrefs.GetInt(clave)), clave);
    }

    // The hub shows the game of Jugar.
    static void ComprobarJuego()
    {
        Assert.Equal("Policia(Clone)", Jugador.name);
        Assert.Equal(new[] { "Porra", "Baston Ligero", "Arco", "Vacio Bolsa" }, sincronizarEquipo.armasMenuBolsa.Take(4).Select(b => b.image.sprite.name));
        Assert.Equal(40, sincronizarEquipo.vidaElementosEquipo[1]);
        Assert.NotNull(GameObject.Find("Arco(Clone)"));
        Assert.Equal(new[] { "Pocion Roja", "Manzana", "Vacio Bolsa", "Vacio Bolsa" }, pulsaEnBotonPocion.elementosMenuBolsa.Take(4).Select(b => b.image.sprite.name));
        Assert.True(pocionesEstanteria.objectosEstanteria[0].activeSelf);
        Assert.Equal("Pocion Azul", pocionesEstanteria.objectosEstanteria[0].renderer.material.mainTexture.name);
        Assert.Equal("Hoz Ligera", menuArmero.armasLigerasArmero[0].renderer.material.mainTexture.name);
        Assert.Equal("Espada Pesada", menuArmero.armasPesadasArmero[0].renderer.material.mainTexture.name);
        Assert.Equal(new[] { 20, 15 }, new[] { menuArmero.vidaArmasLigerasArmero[0], menuArmero.vidaArmasPesadasArmero[0] });
        Assert.Equal(4321, Jugabilidad.ValorDineroDisponible);
        Assert.Equal(4321.ToString("n0"), Jugabilidad.dineroDisponible.text);
        Assert.Equal(new[] { 4, 1500, 250, 2750 }, new[] { sincronizarEquipo.valorNivelPersonaje, sincronizarEquipo.valorMaximoSubirNivel, sincronizarEquipo.expRecogida, sincronizarEquipo.expTotal });
        Assert.Equal(new[] { 350f, 400f }, new[] { Jugabilidad.barraDuracionVidaPersonaje.value, Jugabilidad.barraDuracionVidaPersonaje.maxValue });
        Assert.Equal(new[] { 900, 11 }, new[] { ControlTablaEstadisticas.dineroGastado, ControlTablaEstadisticas.zombiesMatados });
        Assert.True(tiendaAmpliables.haCompradoCamaGrande);
        // The skills that the next save sends.
        Assert.Equal(new[] { 3, 5, 6, 2 }, new[] { CollPergaminoHabilidades.valorPuntosHabilidadObtenidos, CollPergaminoHabilidades.contVida, CollPergaminoHabilidades.contFuerza, CollPergaminoHabilidades.contAgilidad });
    }

    [Fact]
    public void T27_la_partida_guardada_vuelve_al_cargar_tuneles_y_desde_el_servidor_al_iniciar_sesion()
    {
        CargarTuneles();
        Jugar();
        EntrarEnGuardar();
        Assert.Equal("¡ La partida se ha guardado correctamente !", Confirmar("PulsaEnGuardarPartida"));
        Assert.Equal(1, PlayerPrefs.GetInt("juego_iniciado"));
        ComprobarPreferencias(Guardado);
        Assert.NotNull(datos.Partida(codigo));

        // The hub's continue loads it back.
        SeguirSinGuardar();
        CargarTuneles();
        ComprobarJuego();

        // On a device without it, a login downloads the same game from the server.
        SeguirSinGuardar();
        PlayerPrefs.DeleteAll();
        IniciarSesion();
        Assert.Equal(codigo, PlayerPrefs.GetInt("cod_usuario"));
        ComprobarPreferencias(Guardado.Concat(Habilidades));
        ComprobarJuego();
    }

    [Fact]
    public void Borrar_la_partida_la_quita_del_servidor_y_de_las_preferencias_y_vuelve_a_la_sesion()
    {
        CargarTuneles();
        Jugar();
        EntrarEnGuardar();
        Confirmar("PulsaEnGuardarPartida");
        Assert.Equal("La partida se ha borrado correctamente.", Confirmar("PulsaEnBorrarPartida"));
        Assert.Null(datos.Partida(codigo));
        Assert.Equal(0, PlayerPrefs.GetInt("ValorDineroDisponible"));
        Assert.Equal("", PlayerPrefs.GetString("armasEquipo1"));
        Assert.Equal(0, PlayerPrefs.GetInt("juego_iniciado"));
        Motor.Segundos(2.5f);
        Assert.Equal("Sesion Usuario", Application.loadedLevelName);
    }
}
