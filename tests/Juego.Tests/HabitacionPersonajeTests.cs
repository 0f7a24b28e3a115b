// The character room of the hub: T21 the armoury (CollArmeroLigeras, CollArmeroSemiPesadas and
// menuArmero: a rack weapon into the weapon bag, a bag weapon onto a rack; and the older single
// rack CollArmero), T22 the shelf
// (CollEstanteria, pocionesEstanteria: items bag <-> shelf), T23 the bed (CollCama) and T20 a
// potion or fruit used from the item bag (pulsaEnBotonPocion), with the rules they rest on (first
// free slot, full bag, full rack, full shelf, health never past the maximum). Taps in the world
// are touches at the screen point where the camera sees the object, whose ray hits its collider.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static EscenaTuneles;

public class HabitacionPersonajeTests : PruebaTuneles
{
    // ---- the player's hands ----

    /// <summary>Where the camera shows a point of the world on the screen.</summary>
    static Vector2 EnPantalla(GameObject go)
    {
        Camera cam = Camera.main;
        Vector3 l = cam.transform.InverseTransformPoint(go.transform.position);
        float t = (float)Math.Tan(cam.fieldOfView * Math.PI / 360.0);
        float aspecto = (float)Screen.width / Screen.height;
        return new Vector2((l.x / l.z / (t * aspecto) + 1) * Screen.width / 2, (l.y / l.z / t + 1) * Screen.height / 2);
    }

    /// <summary>A tap (finger down, finger up) on an object of the world.</summary>
    static void Tocar(GameObject go)
    {
        Vector2 p = EnPantalla(go);
        Motor.Toques(Motor.Toque(0, p, TouchPhase.Began));
        Motor.Fotograma();
        Motor.Toques(Motor.Toque(0, p, TouchPhase.Ended));
        Motor.Fotograma();
    }

    /// <summary>A finger (the second one, while the thumb rests on an empty part of the screen)
    /// held still on an object of the world for a few frames.</summary>
    static void Mantener(GameObject go)
    {
        Vector2 p = EnPantalla(go);
        for (int i = 0; i < 5; i++)
        {
            Motor.Toques(Motor.Toque(0, new Vector2(60, 60), TouchPhase.Stationary), Motor.Toque(1, p, TouchPhase.Stationary));
            Motor.Fotograma();
        }
    }

    /// <summary>Walks into a zone and presses action; the menu has unfolded 1.2 s later.</summary>
    static void Entrar(Vector3 zona)
    {
        Caminar(zona);
        PulsarAccion();
        Motor.Segundos(1.5f);
    }

    static GameObject Armero { get { return GameObject.Find("CollArmeroLigeras"); } }

    /// <summary>A tap on a bag weapon inside the armoury: its take/drop card opens half a second later.</summary>
    static void ElegirArma(int slot)
    {
        Motor.Mensaje(BotonesBarraVida, "PulsaEnArma" + slot);
        Motor.Segundos(0.6f);
    }

    /// <summary>The card's confirm button, then the curtain closing with its animation event.</summary>
    static void Confirmar()
    {
        Motor.Mensaje(Armero, "HaPulsadoEnCogerSoltarArmasArmero");
        Motor.Mensaje(GameObject.Find("Cortina Menu Armero"), "ActivarPermitirCogerArma");
        Motor.Fotograma();
    }

    static string[] Bolsa()
    {
        return sincronizarEquipo.armasMenuBolsa.Where(b => b.gameObject.activeSelf).Select(b => b.image.sprite.name).ToArray();
    }

    static string Tarjeta()
    {
        return menuArmero.textoComprarVender.text + ": " + menuArmero.imagenObjeto.sprite.name + " " + menuArmero.valorDanoArma.text
            + "/" + menuArmero.valorPesoArma.text + "/" + menuArmero.valorDuracionArma.text;
    }

    static string[] Objetos()
    {
        return pulsaEnBotonPocion.elementosMenuBolsa.Where(b => b.gameObject.activeSelf).Select(b => b.image.sprite.name).ToArray();
    }

