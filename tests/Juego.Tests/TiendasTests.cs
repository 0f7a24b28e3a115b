// T16 weapons shop, T17 potions shop and T18 upgrades shop of the hub, run as a player: into the
// shop's trigger, the action button, the menu's buttons (each shop reads its taps through the
// handlers its buttons are wired to, and the bags' slots through theirs; none reads touches or
// raycasts), then back out. The rules they rest on: the price taken, too little money, a full bag,
// a sale, the upgrades' stock.
using System.Linq;
using UnityEngine;
using Xunit;

public class TiendasTests : PruebaTuneles
{
    static readonly Vector3 TiendaArmas = new Vector3(30, 0, 0);
    static readonly Vector3 TiendaPociones = new Vector3(60, 0, 0);
    static readonly Vector3 TiendaAmpliables = new Vector3(90, 0, 0);
    static readonly Vector3 ExaminarArma = new Vector3(30, 5, 20);
    const string SinDinero = "No tiene dinero suficiente";
    const string SinEspacio = "No tiene espacio suficiente en tu equipo";
    static readonly string[] Ampliables = { "Slot Equipo Arma", "Slot Equipo Objeto", "Slot Arma Ligera Armero",
        "Slot Arma SemiPesada Armero", "Slot Arma Pesada Armero", "Estanteria Mediana", "Estanteria Grande",
        "Cama Mediana", "Cama Grande" };

    tiendaArmas armas;
    OperacionCompraPociones pociones;
    tiendaAmpliables ampliables;

    protected override void Construir(string escena)
    {
        base.Construir(escena);
        if (escena != "Tuneles") return;

        // Weapons: the trigger, the shop's script, the three categories of weapons on show (each a
        // mesh whose texture names the weapon, with its examine point) and the render objects.
        Escena.Rellenar(Escena.Disparador("Coll Tienda Armas", TiendaArmas, new Vector3(4, 4, 4)).AddComponent<CollTiendaArmas>());
        armas = Motor.Objeto("Tienda Armas").AddComponent<tiendaArmas>();
        armas.arraytexturasObjetosVenta = Armas.Concat(new[] { "Vacio Bolsa" }).Select(Motor.Recurso<Sprite>).ToArray();
        Escena.Rellenar(armas);
        Motor.Objeto("Transform Examinar Arma").transform.position = ExaminarArma;
        foreach (string t in new[] { "Ligeras", "SemiPesadas", "Pesadas" }) Malla("Transform Renderizar Armas " + t, null);
        foreach (var (tipo, desde, n) in new[] { ("Ligera", 4, 8), ("SemiPesada", 12, 8), ("Pesada", 20, 4) })
            for (int i = 0; i < n; i++)
            {
                Malla("Arma " + tipo + " " + i, Armas[desde + i]);
                Motor.Objeto("Transform Arma " + tipo + " " + i);
            }

        // Potions: the trigger, the shop's script, the ten items on show and their examine points.
        Escena.Rellenar(Escena.Disparador("Coll Tienda Pociones", TiendaPociones, new Vector3(4, 4, 4)).AddComponent<CollTiendaPociones>());
        pociones = Motor.Objeto("Tienda Pociones").AddComponent<OperacionCompraPociones>();
        pociones.arraytexturasObjetosVenta = Objetos.Concat(new[] { "Vacio Bolsa" }).Select(Motor.Recurso<Sprite>).ToArray();
        Escena.Rellenar(pociones);
        for (int i = 0; i < Objetos.Length; i++)
        {
            Motor.Objeto(Objetos[i]);
            Motor.Objeto("Transform Compra " + i).transform.position = TiendaPociones + new Vector3(i, 5, 20);
        }

        // Upgrades: the trigger, the shop's script with its inspector limits (bags of 9 slots, racks
        // of 9, 8 and 4, one of each shelf and bed), its pictures and examine points, and the HUD's
        // back button the shop hides.
        Escena.Rellenar(Escena.Disparador("Coll Tienda Ampliables", TiendaAmpliables, new Vector3(4, 4, 4)).AddComponent<CollTiendaAmpliables>());
        ampliables = Motor.Objeto("Tienda Ampliables").AddComponent<tiendaAmpliables>();
        ampliables.texturasAmpliablesNoAgotadas = Ampliables.Select(Motor.Recurso<Sprite>).ToArray();
        ampliables.texturasAmpliablesAgotadasEsp = Ampliables.Select(Motor.Recurso<Sprite>).ToArray();
        ampliables.texturasAmpliablesAgotadasIng = Ampliables.Select(Motor.Recurso<Sprite>).ToArray();
        ampliables.texturasAmpliablesAgotadasFra = Ampliables.Select(Motor.Recurso<Sprite>).ToArray();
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
        for (int i = 0; i < 7; i++) Motor.Objeto("Transform Tienda Ampliables " + i).transform.position = TiendaAmpliables + new Vector3(i, 5, 20);
        Escena.Objeto("Boton Atras").AddComponent<pulsaEnBotonAtras>();
        Escena.Objeto("Fondo Boton Atras");
    }

