using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The weapon bag of the HUD object "Botones Barra Vida", twin of the item bag pulsaEnBotonPocion,
/// and the keeper of experience and level. Slot i is the button "Arma i", whose sprite name is the
/// weapon it holds ("Vacio Bolsa" when empty), with its durability bar "Vida Arma i".
/// </summary>
[Serializable]
public class sincronizarEquipo : MonoBehaviour {
    /// <summary>
    /// Inspector value that sets the length of armasMenuBolsa, vidaMenuArmas and
    /// vidaElementosEquipo in Awake. Scene objects "Arma 0" to "Arma n-1" (Button) and
    /// "Vida Arma 0" to "Vida Arma n-1" (Image) must exist and be active.
    /// </summary>
    public int valorNumeroMaximoArmasBolsa;
    /// <summary>
    /// One sprite per weapon, named as the weapon, plus one named "Vacio Bolsa" for empty slots.
    /// </summary>
    public Sprite[] arraytexturasArmasBolsa;
    /// <summary>
    /// The weapons that can be held, each prefab named as its weapon, so its copy in the hand is
    /// found by the callers as the sprite name plus "(Clone)".
    /// </summary>
    public GameObject[] prefabsArmas;
    public float tiempoRecogerEquipoArmas;
    /// <summary>
    /// Experience a level takes when neither the running game nor PlayerPrefs give one. With 0 the
    /// level never rises.
    /// </summary>
    public int valorInicialMaximoSubirNivel;
    [NonSerialized]
    public static Button[] armasMenuBolsa;
    [NonSerialized]
    public static Image[] vidaMenuArmas;
    [NonSerialized]
    public static int[] vidaElementosEquipo;
    [NonSerialized]
    public static int armaSeleccionado;
    /// <summary>
    /// Older name of the slot in use, read by a few scripts; every choice sets it together with
    /// armaSeleccionado.
    /// </summary>
    [NonSerialized]
    public static int cont;
    /// <summary>
    /// Highest open slot index, so slots 0 to numeroMaximoArmas are in use.
    /// </summary>
    [NonSerialized]
    public static int numeroMaximoArmas;
    [NonSerialized]
    public static RectTransform bolsaArmas;
    [NonSerialized]
    public static string[] armasEquipoGuardadas;
    /// <summary>
    /// The bow's arrow, the scene object "Flecha", shown only while the bow is in the hand.
    /// </summary>
    [NonSerialized]
    public static GameObject flecha;
    [NonSerialized]
    public static bool permitirPulsarArmasBolsa;
    [NonSerialized]
    public static bool puedeMostrarArmaSoltarCoger;
    [NonSerialized]
    public static bool puedePulsarEnFlechasEquipos;
    [NonSerialized]
    public static bool enMenuInterfazArmasObjetos;
    [NonSerialized]
    public static bool haPulsadoEnFlechaEquipoArmas;
    [NonSerialized]
    public static bool activarCronometro;
    [NonSerialized]
    public static float timer2;
    [NonSerialized]
    public static Transform transformRuedaBotonesBarraVida;
    [NonSerialized]
    public static Text numeroVidaActualPersonaje;
    [NonSerialized]
    public static int expRecogida;
    [NonSerialized]
    public static int expTotal;
    [NonSerialized]
    public static int aux2;
    [NonSerialized]
    public static int valorNivelPersonaje;
    [NonSerialized]
    public static int valorMaximoSubirNivel;
    [NonSerialized]
    public static Text porcentajeExperiencia;
    [NonSerialized]
    public static bool golpeaZombieTutorialFinal;
    [NonSerialized]
    public static bool tutorialFinalFinalizado;
    [NonSerialized]
    public static bool estaEnTutoPuntosExp;
    [NonSerialized]
    public static bool estaEnTutoCamibarAma;
    private static Sprite[] texturasArmasBolsa;
    // Each character's own weapon, by PlayerPrefs "indicePersonaje" (as Jugabilidad names them).
    private static readonly string[] armasPrincipales = { "Llave Tubular", "Porra", "Tacon" };
    private GameObject armaEnMano;
    private bool armaPorRenderizar;
    // expTotal as the scene starts, until the first blow of "Tutorial Final" adds to it (-1 then).
    private int expTotalAntesDeGolpear;