    static string[] EnEstanteria()
    {
        return pocionesEstanteria.objectosEstanteria.Take(3).Select(o => o.activeSelf ? o.renderer.material.mainTexture.name : "-").ToArray();
    }

    // ---- T21 the armoury ----

    [Fact]
    public void T21_un_arma_de_la_bolsa_se_deja_en_el_armero_y_se_vuelve_a_coger()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Baston Ligero", 40);
        Entrar(ArmeroLigeras);
        Assert.True(CollArmeroLigeras.estaDentroMenuArmeroLigeras);

        ElegirArma(1);
        Assert.Equal("Soltar: Baston Ligero 100/100/40", Tarjeta());
        Confirmar();
        GameObject estante = menuArmero.armasLigerasArmero[0];
        Assert.True(estante.activeSelf);
        Assert.Equal("Baston Ligero", estante.renderer.material.mainTexture.name);
        Assert.Equal(40, menuArmero.vidaArmasLigerasArmero[0]);
        Assert.Equal(new[] { "Llave Tubular", "Vacio Bolsa", "Vacio Bolsa" }, Bolsa());

        Tocar(estante);
        Motor.Segundos(0.6f);
        Assert.Equal("Coger: Baston Ligero 100/100/40", Tarjeta());
        Confirmar();
        Assert.Equal(new[] { "Llave Tubular", "Baston Ligero", "Vacio Bolsa" }, Bolsa());
        Assert.Equal(40, sincronizarEquipo.vidaElementosEquipo[1]);
        Assert.False(estante.activeSelf);
        Assert.Equal("Vacio Bolsa", estante.renderer.material.mainTexture.name);
    }

    [Fact]
    public void Con_la_bolsa_llena_el_arma_del_armero_no_se_coge()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Baston Ligero", 40);
        sincronizarEquipo.PonerArmaBolsa("Martillo Ligero");
        Entrar(ArmeroLigeras);
        ElegirArma(1);
        Confirmar();
        ElegirArma(2);
        Confirmar();
        sincronizarEquipo.PonerArmaBolsa("Hoz Ligera");
        sincronizarEquipo.PonerArmaBolsa("Arco");

        GameObject estante = menuArmero.armasLigerasArmero[0];
        Tocar(estante);
        Assert.Equal("No tiene espacio suficiente en tu equipo", Jugabilidad.textoCuadroInformativo.text);
        Assert.True(GameObject.Find("Sonido Error").audio.isPlaying);
        Motor.Segundos(0.6f);
        Assert.True(estante.activeSelf);
        Assert.False(tuneles.menuCogerSoltarArmasArmero.activeSelf);
        Assert.Equal(new[] { "Llave Tubular", "Hoz Ligera", "Arco" }, Bolsa());

        // Nor does a bag weapon go onto the full light rack (two places), nor a bow, which no rack takes.
        Motor.Segundos(1f); // the error sound ends
        ElegirArma(1);
        Assert.Equal("No hay espacio suficiente en el Armero armas ligeras", Jugabilidad.textoCuadroInformativo.text);
        Motor.Segundos(1f);
        ElegirArma(2);
        Assert.True(GameObject.Find("Sonido Error").audio.isPlaying);
        Assert.False(tuneles.menuCogerSoltarArmasArmero.activeSelf);
        Assert.Equal(new[] { "Llave Tubular", "Hoz Ligera", "Arco" }, Bolsa());
        Assert.Equal("Baston Ligero", estante.renderer.material.mainTexture.name);
    }

    [Fact]
    public void El_armero_de_semipesadas_lleno_deja_la_tercera_en_la_bolsa()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsa("Maza SemiPesada");
        sincronizarEquipo.PonerArmaBolsa("Guadana SemiPesada");
        Entrar(ArmeroSemiPesadas);
        foreach (int slot in new[] { 1, 2 })
        {
            ElegirArma(slot);
            Confirmar();
        }
        sincronizarEquipo.PonerArmaBolsa("Hacha Barbara SemiPesada");
        ElegirArma(1);
        Assert.Equal("No hay espacio suficiente en el Armero armas Semipesadas", Jugabilidad.textoCuadroInformativo.text);
        Assert.Equal(new[] { "Llave Tubular", "Hacha Barbara SemiPesada", "Vacio Bolsa" }, Bolsa());
    }

    [Fact]
    public void El_armero_antiguo_se_abre_con_accion_y_se_deja_con_atras()
    {
        CargarTuneles();
        Caminar(ArmeroAntiguo);
        PulsarAccion();
        Assert.True(CollArmero.estaDentroMenuArmero);
        Assert.Equal(63, Camera.main.fieldOfView);
        Assert.False(Jugabilidad.moverPersonaje);
        Assert.False(Jugabilidad.botonAccion.gameObject.activeSelf);
        Motor.Fotograma();
        Assert.Null(GameObject.Find("Llave Tubular(Clone)"));

        Motor.Mensaje(GameObject.Find("Boton Atras"), "HaPulsadoEnBotonOk");
        Motor.Fotograma();
        Assert.False(CollArmero.estaDentroMenuArmero);
        Assert.Equal(40, Camera.main.fieldOfView);
        Assert.True(Jugabilidad.moverPersonaje);
        Assert.True(Jugabilidad.botonAccion.gameObject.activeSelf);
        Assert.Equal(Jugabilidad.manoDerecha, GameObject.Find("Llave Tubular(Clone)").transform.parent);
    }

    // ---- T22 the shelf ----

    static void TocarObjeto(int slot)
    {
        Motor.Mensaje(BotonesBarraVida, "PulsaEnObjeto" + slot);
        Motor.Fotograma();
    }

    [Fact]
    public void T22_un_objeto_de_la_bolsa_pasa_a_la_estanteria_y_vuelve_a_la_bolsa()
    {
        CargarTuneles();
        pulsaEnBotonPocion.PonerObjetoBolsa("Pocion Verde");
        pulsaEnBotonPocion.PonerObjetoBolsa("Manzana");
        Entrar(Estanteria);
        Assert.True(CollEstanteria.estaDentroEstanteria);

        TocarObjeto(0);
        TocarObjeto(1);
        Assert.Equal(new[] { "Pocion Verde", "Frutas", "-" }, EnEstanteria());
        Assert.Equal(new[] { "Vacio Bolsa", "Vacio Bolsa", "Vacio Bolsa" }, Objetos());

        Mantener(pocionesEstanteria.objectosEstanteria[0]);
        Assert.Equal(new[] { "-", "Frutas", "-" }, EnEstanteria());
        Assert.Equal("Vacio Bolsa", pocionesEstanteria.objectosEstanteria[0].renderer.material.mainTexture.name);
        Assert.Equal(new[] { "Pocion Verde", "Vacio Bolsa", "Vacio Bolsa" }, Objetos());
    }

    [Fact]
    public void La_estanteria_llena_no_admite_mas_y_con_la_bolsa_llena_no_se_coge_de_ella()
    {
        CargarTuneles();
        foreach (string o in new[] { "Pocion Roja", "Pocion Azul", "Naranja" }) pulsaEnBotonPocion.PonerObjetoBolsa(o);
        Entrar(Estanteria);
        TocarObjeto(0);
        TocarObjeto(1);
        Assert.True(pocionesEstanteria.estanteriaLlena());
        TocarObjeto(2);
        Assert.Equal("No hay espacio suficiente en la estanteria", Jugabilidad.textoCuadroInformativo.text);
        Assert.True(GameObject.Find("Sonido Error").audio.isPlaying);
        Assert.Equal(new[] { "Pocion Roja", "Pocion Azul", "-" }, EnEstanteria());
        Assert.Equal(new[] { "Vacio Bolsa", "Vacio Bolsa", "Naranja" }, Objetos());

        Motor.Segundos(1.5f); // the error sound ends
        pulsaEnBotonPocion.PonerObjetoBolsa("Pera");
        pulsaEnBotonPocion.PonerObjetoBolsa("Platano");
        Mantener(pocionesEstanteria.objectosEstanteria[1]);
        Assert.Equal("No tiene espacio suficiente en tu equipo", Jugabilidad.textoCuadroInformativo.text);
        Assert.True(GameObject.Find("Sonido Error").audio.isPlaying);
        Assert.Equal(new[] { "Pocion Roja", "Pocion Azul", "-" }, EnEstanteria());
        Assert.Equal(new[] { "Pera", "Platano", "Naranja" }, Objetos());
    }

    // ---- T23 the bed, T20 a potion from the bag ----

    static float Vida { get { return Jugabilidad.barraDuracionVidaPersonaje.value; } }

    /// <summary>The health the player comes back with from a fight.</summary>
    static void Herido(float vida)
    {
        Jugabilidad.barraDuracionVidaPersonaje.value = vida;
    }

    [Theory]
    [InlineData(false, false, 175)]
    [InlineData(true, false, 250)]
    [InlineData(false, true, 300)]
    public void T23_descansar_en_la_cama_sube_la_vida_segun_la_cama_comprada(bool mediana, bool grande, float esperada)
    {
        tiendaAmpliables.haCompradoCamaMediana = mediana;
        tiendaAmpliables.haCompradoCamaGrande = grande;
        CargarTuneles();
        Assert.Equal(300, Jugabilidad.barraDuracionVidaPersonaje.maxValue);
        Herido(100);
        Caminar(Cama);
        PulsarAccion();
        Assert.True(CollCama.estaEnCama);
        Motor.Segundos(5.9f);
        Assert.Equal(100, Vida);

        Motor.Segundos(11);
        Assert.False(CollCama.estaEnCama);
        Assert.True(Jugabilidad.moverPersonaje);
        Assert.InRange(Vida, esperada, esperada + 1);
        Assert.Equal(Mathf.RoundToInt(Vida).ToString(), sincronizarEquipo.numeroVidaActualPersonaje.text);
    }

    [Fact]
    public void T20_una_pocion_de_la_bolsa_sube_la_vida_lo_que_aporta()
    {
        CargarTuneles();
        Assert.Equal("300", sincronizarEquipo.numeroVidaActualPersonaje.text);
        Herido(100);
        pulsaEnBotonPocion.PonerObjetoBolsa("Pocion Azul");
        TocarObjeto(0);
        Assert.Equal("+" + OperacionCompraPociones.DameVidaQueAportaCadaObjeto("Pocion Azul"), pulsaEnBotonPocion.valorAumentado.text);
        Assert.Equal("Vacio Bolsa", pulsaEnBotonPocion.elementosMenuBolsa[0].image.sprite.name);
        Assert.Equal(1, ControlTablaEstadisticas.pocionesTomadas);
        Motor.Segundos(4);
        Assert.InRange(Vida, 200, 201);
        // An empty slot drinks nothing and counts nothing.
        TocarObjeto(1);
        Assert.Equal(1, ControlTablaEstadisticas.pocionesTomadas);
    }

    [Fact]
    public void La_vida_no_pasa_del_maximo_y_con_la_vida_llena_no_se_gasta_nada()
    {
        CargarTuneles();
        Herido(250);
        pulsaEnBotonPocion.PonerObjetoBolsa("Pocion Roja");
        pulsaEnBotonPocion.PonerObjetoBolsa("Manzana");
        TocarObjeto(0);
        Motor.Segundos(3);
        Assert.Equal(300, Vida);
        Assert.Equal("300", sincronizarEquipo.numeroVidaActualPersonaje.text);

        TocarObjeto(1);
        Assert.Equal("+300", pulsaEnBotonPocion.valorAumentado.text);
        Assert.Equal(new[] { "Vacio Bolsa", "Manzana", "Vacio Bolsa" }, Objetos());
        Assert.Equal(1, ControlTablaEstadisticas.pocionesTomadas);
    }
}
