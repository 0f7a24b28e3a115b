// T16 weapons shop, T17 potions shop and T18 upgrades shop of the hub, run as a player: into the
// shop's trigger, the action button, the menu's buttons (each shop reads its taps through the
// handlers its buttons are wired to, and the bags' slots through theirs; none reads touches or
// raycasts), then back out. The rules they rest on: the price taken, too little money, a full bag,
// a sale, the upgrades' stock.
using System.Linq;
using UnityEngine;
using Xunit;
using static EscenaTuneles;

public class TiendasTests : PruebaTuneles
{
    const string SinDinero = "No tiene dinero suficiente";
    const string SinEspacio = "No tiene espacio suficiente en tu equipo";
    static tiendaArmas armas { get { return GameObject.Find("Tienda Armas").GetComponent<tiendaArmas>(); } }
    static OperacionCompraPociones pociones { get { return GameObject.Find("Tienda Pociones").GetComponent<OperacionCompraPociones>(); } }
    static tiendaAmpliables ampliables { get { return GameObject.Find("Tienda Ampliables").GetComponent<tiendaAmpliables>(); } }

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

        // Selling: the character's own weapon is not taken; the staff sells for 10, what it costs,
        // and no weapon of the shop sells for more than it costs.
        foreach (GameObject arma in tiendaArmas.arrayArmaLigerasCompra.Concat(tiendaArmas.arrayArmaSemiPesadasCompra).Concat(tiendaArmas.arrayArmaPesadasCompra))
        {
            string nombre = arma.renderer.material.mainTexture.name;
            Assert.True(tiendaArmas.DamePrecioCompraVentaArmasBolsa(nombre, "Venta") <= tiendaArmas.DamePrecioCompraVentaArmasBolsa(nombre, "Compra"), nombre);
        }
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Tocar(armas, "HaPulsadoEnEntrarVenderArmas");
        TocarBolsa("PulsaEnArma0");
        Assert.Equal("Vacio Bolsa", tiendaArmas.imagenObjeto.sprite.name);
        TocarBolsa("PulsaEnArma1");
        Assert.Equal("Baston Ligero", tiendaArmas.imagenObjeto.sprite.name);
        Assert.Equal("10", tiendaArmas.precioCompraVenta.text);
        Tocar(armas, "HaPulsadoEnComprarVenderArmas");
        Assert.Equal(new[] { "Llave Tubular", "Vacio Bolsa", "Acero Doble SemiPesado" }, BolsaArmas());
        Assert.Equal(0f, sincronizarEquipo.vidaMenuArmas[1].fillAmount);

        // Nor is a picked-up bow, which the shop has no price for.
        sincronizarEquipo.PonerArmaBolsa("Arco");
        TocarBolsa("PulsaEnArma1");
        Assert.Equal("Vacio Bolsa", tiendaArmas.imagenObjeto.sprite.name);
        Assert.True(tiendaArmas.botonAtrasMenu.image.enabled);
        Assert.Equal(new[] { "Llave Tubular", "Arco", "Acero Doble SemiPesado" }, BolsaArmas());

        Tocar(armas, "HaPulsadoEnAtrasMenuArmas");
        Salir(armas, "HaPulsadoEnAtrasMenuArmas");
        Assert.Equal(110, Jugabilidad.ValorDineroDisponible);
        Assert.Equal(new[] { "Llave Tubular", "Arco", "Acero Doble SemiPesado" }, BolsaArmas());
    }

    [Fact]
    public void Dos_toques_rapidos_de_flecha_pasan_dos_armas_y_dan_la_vuelta()
    {
        CargarTuneles();
        Entrar(TiendaArmas);
        Tocar(armas, "HaPulsadoEnEntrarComprarArmas");
        Tocar(armas, "PulsaEnEntrarCompraArmasPesadas");
        Tocar(armas, "HaPulsadoEnFlechaDerechaMenuArmas");
        Tocar(armas, "HaPulsadoEnFlechaDerechaMenuArmas");

        // Both taps land within the card's 0.12 s, from the third of the four heavy ones and from
        // the second: the index wraps and stays on the list.
        Motor.Mensaje(armas.gameObject, "HaPulsadoEnFlechaDerechaMenuArmas");
        Tocar(armas, "HaPulsadoEnFlechaDerechaMenuArmas");
        Assert.Equal(0, tiendaArmas.contArmas);
        Tocar(armas, "HaPulsadoEnFlechaDerechaMenuArmas");
        Motor.Mensaje(armas.gameObject, "HaPulsadoEnFlechaIzquierdaMenuArmas");
        Tocar(armas, "HaPulsadoEnFlechaIzquierdaMenuArmas");
        Assert.Equal(3, tiendaArmas.contArmas);
        Assert.Equal("Espada Pesada", tiendaArmas.imagenObjeto.sprite.name);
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

        Vector3 punto = ExaminarPocion + new Vector3(1, 0, 0);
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
        Vector3 armero = ExaminarAmpliable;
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
