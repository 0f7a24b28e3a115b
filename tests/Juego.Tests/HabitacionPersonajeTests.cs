// The character room of the hub: T21 the armoury (CollArmeroLigeras, CollArmeroSemiPesadas and
// menuArmero: a rack weapon into the weapon bag, a bag weapon onto a rack; and the older single
// rack CollArmero), T22 the shelf
// (CollEstanteria, pocionesEstanteria: items bag <-> shelf), T23 the bed (CollCama) and T20 a
// potion or fruit used from the item bag (pulsaEnBotonPocion), with the rules they rest on (first
// free slot, full bag, full shelf, health never past the maximum). Taps in the world are touches
// at the screen point where the camera sees the object, whose ray hits its collider.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HabitacionPersonajeTests : PruebaTuneles
{
    static readonly Vector3 ArmeroLigeras = new Vector3(20, 0, 0);
    static readonly Vector3 ArmeroSemiPesadas = new Vector3(32, 0, 0);
    static readonly Vector3 Estanteria = new Vector3(-20, 0, 0);
    static readonly Vector3 Cama = new Vector3(0, 0, -20);
    static readonly Vector3 ArmeroAntiguo = new Vector3(0, 0, 20);

    protected override void Construir(string escena)
    {
        base.Construir(escena);
        if (escena != "Tuneles") return;

        // The upgrade shop, whose Awake gives the racks and the shelf their first size (slots 0 and 1).
        Motor.Objeto("Tienda Ampliables").AddComponent<tiendaAmpliables>();
        for (int i = 0; i < 7; i++) Motor.Objeto("Transform Tienda Ampliables " + i);
        AudioClip error = Motor.Recurso<AudioClip>("Error");
        Motor.DuracionAudio(error, 1f);
        GameObject.Find("Sonido Error").audio.clip = error;

        // The armoury: menuArmero (on "CollArmeroLigeras") with the racks' art, the light and
        // semi-heavy racks' trigger zones with their camera points, the rack weapons in a row the
        // camera faces, and the curtain whose animation events the menu waits for.
        menuArmero armero = GameObject.Find("CollArmeroLigeras").GetComponent<menuArmero>();
        string[] armasYVacio = Armas.Concat(new[] { "Vacio Bolsa" }).ToArray();
        armero.texturasDeLasArmasArmeros = armasYVacio.Select(n => Motor.Recurso<Texture>(n)).ToArray();
        armero.arraytexturasArmasArmero = armasYVacio.Select(n => Motor.Recurso<Sprite>(n)).ToArray();
        armero.meshArmasArmeroLigeras = Armas.Select(n => Motor.Recurso<Mesh>(n.Replace(' ', '_'))).ToArray();
        armero.meshArmasArmeroSemiPesadas = armero.meshArmasArmeroLigeras;
        armero.meshArmasArmeroPesadas = armero.meshArmasArmeroLigeras;
        CollArmeroLigeras ligeras = Zona(armero.gameObject, ArmeroLigeras).AddComponent<CollArmeroLigeras>();
        ligeras.posicionCamaraArmeroLigeras = Punto("Camara Armero Ligeras", ArmeroLigeras + new Vector3(0, 3, -4));
        ligeras.lookAtArmeroLigeras = Punto("LookAt Armero Ligeras", ArmeroLigeras + new Vector3(0, 1.5f, 6));
        CollArmeroSemiPesadas semi = Zona(Motor.Objeto("CollArmeroSemiPesadas"), ArmeroSemiPesadas).AddComponent<CollArmeroSemiPesadas>();
        semi.posicionCamaraArmeroSemiPesadas = Punto("Camara Armero SemiPesadas", ArmeroSemiPesadas + new Vector3(0, 3, -4));
        semi.lookAtArmeroSemiPesadas = Punto("LookAt Armero SemiPesadas", ArmeroSemiPesadas + new Vector3(0, 1.5f, 6));
        for (int i = 0; i < 9; i++) Pieza("Arma Ligera Armero " + i, "Arma Ligera", ArmeroLigeras + new Vector3((i - 4) * 1.5f, 1.5f, 6));
        for (int i = 0; i < 8; i++) Pieza("Arma SemiPesada Armero " + i, "Arma SemiPesada", ArmeroSemiPesadas + new Vector3((i - 4) * 1.5f, 1.5f, 6));
        Escena.Objeto("Cortina Menus");
        GameObject.Find("Cortina Menu Armero").AddComponent<EventosCortinasMenus>();
        // The older single rack, left with its back button.
        Escena.Rellenar(Zona(Motor.Objeto("Coll Armero"), ArmeroAntiguo).AddComponent<CollArmero>());
        Escena.Objeto("Boton Atras").AddComponent<pulsaEnBotonAtras>();
        Escena.Objeto("Fondo Boton Atras");

        // The shelf: pocionesEstanteria's art, its zone, and the twelve places facing the camera.
        pocionesEstanteria estanteria = GameObject.Find("Estanteria").GetComponent<pocionesEstanteria>();
        estanteria.transform.position = Estanteria + new Vector3(0, 1.5f, 6);
        estanteria.texturasObjectosEstanteria = new[] { "Pocion Roja", "Pocion Azul", "Pocion Verde", "Pocion Marron",
            "Pocion Amarilla", "Frutas", "Vacio Bolsa" }.Select(n => Motor.Recurso<Texture>(n)).ToArray();
        estanteria.meshObjectosEstanteria = new[] { "Pocion_Roja", "Pocion_Azul", "Pocion_Verde", "Pocion_Marron",
            "Pocion_Amarilla", "Manzana", "Pera", "Platano", "Naranja", "Sandia" }.Select(n => Motor.Recurso<Mesh>(n)).ToArray();
        CollEstanteria coll = Zona(Motor.Objeto("Coll Estanteria"), Estanteria).AddComponent<CollEstanteria>();
        coll.posicionCamaraEstanteria = Punto("Camara Estanteria", Estanteria + new Vector3(0, 3, -4));
        coll.estanteria = estanteria.gameObject;
        Escena.Rellenar(coll, 3);
        for (int i = 0; i < 12; i++) Pieza("Pocion Estanteria Personaje " + i, "Objetos Estanteria", Estanteria + new Vector3((i - 6) * 1.2f, 1.5f, 6));

        // The bed.
        Escena.Rellenar(Zona(Motor.Objeto("Coll Cama"), Cama).AddComponent<CollCama>(), 3);
    }

    /// <summary>A trigger box at the floor of a place, low enough for the camera to look over it.</summary>
    static GameObject Zona(GameObject go, Vector3 posicion)
    {
        go.transform.position = posicion;
        BoxCollider c = go.AddComponent<BoxCollider>();
        c.isTrigger = true;
        Motor.Limites(c, Vector3.zero, new Vector3(2, 1, 2));
        return go;
    }

    static Transform Punto(string nombre, Vector3 posicion)
    {
        Transform t = Motor.Objeto(nombre).transform;
        t.position = posicion;
        return t;
    }

    /// <summary>A rack or shelf place: tagged, placed and with a collider for the taps.</summary>
    static void Pieza(string nombre, string tag, Vector3 posicion)
    {
        GameObject go = GameObject.Find(nombre);
        go.tag = tag;
        go.transform.position = posicion;
        go.AddComponent<BoxCollider>();
    }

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
    public void Cada_arma_va_al_primer_hueco_libre_de_su_armero_y_su_tarjeta_da_dano_y_peso()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Maza SemiPesada", 70);
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Palo con Clavos SemiPesado", 60);
        Entrar(ArmeroSemiPesadas);
        ElegirArma(1);
        Confirmar();
        ElegirArma(2);
        Assert.Equal("Soltar: Palo con Clavos SemiPesado 100/100/60", Tarjeta());
        Confirmar();
        Assert.Equal(new[] { "Maza SemiPesada", "Palo con Clavos SemiPesado" },
            menuArmero.armasSemiPesadasArmero.Where(a => a.activeSelf).Select(a => a.renderer.material.mainTexture.name));
        Assert.Equal(new[] { 70, 60 }, menuArmero.vidaArmasSemiPesadasArmero.Take(2));

        Tocar(menuArmero.armasSemiPesadasArmero[1]);
        Motor.Segundos(0.6f);
        Assert.Equal("Coger: Palo con Clavos SemiPesado 100/100/60", Tarjeta());
        Confirmar();
        Assert.Equal(new[] { "Llave Tubular", "Palo con Clavos SemiPesado", "Vacio Bolsa" }, Bolsa());
        Assert.Equal(60, sincronizarEquipo.vidaElementosEquipo[1]);
    }

    [Fact]
    public void Con_la_bolsa_llena_el_arma_del_armero_no_se_coge()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Baston Ligero", 40);
        Entrar(ArmeroLigeras);
        ElegirArma(1);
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
        Assert.Equal("Manzana Instance", pocionesEstanteria.objectosEstanteria[1].GetComponent<MeshFilter>().mesh.name);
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
        Herido(100);
        pulsaEnBotonPocion.PonerObjetoBolsa("Pocion Azul");
        TocarObjeto(0);
        Assert.Equal("+" + OperacionCompraPociones.DameVidaQueAportaCadaObjeto("Pocion Azul"), pulsaEnBotonPocion.valorAumentado.text);
        Assert.Equal("Vacio Bolsa", pulsaEnBotonPocion.elementosMenuBolsa[0].image.sprite.name);
        Motor.Segundos(4);
        Assert.InRange(Vida, 200, 201);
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
    }
}