    static void Malla(string nombre, string textura)
    {
        GameObject go = Motor.Objeto(nombre);
        go.AddComponent<MeshFilter>();
        go.AddComponent<MeshRenderer>().material.mainTexture = textura == null ? null : Motor.Recurso<Texture>(textura);
    }

    // ---- what the player does ----

    /// <summary>Walks into a shop's trigger, taps the action button and waits for the menu to open.</summary>
    static void Entrar(Vector3 tienda)
    {
        Caminar(tienda);
        PulsarAccion();
        Motor.Segundos(2f);
    }

    /// <summary>A tap on a shop's button: the handler it is wired to, on the shop's script, then
    /// 0.2 s of frames (an arrow moves the card after 0.12 s).</summary>
    static void Tocar(MonoBehaviour tienda, string manejador)
    {
        Motor.Mensaje(tienda.gameObject, manejador);
        Motor.Segundos(0.2f);
    }

    static void TocarBolsa(string manejador)
    {
        Motor.Mensaje(BotonesBarraVida, manejador);
        Motor.Fotograma();
    }

    /// <summary>The last tap on a shop's back button, then the closing animation.</summary>
    static void Salir(MonoBehaviour tienda, string manejador)
    {
        Tocar(tienda, manejador);
        Motor.Segundos(1.5f);
    }

    static string[] BolsaArmas()
    {
        return sincronizarEquipo.armasMenuBolsa.Take(sincronizarEquipo.numeroMaximoArmas + 1).Select(b => b.image.sprite.name).ToArray();
    }

    static string[] BolsaObjetos()
    {
        return pulsaEnBotonPocion.elementosMenuBolsa.Take(pulsaEnBotonPocion.numeroMaximoElementosBolsa + 1).Select(b => b.image.sprite.name).ToArray();
    }

