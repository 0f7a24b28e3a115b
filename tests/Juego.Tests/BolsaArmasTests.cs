// T19 the weapon bag (sincronizarEquipo on the HUD's "Botones Barra Vida"), and the rules it rests
// on: slots filled in order up to the bag's size, and the bag kept in the saved game.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests start from the tunnels scene that CargarTuneles loads, and drive the bag through the
/// HUD object BotonesBarraVida.
/// </summary>
public class BolsaArmasTests : PruebaTuneles
{
    /// <summary>
    /// Hidden buttons are skipped, so the array holds the names of the filled slots in slot order
    /// and its length is the number of weapons shown.
    /// </summary>
    static string[] Bolsa()
    {
        return sincronizarEquipo.armasMenuBolsa.Where(b => b.gameObject.activeSelf).Select(b => b.image.sprite.name).ToArray();
    }

    static void Elegir(int slot)
    {
        // The slot number is appended to the handler's name, so Elegir(2) sends PulsaEnArma2; the
        // frame lets the weapon in the hand be swapped.
        Motor.Mensaje(BotonesBarraVida, "PulsaEnArma" + slot);
        Motor.Fotograma();
    }

    [Fact]
    public void T19_el_arma_elegida_en_la_bolsa_pasa_a_la_mano()
    {
        CargarTuneles();
        Assert.Equal(Jugabilidad.manoDerecha, GameObject.Find("Llave Tubular(Clone)").transform.parent);
        sincronizarEquipo.PonerArmaBolsa("Baston Ligero");

        Animation menu = GameObject.Find("Menu Equipo Armas Padre").animation;
        Motor.Mensaje(BotonesBarraVida, "HaPulsadoEnFlechaEquipoArmas");
        Assert.True(menu.IsPlaying("Desplegar Menu Equipo Armas"));
        // One second short of the bag's open time, so the menu is still open when the slot is
        // tapped.
        Motor.Segundos(TiempoBolsa - 1);
        Elegir(1);

        Assert.Equal(Jugabilidad.manoDerecha, GameObject.Find("Baston Ligero(Clone)").transform.parent);
        Assert.Null(GameObject.Find("Llave Tubular(Clone)"));
        Assert.Equal(1, sincronizarEquipo.armaSeleccionado);
        // The tap keeps the bag open for its whole time again; then it folds away.
        Motor.Segundos(TiempoBolsa - 0.5f);
        Assert.True(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas);
        Motor.Segundos(1);
        Assert.True(menu.IsPlaying("Recoger Menu Equipo Armas"));
        Assert.False(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas);
    }

    [Fact]
    public void Las_armas_llenan_el_primer_hueco_y_la_bolsa_llena_no_admite_mas()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsa("Baston Ligero");
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Hoz Ligera", 3);
        Assert.Equal(new[] { "Llave Tubular", "Baston Ligero", "Hoz Ligera" }, Bolsa());
        // The bar shows a weapon's life over 100: the armoury's Hoz Ligera with life 3 fills 0.03,
        // while the two weapons put in with PonerArmaBolsa fill 1.
        Assert.Equal(new[] { 1f, 1f, 0.03f }, sincronizarEquipo.vidaMenuArmas.Take(3).Select(v => v.fillAmount));
        Assert.True(sincronizarEquipo.BolsaLlena());
        // The three slots are taken, so Arco is dropped and the bag is unchanged.
        sincronizarEquipo.PonerArmaBolsa("Arco");
        Assert.Equal(new[] { "Llave Tubular", "Baston Ligero", "Hoz Ligera" }, Bolsa());
    }

    [Fact]
    public void La_bolsa_y_el_arma_en_la_mano_vuelven_con_la_partida_guardada()
    {
        CargarTuneles();
        sincronizarEquipo.PonerArmaBolsaDesdeArmeros("Baston Ligero", 40);
        sincronizarEquipo.PonerArmaBolsa("Arco");
        Elegir(2);
        gestionarPartida.guardarPartida();
        // The started-game flag is set by hand after saving, as the arena tests' saved games also
        // set it, before the tunnels load again.
        PlayerPrefs.SetInt("juego_iniciado", 1);

        CargarTuneles();
        Assert.Equal(new[] { "Llave Tubular", "Baston Ligero", "Arco" }, Bolsa());
        Assert.Equal(new[] { 1f, 0.4f, 1f }, sincronizarEquipo.vidaMenuArmas.Take(3).Select(v => v.fillAmount));
        // Life 40 comes back in slot 1 and shows as the 0.4 fill asserted just above.
        Assert.Equal(40, sincronizarEquipo.vidaElementosEquipo[1]);
        Assert.Equal(Jugabilidad.manoDerecha, GameObject.Find("Arco(Clone)").transform.parent);
        // Slot 2 was chosen before saving, so the bow, not the starting wrench, is the weapon back
        // in the hand.
        Assert.Null(GameObject.Find("Llave Tubular(Clone)"));
    }
}