    /// <summary>
    /// A character's own weapon never wears: its table duration is 0 and its bar stays full.
    /// </summary>
    public static bool dimeSiEsArmaPrincipal(string nombre) {
        return Array.IndexOf(armasPrincipales, nombre) >= 0;
    }
    /// <summary>
    /// Bar fill for a weapon with vida durability points left: 1 for a main weapon, otherwise vida
    /// over its table duration, and 0 for "Vacio Bolsa" or a name the table does not list.
    /// </summary>
    private static float DameFraccionVida(string nombre, int vida) {
        if (dimeSiEsArmaPrincipal(nombre)) {
            return 1;
        }
        int total = atributosArmas.DameAtributosArma(nombre, "Duracion");
        return total > 0 ? (float)vida / total : 0;
    }
    /// <summary>
    /// Bar fill of a weapon at full durability: 1 for any listed weapon, main or not.
    /// </summary>
    public static float DameVidaTotalPrincipalONoPrincipal(string nombre) {
        return DameFraccionVida(nombre, atributosArmas.DameAtributosArma(nombre, "Duracion"));
    }
    public static Vector3 DamePuntoSangreArma(string nombreArma) {
        return cargarTutorial.DamePuntoSangreArma(nombreArma);
    }
    /// <summary>
    /// Looks a sprite up by name; null when no sprite in arraytexturasArmasBolsa has that name.
    /// </summary>
    public static Sprite DameTexturaArmaBolsa(string nombre) {
        for (int i = 0; i < texturasArmasBolsa.Length; i++) {
            if (texturasArmasBolsa[i].name == nombre) {
                return texturasArmasBolsa[i];
            }
        }
        return null;
    }
    /// <summary>
    /// For a weapon dropped in an armoury: null when the rack of its kind has room (the kind that
    /// menuArmero.DimeDeQueTipoEsElArma sets in menuArmero's cogeArma flags), otherwise the rack's
    /// name in the "No Tiene Espacio Armero ..." texts. A weapon no rack takes (bow, spear, stone)
    /// gets the rack whose menu is open.
    /// </summary>
    private static string DameArmeroSinEspacio(string nombre) {
        menuArmero.cogeArmaLigera = menuArmero.cogeArmaSemiPesada = menuArmero.cogeArmaPesada = false;
        menuArmero.DimeDeQueTipoEsElArma(nombre);
        if (menuArmero.cogeArmaLigera) {
            return menuArmero.ArmasLigerasArmeroLlena() ? "Ligeras" : null;
        }
        if (menuArmero.cogeArmaSemiPesada) {
            return menuArmero.ArmasSemiPesadasArmeroLlena() ? "SemiPesadas" : null;
        }
        if (menuArmero.cogeArmaPesada) {
            return menuArmero.ArmasPesadasArmeroLlena() ? "Pesadas" : null;
        }
        return CollArmeroLigeras.estaDentroMenuArmeroLigeras ? "Ligeras" : CollArmeroSemiPesadas.estaDentroMenuArmeroSemiPesadas ? "SemiPesadas" : "Pesadas";
    }
    /// <summary>
    /// True when no open slot, 0 to numeroMaximoArmas, shows "Vacio Bolsa".
    /// </summary>
    public static bool BolsaLlena() {
        for (int i = 0; i <= numeroMaximoArmas && i < armasMenuBolsa.Length; i++) {
            if (armasMenuBolsa[i].image.sprite.name == "Vacio Bolsa") {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// A bought weapon goes in at its full table duration.
    /// </summary>
    public static void PonerArmaBolsa(string nombre) {
        PonerArmaBolsaDesdeArmeros(nombre, atributosArmas.DameAtributosArma(nombre, "Duracion"));
    }
    /// <summary>
    /// Puts the weapon with vida durability points in the first empty open slot and scrolls the bag
    /// to it, as pulsaEnBotonPocion.PonerObjetoBolsa does. With a full bag nothing happens, so
    /// callers check BolsaLlena first.
    /// </summary>
    public static void PonerArmaBolsaDesdeArmeros(string nombre, int vida) {
        for (int i = 0; i <= numeroMaximoArmas && i < armasMenuBolsa.Length; i++) {
            if (armasMenuBolsa[i].image.sprite.name == "Vacio Bolsa") {
                armasMenuBolsa[i].image.sprite = DameTexturaArmaBolsa(nombre);
                vidaElementosEquipo[i] = vida;
                vidaMenuArmas[i].fillAmount = DameFraccionVida(nombre, vida);
                bolsaArmas.localPosition = new Vector3(pulsaEnBotonPocion.DamePosObjetosEquipoObjetos(i), bolsaArmas.localPosition.y, bolsaArmas.localPosition.z);
                return;
            }
        }
    }
    /// <summary>
    /// Saves the sprite name of every open slot, "Vacio Bolsa" included, so the array has
    /// numeroMaximoArmas + 1 entries; the durability stays in vidaElementosEquipo.
    /// </summary>
    public static void GuardarArmasEquipo() {
        armasEquipoGuardadas = new string[numeroMaximoArmas + 1];
        for (int i = 0; i < armasEquipoGuardadas.Length; i++) {
            armasEquipoGuardadas[i] = armasMenuBolsa[i].image.sprite.name;
        }
    }
    /// <summary>
    /// Each bought slot widens the bag by 83.5 units, as AgregarSlotBolsaObjetos, and shows the
    /// slot. The index must be below valorNumeroMaximoArmasBolsa.
    /// </summary>
    public static void AgregarSlotBolsaEquipo(int posArma) {
        bolsaArmas.sizeDelta = new Vector2(bolsaArmas.rect.width + 167f/2, 140f/2);
        armasMenuBolsa[posArma].gameObject.SetActive(true);
        vidaMenuArmas[posArma].gameObject.SetActive(true);
    }
    /// <summary>
    /// Rebuilds the slots from armasEquipoGuardadas and vidaElementosEquipo, which
    /// gestionarPartida.CargarArmasEquipo has just read, and puts the saved choice in the hand on
    /// the next frame.
    /// </summary>
    public void CargarArmasEquipo() {
        numeroMaximoArmas = tiendaAmpliables.numSlotEquipo;
        for (int i = 0; i < armasEquipoGuardadas.Length && i < armasMenuBolsa.Length; i++) {
            armasMenuBolsa[i].image.sprite = DameTexturaArmaBolsa(armasEquipoGuardadas[i]);
            vidaMenuArmas[i].fillAmount = DameFraccionVida(armasEquipoGuardadas[i], vidaElementosEquipo[i]);
            armasMenuBolsa[i].gameObject.SetActive(true);
            vidaMenuArmas[i].gameObject.SetActive(true);
        }
        armaPorRenderizar = true;
    }
    /// <summary>
    /// Puts the named weapon's prefab in the right hand, at the offset Jugabilidad uses there, and
    /// shows the arrow only for the bow. The copy this method made last is removed first, so calling
    /// it again never leaves two weapons; "Vacio Bolsa" leaves the hand empty.
    /// </summary>
    public void renderizarArma(string nombreArma) {
        if (armaEnMano != null) {
            Destroy(armaEnMano);
        }
        armaEnMano = null;
        if (flecha == null) {
            flecha = GameObject.Find("Flecha");
        }
        if (flecha != null) {
            flecha.active = nombreArma == "Arco";
        }
        for (int i = 0; i < prefabsArmas.Length; i++) {
            if (prefabsArmas[i].name == nombreArma && Jugabilidad.manoDerecha != null) {
                armaEnMano = (GameObject)Instantiate(prefabsArmas[i], Jugabilidad.manoDerecha.position, Jugabilidad.manoDerecha.rotation);
                armaEnMano.transform.parent = Jugabilidad.manoDerecha;
                armaEnMano.transform.localPosition = new Vector3(-0.003715641f, 0.09411662f, 0.05009731f);
                armaEnMano.transform.localRotation = Quaternion.Euler(28f, 1.243805f, 92.5802f);
            }
        }
    }
    /// <summary>
    /// Makes slot indice the one in use and puts its weapon in the hand.
    /// </summary>
    public void mostrarArmaEquipada(int indice) {
        armaSeleccionado = indice;
        cont = indice;
        renderizarArma(armasMenuBolsa[indice].image.sprite.name);
    }
    /// <summary>
    /// The weapon bag's arrow: opens the menu, if the equipment arrows are allowed, and starts the
    /// countdown that closes it, as pulsaEnBotonPocion.HaPulsadoEnFlechaEquipoObjetos.
    /// </summary>
    public void HaPulsadoEnFlechaEquipoArmas() {
        if (puedePulsarEnFlechasEquipos) {
            haPulsadoEnFlechaEquipoArmas = true;
            activarCronometro = true;
            Jugabilidad.menuEquipoArmas.animation.Play("Desplegar Menu Equipo Armas");
        }
    }
    public void PulsaEnArma0() { HaPulsadoEnAlgunArma(0); }
    public void PulsaEnArma1() { HaPulsadoEnAlgunArma(1); }
    public void PulsaEnArma2() { HaPulsadoEnAlgunArma(2); }
    public void PulsaEnArma3() { HaPulsadoEnAlgunArma(3); }
    public void PulsaEnArma4() { HaPulsadoEnAlgunArma(4); }
    public void PulsaEnArma5() { HaPulsadoEnAlgunArma(5); }
    public void PulsaEnArma6() { HaPulsadoEnAlgunArma(6); }
    public void PulsaEnArma7() { HaPulsadoEnAlgunArma(7); }
    public void PulsaEnArma8() { HaPulsadoEnAlgunArma(8); }
    /// <summary>
    /// A tap on a weapon keeps the menu open (timer2 = 0) and does one of three things. Inside an
    /// armoury menu it offers the weapon for dropping on a rack (a full rack, or none for its kind,
    /// shows the rack's message and leaves the bag as it was); in the weapons shop's sell view it
    /// offers it for sale if the shop has a price for it (none for the main weapons, the bow, the
    /// spear or the stone). In both the slot is blanked and bag taps stop until menuArmero or
    /// tiendaArmas confirms or cancels, which read the slot and name from tiendaArmas. Anywhere
    /// else the weapon is chosen and put in the hand. Empty slots do nothing.
    /// </summary>
    private void HaPulsadoEnAlgunArma(int indice) {
        timer2 = 0;
        string nombre = armasMenuBolsa[indice].image.sprite.name;
        bool enArmero = CollArmeroLigeras.estaDentroMenuArmeroLigeras || CollArmeroSemiPesadas.estaDentroMenuArmeroSemiPesadas || CollArmeroPesadas.estaDentroMenuArmeroPesadas;
        if (nombre == "Vacio Bolsa") {
            return;
        }
        if (enArmero || tiendaArmas.vendiendoArma) {
            if (!permitirPulsarArmasBolsa || (!enArmero && tiendaArmas.DamePrecioCompraVentaArmasBolsa(nombre, "Venta") == 0)) {
                return;
            }
            string armeroSinEspacio = enArmero ? DameArmeroSinEspacio(nombre) : null;
            if (armeroSinEspacio != null) {
                // As menuArmero tells of a bag with no room for a rack weapon; the weapon stays.
                GameObject.Find("Sonido Error").GetComponent<AudioSource>().Play();
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteArmasArmeroIdiomas("No Tiene Espacio Armero " + armeroSinEspacio, SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.MostrarVentanaEmergente();
                return;
            }
            tiendaArmas.posObjetoSeleccionadoVenta = indice;
            tiendaArmas.nombreObjetoSeleccionadoVenta = nombre;
            armasMenuBolsa[indice].image.sprite = DameTexturaArmaBolsa("Vacio Bolsa");
            permitirPulsarArmasBolsa = false;
            if (enArmero) {
                // The same steps menuArmero takes for a tap on a rack, in drop mode; Update then
                // opens the panel.
                menuArmero.estaEnCogerArma = false;
                menuArmero.estaEnSoltarArma = true;
                menuArmero.botonAtrasMenuGestionarEquipo.SetActive(false);
                ((Animator)menuArmero.cortinaMenuArmero.GetComponent(typeof(Animator))).Play("Abrir Cortina Menus");
                if (CollArmeroLigeras.primeraVezSoltarArma) {
                    ((Animator)Jugabilidad.fondoCuadroInformativo.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
                    CollArmeroLigeras.primeraVezSoltarArma = false;
                }
                puedeMostrarArmaSoltarCoger = true;
            }
            else {
                // tiendaArmas shows the bar again on cancel or sale.
                vidaMenuArmas[indice].gameObject.SetActive(false);
                tiendaArmas.MostrarDatosSegunTipoArma(nombre, "Venta");
                tiendaArmas.botonAtrasMenu.image.enabled = false;
            }
            return;
        }
        mostrarArmaEquipada(indice);
    }
    public void Awake() {
        // Built in Awake so that the other scripts' Start methods already find the bag.
        armasMenuBolsa = new Button[valorNumeroMaximoArmasBolsa];
        vidaMenuArmas = new Image[valorNumeroMaximoArmasBolsa];
        vidaElementosEquipo = new int[valorNumeroMaximoArmasBolsa];
        texturasArmasBolsa = arraytexturasArmasBolsa;
        bolsaArmas = (RectTransform)GameObject.Find("Armas").GetComponent(typeof(RectTransform));
        transformRuedaBotonesBarraVida = transform;
        porcentajeExperiencia = (Text)GameObject.Find("Porcentaje Experiencia").GetComponent(typeof(Text));
        numeroVidaActualPersonaje = (Text)GameObject.Find("Numero Vida Actual Personaje").GetComponent(typeof(Text));
        int personaje = PlayerPrefs.GetInt("indicePersonaje");
        for (int i = 0; i < valorNumeroMaximoArmasBolsa; i++) {
            armasMenuBolsa[i] = (Button)GameObject.Find("Arma " + i).GetComponent(typeof(Button));
            vidaMenuArmas[i] = (Image)GameObject.Find("Vida Arma " + i).GetComponent(typeof(Image));
            // A new bag holds only the character's own weapon, in slot 0; a saved game replaces it
            // later through CargarArmasEquipo.
            string nombre = (i == 0 && personaje >= 0 && personaje < armasPrincipales.Length) ? armasPrincipales[personaje] : "Vacio Bolsa";
            armasMenuBolsa[i].image.sprite = DameTexturaArmaBolsa(nombre);
            vidaMenuArmas[i].fillAmount = DameVidaTotalPrincipalONoPrincipal(nombre);
        }
        armaSeleccionado = 0;
        cont = 0;
        armaPorRenderizar = true;
    }
    public void Start() {
        // Three slots (0 to 2) at least, as the item bag; a bigger bought count is kept.
        if (tiendaAmpliables.numSlotEquipo < 2) {
            tiendaAmpliables.numSlotEquipo = 2;
        }
        numeroMaximoArmas = tiendaAmpliables.numSlotEquipo;
        for (int i = numeroMaximoArmas + 1; i < armasMenuBolsa.Length; i++) {
            armasMenuBolsa[i].gameObject.SetActive(false);
            vidaMenuArmas[i].gameObject.SetActive(false);
        }
        permitirPulsarArmasBolsa = true;
        puedePulsarEnFlechasEquipos = true;
        // Level and experience carry over in these statics; after a restart they come from the
        // PlayerPrefs that the scene changes and saves write.
        if (valorMaximoSubirNivel <= 0) {
            valorNivelPersonaje = PlayerPrefs.GetInt("valorNivelPersonaje");
            valorMaximoSubirNivel = PlayerPrefs.GetInt("valorMaximoSubirNivel");
            expRecogida = PlayerPrefs.GetInt("expRecogida");
            expTotal = PlayerPrefs.GetInt("expTotal");
        }
        if (valorMaximoSubirNivel <= 0) {
            valorMaximoSubirNivel = valorInicialMaximoSubirNivel;
        }
        expTotalAntesDeGolpear = expTotal;
    }
    public void Update() {
        // menuArmero asks for its take/drop panel through this flag.
        if (puedeMostrarArmaSoltarCoger) {
            puedeMostrarArmaSoltarCoger = false;
            StartCoroutine(menuArmero.MostrarArmasACogerOSoltarEnArmero());
        }
        // Closes the menu tiempoRecogerEquipoArmas seconds after it opened or after the last tap.
        if (activarCronometro) {
            timer2 += Time.deltaTime;
            if (timer2 >= tiempoRecogerEquipoArmas) {
                activarCronometro = false;
                timer2 = 0;
                Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
                haPulsadoEnFlechaEquipoArmas = false;
            }
        }
        // The weapon goes in the hand once the character's Jugabilidad has found the hand; in the
        // movement and hit tutorials the hand is not the bag's (see Jugabilidad.Update).
        if (armaPorRenderizar && Jugabilidad.manoDerecha != null) {
            armaPorRenderizar = false;
            if (!cargarTutorial.estaEnTutorialMovimientos && !cargarTutorial.estaEnTutorialGolpes) {
                mostrarArmaEquipada(armaSeleccionado);
            }
        }
        // Hits take 3 points off the weapon in use; its bar follows, and at 0 it breaks and leaves
        // the slot and the hand empty.
        string nombre = armasMenuBolsa[armaSeleccionado].image.sprite.name;
        if (nombre != "Vacio Bolsa" && !dimeSiEsArmaPrincipal(nombre)) {
            float fraccion = DameFraccionVida(nombre, vidaElementosEquipo[armaSeleccionado]);
            if (vidaElementosEquipo[armaSeleccionado] <= 0) {
                armasMenuBolsa[armaSeleccionado].image.sprite = DameTexturaArmaBolsa("Vacio Bolsa");
                renderizarArma("Vacio Bolsa");
                fraccion = 0;
            }
            vidaMenuArmas[armaSeleccionado].fillAmount = fraccion;
        }
        // The first blow that lands on the zombie of "Tutorial Final" (its hits add to expTotal)
        // starts the tutorial's hitting part: cargarTutorial hints at the collected weapon until
        // collCabezaMonigote shows the worn weapon's durability step, which clears
        // golpeaZombieTutorialFinal, and the Accept of that step gives the strikes back for the
        // experience points (PulsaEnAceptarBarraVida clears estaEnTutoPuntosExp).
        if (expTotalAntesDeGolpear >= 0 && expTotal != expTotalAntesDeGolpear && Application.loadedLevelName == "Tutorial Final") {
            expTotalAntesDeGolpear = -1;
            golpeaZombieTutorialFinal = true;
            estaEnTutoPuntosExp = true;
        }
        // Hits add to expRecogida; each full valorMaximoSubirNivel is one level more.
        if (valorMaximoSubirNivel > 0 && expRecogida >= valorMaximoSubirNivel) {
            expRecogida -= valorMaximoSubirNivel;
            valorNivelPersonaje++;
        }
    }
}