    static void Emergente(string texto)
    {
        Assert.Equal(texto, Jugabilidad.textoCuadroInformativo.text);
        Assert.True(Jugabilidad.fondoCuadroInformativo.activeSelf);
        Assert.Equal(Animator.StringToHash("Desplegar Cuadro Informativo Emergente"),
            Jugabilidad.fondoCuadroInformativo.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).nameHash);
    }

    static float DistanciaCamara(Vector3 punto)
    {
        return Vector3.Distance(Jugabilidad.camaraPersonaje.transform.position, punto);
    }

    // ---- T16 weapons ----

    [Fact]
    public void T16_las_armas_compradas_van_a_la_bolsa_y_su_precio_sale_del_dinero_al_salir()
    {
        CargarTuneles();
        Entrar(TiendaArmas);
        Assert.False(Jugabilidad.botonAccion.gameObject.activeSelf);
        Tocar(armas, "HaPulsadoEnEntrarComprarArmas");
        Tocar(armas, "PulsaEnEntrarCompraArmasLigeras");
        Assert.Equal("Baston Ligero", tiendaArmas.imagenObjeto.sprite.name);
        Tocar(armas, "HaPulsadoEnFlechaDerechaMenuArmas");
        Assert.Equal("Cuchillo Corto Ligero", tiendaArmas.imagenObjeto.sprite.name);
        Assert.Equal("50", tiendaArmas.precioCompraVenta.text);

        // Examine: the card goes and the camera flies to the weapon; back brings the card again.
        float lejos = DistanciaCamara(ExaminarArma);
        Tocar(armas, "PulsaEnBotonExaminarArma");
        Assert.False(tiendaArmas.tarjetaCompraVentaArmas.activeSelf);
        Assert.True(DistanciaCamara(ExaminarArma) < lejos);
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Assert.True(tiendaArmas.tarjetaCompraVentaArmas.activeSelf);

        Tocar(armas, "HaPulsadoEnComprarVenderArmas");
        Assert.Equal(new[] { "Llave Tubular", "Cuchillo Corto Ligero", "Vacio Bolsa" }, BolsaArmas());
        Assert.Equal(100000 - 50, tiendaArmas.dineroActualEnCompraVenta);

        // A heavy one: left from the first wraps to the last, the sword.
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Tocar(armas, "PulsaEnEntrarCompraArmasPesadas");
        Tocar(armas, "HaPulsadoEnFlechaIzquierdaMenuArmas");
        Assert.Equal("Espada Pesada", tiendaArmas.imagenObjeto.sprite.name);
        Tocar(armas, "HaPulsadoEnComprarVenderArmas");
        Assert.Equal(new[] { "Llave Tubular", "Cuchillo Corto Ligero", "Espada Pesada" }, BolsaArmas());

        // Back to the categories, to the shop, and out: the money is the player's now.
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Assert.Equal(100000, Jugabilidad.ValorDineroDisponible);
        Salir(armas, "HaPulsadoEnAtrasMenuArmas");
        Assert.Equal(100000 - 50 - 25000, Jugabilidad.ValorDineroDisponible);
        Assert.Equal((100000 - 50 - 25000).ToString("n0"), Jugabilidad.dineroDisponible.text);
        Assert.Equal(50 + 25000, ControlTablaEstadisticas.dineroGastado);
        Assert.True(Jugabilidad.botonAccion.gameObject.activeSelf);
        Assert.Equal(Jugabilidad.manoDerecha, GameObject.Find("Llave Tubular(Clone)").transform.parent);
    }

    [Fact]
    public void Armas_sin_dinero_o_con_la_bolsa_llena_no_se_compran_y_la_venta_suma_su_precio()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsa("Baston Ligero");
        Jugabilidad.ValorDineroDisponible = 1600;
        Entrar(TiendaArmas);
        Tocar(armas, "HaPulsadoEnEntrarComprarArmas");
        Tocar(armas, "PulsaEnEntrarCompraArmasSemiPesadas");

        // 3,000 with 1,600: the pop-up, and nothing changes.
        Tocar(armas, "HaPulsadoEnFlechaDerechaMenuArmas");
        Assert.Equal("Hacha Barbara SemiPesada", tiendaArmas.imagenObjeto.sprite.name);
        Tocar(armas, "HaPulsadoEnComprarVenderArmas");
        Emergente(SinDinero);
        Assert.Equal(1600, tiendaArmas.dineroActualEnCompraVenta);
        Assert.Equal(new[] { "Llave Tubular", "Baston Ligero", "Vacio Bolsa" }, BolsaArmas());

        // 1,500: bought, and counted as spent; the bag is full then.
        Tocar(armas, "HaPulsadoEnFlechaIzquierdaMenuArmas");
        Tocar(armas, "HaPulsadoEnComprarVenderArmas");
        Assert.Equal(100, tiendaArmas.dineroActualEnCompraVenta);
        Assert.Equal(1500, ControlTablaEstadisticas.dineroGastado);
        Assert.Equal(new[] { "Llave Tubular", "Baston Ligero", "Acero Doble SemiPesado" }, BolsaArmas());
        Tocar(armas, "HaPulsadoEnComprarVenderArmas");
        Emergente(SinEspacio);
        Assert.Equal(100, tiendaArmas.dineroActualEnCompraVenta);

        // Selling: the character's own weapon is not taken; the staff sells for 100.
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Tocar(armas, "HaPulsadoEnEntrarVenderArmas");
        TocarBolsa("PulsaEnArma0");
        Assert.Equal("Vacio Bolsa", tiendaArmas.imagenObjeto.sprite.name);
        TocarBolsa("PulsaEnArma1");
        Assert.Equal("Baston Ligero", tiendaArmas.imagenObjeto.sprite.name);
        Assert.Equal("100", tiendaArmas.precioCompraVenta.text);
        Tocar(armas, "HaPulsadoEnComprarVenderArmas");
        Assert.Equal(new[] { "Llave Tubular", "Vacio Bolsa", "Acero Doble SemiPesado" }, BolsaArmas());
        Assert.Equal(0f, sincronizarEquipo.vidaMenuArmas[1].fillAmount);

        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Salir(armas, "HaPulsadoEnAtrasMenuArmas");
        Assert.Equal(200, Jugabilidad.ValorDineroDisponible);
    }

    // ---- T17 potions and fruit ----

    [Fact]
    public void T17_la_pocion_comprada_va_a_la_bolsa_de_objetos_y_su_precio_sale_del_dinero_al_salir()
    {
        CargarTuneles();
        Entrar(TiendaPociones);
        Tocar(pociones, "HaPulsadoEnEntrarComprar");
        Assert.Equal("Pocion Azul", OperacionCompraPociones.imagenObjeto.sprite.name);
        Tocar(pociones, "HaPulsadoEnFlechaDerechaMenu");
        Assert.Equal("Pocion Roja", OperacionCompraPociones.imagenObjeto.sprite.name);
        Assert.Equal("300", OperacionCompraPociones.precioCompraVenta.text);
        Assert.Equal("+300", OperacionCompraPociones.valorRestablecerSalud.text);

        Vector3 punto = TiendaPociones + new Vector3(1, 5, 20);
        float lejos = DistanciaCamara(punto);
        Tocar(pociones, "PulsaEnBotonExaminarObjeto");
        Assert.False(OperacionCompraPociones.tarjetaCompraVentaObjetos.activeSelf);
        Assert.True(DistanciaCamara(punto) < lejos);
        Tocar(pociones, "HaPulsadoEnAtrasMenu");
        Assert.True(OperacionCompraPociones.tarjetaCompraVentaObjetos.activeSelf);

        Tocar(pociones, "HaPulsadoEnComprarVender");
        Assert.Equal(new[] { "Pocion Roja", "Vacio Bolsa", "Vacio Bolsa" }, BolsaObjetos());
        Assert.Equal(100000 - 300, OperacionCompraPociones.dineroActualEnCompraVenta);

        Tocar(pociones, "HaPulsadoEnAtrasMenu");
        Assert.Equal(100000, Jugabilidad.ValorDineroDisponible);
        Salir(pociones, "HaPulsadoEnAtrasMenu");
        Assert.Equal(100000 - 300, Jugabilidad.ValorDineroDisponible);
        Assert.Equal((100000 - 300).ToString("n0"), Jugabilidad.dineroDisponible.text);
        Assert.Equal(300, ControlTablaEstadisticas.dineroGastado);
        Assert.True(Jugabilidad.botonAccion.gameObject.activeSelf);
    }

    [Fact]
    public void Pociones_sin_dinero_o_con_la_bolsa_llena_no_se_compran_y_la_venta_suma_su_precio()
    {
        CargarTuneles();
        pulsaEnBotonPocion.PonerObjetoBolsa("Manzana");
        pulsaEnBotonPocion.PonerObjetoBolsa("Pera");
        Jugabilidad.ValorDineroDisponible = 150;
        Entrar(TiendaPociones);
        Tocar(pociones, "HaPulsadoEnEntrarComprar");

        Tocar(pociones, "HaPulsadoEnFlechaDerechaMenu");
        Tocar(pociones, "HaPulsadoEnComprarVender");
        Emergente(SinDinero);
        Assert.Equal(150, OperacionCompraPociones.dineroActualEnCompraVenta);
        Assert.Equal(new[] { "Manzana", "Pera", "Vacio Bolsa" }, BolsaObjetos());

        Tocar(pociones, "HaPulsadoEnFlechaIzquierdaMenu");
        Tocar(pociones, "HaPulsadoEnComprarVender");
        Assert.Equal(50, OperacionCompraPociones.dineroActualEnCompraVenta);
        Assert.Equal(new[] { "Manzana", "Pera", "Pocion Azul" }, BolsaObjetos());
        Tocar(pociones, "HaPulsadoEnComprarVender");
        Emergente(SinEspacio);
        Assert.Equal(50, OperacionCompraPociones.dineroActualEnCompraVenta);

        // Selling the pear (30): the tapped slot empties, its price is added.
        Tocar(pociones, "HaPulsadoEnAtrasMenu");
        Tocar(pociones, "HaPulsadoEnEntrarVender");
        TocarBolsa("PulsaEnObjeto1");
        Assert.Equal("Pera", OperacionCompraPociones.imagenObjeto.sprite.name);
        Assert.Equal("30", OperacionCompraPociones.precioCompraVenta.text);
        Tocar(pociones, "HaPulsadoEnComprarVender");
        Assert.Equal(new[] { "Manzana", "Vacio Bolsa", "Pocion Azul" }, BolsaObjetos());

        Tocar(pociones, "HaPulsadoEnAtrasMenu");
        Salir(pociones, "HaPulsadoEnAtrasMenu");
        Assert.Equal(80, Jugabilidad.ValorDineroDisponible);
    }

    // ---- T18 upgrades ----

    /// <summary>Arrows to an upgrade on the card and a tap on buy, which must be showing.</summary>
    void ComprarAmpliable(string nombre)
    {
        while (tiendaAmpliables.arrayAmpliables[tiendaAmpliables.contAmpliables] != nombre)
            Tocar(ampliables, "HaPulsadoEnFlechaDerechaMenuAmpliables");
        Assert.True(tiendaAmpliables.botonComprarVender.image.enabled, nombre + ": the buy button is not showing");
        Tocar(ampliables, "HaPulsadoEnComprarAmpliables");
    }

    [Fact]
    public void T18_cada_ampliable_comprado_da_su_efecto_y_lleva_la_cuenta_de_su_stock()
    {
        CargarTuneles();
        Entrar(TiendaAmpliables);
        Assert.True(tiendaAmpliables.tarjetaCompraVentaAmpliables.activeSelf);
        Assert.Equal("Slot Equipo Arma", tiendaAmpliables.imagenObjeto.sprite.name);
        Assert.Equal("20", tiendaAmpliables.precioCompraVenta.text);
        Assert.Equal("0/6", tiendaAmpliables.numeroStockAmpliables.text);

        ComprarAmpliable("Slot Equipo Arma");
        Assert.Equal(3, sincronizarEquipo.numeroMaximoArmas);
        Assert.True(sincronizarEquipo.armasMenuBolsa[3].gameObject.activeSelf);
        Assert.Equal("1/6", tiendaAmpliables.numeroStockAmpliables.text);

        ComprarAmpliable("Slot Equipo Objeto");
        Assert.Equal(3, pulsaEnBotonPocion.numeroMaximoElementosBolsa);
        Assert.True(pulsaEnBotonPocion.elementosMenuBolsa[3].gameObject.activeSelf);

        // The light rack: examine flies the camera to its place; back brings the card again.
        Tocar(ampliables, "HaPulsadoEnFlechaDerechaMenuAmpliables");
        Vector3 armero = TiendaAmpliables + new Vector3(0, 5, 20);
        float lejos = DistanciaCamara(armero);
        Tocar(ampliables, "HaPulsadoEnBotonExaminarAmpliables");
        Assert.False(tiendaAmpliables.tarjetaCompraVentaAmpliables.activeSelf);
        Assert.True(DistanciaCamara(armero) < lejos);
        Tocar(ampliables, "HaPulsadoEnBotonAtrasTiendaAmpliables");
        Assert.True(tiendaAmpliables.tarjetaCompraVentaAmpliables.activeSelf);
        ComprarAmpliable("Slot Arma Ligera Armero");
        Assert.Equal(2, menuArmero.numeroMaximoArmasLigerasArmero);

        // A shelf of 5, sold out then; the large one makes it 11; a bed.
        ComprarAmpliable("Estanteria Mediana");
        Assert.Equal(5, pocionesEstanteria.maximoObjetosEstanteria);
        Assert.Same(ampliables.texturasAmpliablesAgotadasEsp[5], tiendaAmpliables.imagenObjeto.sprite);
        Assert.Equal("1/1", tiendaAmpliables.numeroStockAmpliables.text);
        Assert.False(tiendaAmpliables.botonComprarVender.image.enabled);
        ComprarAmpliable("Estanteria Grande");
        Assert.Equal(11, pocionesEstanteria.maximoObjetosEstanteria);
        ComprarAmpliable("Cama Mediana");
        Assert.True(tiendaAmpliables.haCompradoCamaMediana);

        Salir(ampliables, "HaPulsadoEnBotonAtrasTiendaAmpliables");
        int gastado = 20 + 25 + 50 + 100 + 200 + 100;
        Assert.Equal(100000 - gastado, Jugabilidad.ValorDineroDisponible);
        Assert.Equal(gastado, ControlTablaEstadisticas.dineroGastado);
        Assert.True(Jugabilidad.botonAccion.gameObject.activeSelf);
    }

    [Fact]
    public void Un_ampliable_sin_dinero_o_agotado_no_se_puede_comprar()
    {
        CargarTuneles();
        Jugabilidad.ValorDineroDisponible = 130;
        Entrar(TiendaAmpliables);

        // Six weapon-bag slots of 20 open the bag to its nine; then the card shows it sold out.
        for (int i = 1; i <= 6; i++)
        {
            ComprarAmpliable("Slot Equipo Arma");
            Assert.Equal(i + "/6", tiendaAmpliables.numeroStockAmpliables.text);
        }
        Assert.Equal(SlotsBolsa - 1, sincronizarEquipo.numeroMaximoArmas);
        Assert.All(sincronizarEquipo.armasMenuBolsa, b => Assert.True(b.gameObject.activeSelf));
        Assert.Same(ampliables.texturasAmpliablesAgotadasEsp[0], tiendaAmpliables.imagenObjeto.sprite);
        Assert.Equal("", tiendaAmpliables.precioCompraVenta.text);
        Assert.False(tiendaAmpliables.botonComprarVender.image.enabled);

        // 10 left: an item-bag slot of 25 can't be tapped, the money shows red.
        Tocar(ampliables, "HaPulsadoEnFlechaDerechaMenuAmpliables");
        Assert.Equal("Slot Equipo Objeto", tiendaAmpliables.imagenObjeto.sprite.name);
        Assert.False(tiendaAmpliables.botonComprarVender.image.enabled);
        Assert.Equal(Color.red, tiendaAmpliables.fondoDineroActual.color);

        Salir(ampliables, "HaPulsadoEnBotonAtrasTiendaAmpliables");
        Assert.Equal(10, Jugabilidad.ValorDineroDisponible);
        Assert.Equal(2, pulsaEnBotonPocion.numeroMaximoElementosBolsa);
    }
}
