/*
 * Runs a Unity UI bag of item buttons whose contents are known only by each button's sprite name,
 * where "Vacio Bolsa" marks an empty slot. Awake finds the buttons and slot images by name and
 * copies the inspector sprites into a static lookup table. Start then hides every slot above the
 * current limit. PonerObjetoBolsa fills the first empty slot. Each PulsaEnObjetoN handler sends
 * its slot to HaPulsadoEnAlgunObjecto, which moves the item to a shelf, offers it for sale in the
 * shop, or consumes it; Update then raises health over several frames and closes the menu when the
 * timer started by the arrow press runs out.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Most fields are static so the static helpers and other scripts work on the one bag in the scene;
/// the public instance fields are set in the inspector.
/// </summary>
[Serializable]
public class pulsaEnBotonPocion : MonoBehaviour {
    /// <summary>
    /// Highest usable slot index, inclusive: every loop runs while i &lt;= this value, so a value
    /// of 2 means slots 0, 1 and 2 are in use.
    /// </summary>
    [NonSerialized]
    public static int numeroMaximoElementosBolsa;
    /// <summary>
    /// Length given to both button arrays in Awake; the scene needs objects named "Objeto 0" up to
    /// one less than this, plus the matching "Slot Objeto" images, or the lookups in
    /// RellearArrayObjecto find nothing.
    /// </summary>
    public int valorNumeroMaximoElementosBolsa;
    /// <summary>
    /// Bag buttons by slot index; the name of each button image's sprite is the item name that
    /// every other method compares against.
    /// </summary>
    [NonSerialized]
    public static Button[] elementosMenuBolsa;
    /// <summary>
    /// Background slot images, kept at the same index as their buttons and shown or hidden together
    /// with them.
    /// </summary>
    [NonSerialized]
    public static Image[] slotMenuBolsa;
    /// <summary>
    /// Text that shows "+N" when an item is consumed; its Animator plays the pop-up.
    /// </summary>
    [NonSerialized]
    public static Text valorAumentado;
    /// <summary>
    /// Item sprites assigned in the inspector; their names must equal the item names used by
    /// callers and by saved data, because DameTexturaObjetoBolsa matches by name.
    /// </summary>
    public Sprite[] arraytexturasObjetosBolsa;
    /// <summary>
    /// Static copy of the inspector sprites so the static methods can look them up without an
    /// instance.
    /// </summary>
    [NonSerialized]
    public static Sprite[] texturasObjetosBolsa;
    /// <summary>
    /// Container of the bag buttons: ComprarSlot widens it and PonerObjetoBolsa slides it
    /// horizontally to bring a newly filled slot into view.
    /// </summary>
    [NonSerialized]
    public static RectTransform bolsaObjetos;
    public float velocidadPosicion;
    /// <summary>
    /// Sprite assigned to a slot to empty it; the emptiness checks only see it as empty if its name
    /// is "Vacio Bolsa".
    /// </summary>
    public Sprite texturaVacia;
    [NonSerialized]
    public static bool permitirPulsarObjetoBolsa;
    [NonSerialized]
    public static bool haPulsadoEnFlechaEquipoObjetos;
    [NonSerialized]
    public static bool haTomadoObjeto;
    [NonSerialized]
    public static float vidaQueSube;
    /// <summary>
    /// Health value at which regeneration stops: the bar value at the moment of use plus the amount
    /// the item gives.
    /// </summary>
    public float totalVidaASubir;
    [NonSerialized]
    public static GameObject sonidoObjetosEquipo;
    public AudioClip sonidoBeberPocion;
    public AudioClip sonidoComerFruta;
    public GameObject menuEquipoOjetosPadre;
    public GameObject menuEquipoOjetos;
    [NonSerialized]
    public static bool activarCronometro;
    public float tiempoRecogerEquipoObjetos;
    [NonSerialized]
    public static float timer;
    [NonSerialized]
    public static string[] objetosEquipoGuardadas;
    /// <summary>
    /// Records the sprite name of every slot from 0 to the limit; empty slots are stored too, under
    /// their empty sprite's name, so on load each index gets its sprite back.
    /// </summary>
    public static void GuardarObjetosEquipo() {
        // One extra entry because the limit is an inclusive index: a limit of 2 gives three
        // entries.
        objetosEquipoGuardadas = new string[numeroMaximoElementosBolsa + 1];
        for (int i = 0; i < numeroMaximoElementosBolsa + 1; i++) {
            if (elementosMenuBolsa[i].active == true && elementosMenuBolsa[i].image.sprite.name != "Vacio Bolsa") {
                objetosEquipoGuardadas[i] = elementosMenuBolsa[i].image.sprite.name;
            }
            else {
                objetosEquipoGuardadas[i] = elementosMenuBolsa[i].image.sprite.name;
            }
        }
    }
    /// <summary>
    /// Restores slots 0 to the shop's current slot count from names saved earlier; the saved array
    /// must have at least that many entries, and a name with no matching sprite leaves that slot
    /// with a null sprite.
    /// </summary>
    public static void CargarObjetosEquipo() {
        // The limit comes from the shop's count, not from the saved array's length.
        numeroMaximoElementosBolsa = tiendaAmpliables.numSlotObjetos;
        for (int i = 0; i < numeroMaximoElementosBolsa + 1; i++) {
            elementosMenuBolsa[i].image.sprite = DameTexturaObjetoBolsa(objetosEquipoGuardadas[i]);
            // Restored slots are shown again in case Start or an earlier state hid them.
            elementosMenuBolsa[i].gameObject.SetActive(true);
            slotMenuBolsa[i].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Adds this frame's time to the shared timer and returns 0 until the timer reaches
    /// segundosEspera, then returns the timer itself. For example, with a 3-second wait at 60
    /// frames per second, the first nonzero result comes after about 180 calls.
    /// </summary>
    public new float cronometro(float segundosEspera) {
        timer += Time.deltaTime;
        float resultado;
        if (timer >= segundosEspera) {
            float tiempoTranscurrido;
            tiempoTranscurrido = timer;
            resultado = tiempoTranscurrido;
        }
        else {
            resultado = 0;
        }
        return resultado;
    }
    /// <summary>
    /// Opens the item menu only when sincronizarEquipo allows arrow presses; it starts the
    /// countdown that Update uses to play the closing animation later.
    /// </summary>
    public new void HaPulsadoEnFlechaEquipoObjetos() {
        if (sincronizarEquipo.puedePulsarEnFlechasEquipos) {
            haPulsadoEnFlechaEquipoObjetos = true;
            activarCronometro = true;
            menuEquipoOjetosPadre.animation.Play("Desplegar Menu Equipo Objetos");
        }
    }
    /// <summary>
    /// Finds each button and slot image by its indexed name. This has to run while the menu is
    /// still active, because GameObject.Find only returns active objects; the menu is hidden only
    /// after the references are stored.
    /// </summary>
    public new void RellearArrayObjecto() {
        for (int i = 0; i < elementosMenuBolsa.Length; i++) {
            elementosMenuBolsa[i] = (Button)GameObject.Find("Objeto " + i).GetComponent(typeof(Button));
            slotMenuBolsa[i] = (Image)GameObject.Find("Slot Objeto " + i).GetComponent(typeof(Image));
        }
        menuEquipoOjetos.SetActive(false);
    }
    /// <summary>
    /// Returns a fixed x position for the bag container for a slot index. Indices 0 to 2 and any
    /// index above 8 give 0; from 3 on the values drop by about 250 per slot, e.g. index 5 gives
    /// -795.
    /// </summary>
    public static int DamePosObjetosEquipoObjetos(int indicePosElemento) {
        int posicion;
        switch (indicePosElemento) {
            case 0:
                posicion = 0;
                break;
            case 1:
                posicion = 0;
                break;
            case 2:
                posicion = 0;
                break;
            case 3:
                posicion = -294;
                break;
            case 4:
                posicion = -545;
                break;
            case 5:
                posicion = -795;
                break;
            case 6:
                posicion = -1046;
                break;
            case 7:
                posicion = -1296;
                break;
            case 8:
                posicion = -1547;
                break;
            default:
                posicion = 0;
                break;
        }
        return posicion;
    }
    /// <summary>
    /// Plays the drinking clip for the five potion names and the eating clip for the five fruit
    /// names; any other name, including an empty slot's, plays nothing.
    /// </summary>
    public new void SonidoSegunObjeto(string tipoObjecto) {
        string tipo = tipoObjecto;
        if (tipo != "Pocion Roja") {
            if (tipo != "Pocion Azul") {
                if (tipo != "Pocion Verde") {
                    if (tipo != "Pocion Marron") {
                        if (tipo != "Pocion Amarilla") {
                            if (tipo != "Manzana") {
                                if (tipo != "Pera") {
                                    if (tipo != "Platano") {
                                        if (tipo != "Naranja") {
                                            if (tipo == "Sandia") {
                                                sonidoObjetosEquipo.audio.clip = sonidoComerFruta;
                                                sonidoObjetosEquipo.audio.Play();
                                            }
                                        }
                                        else {
                                            sonidoObjetosEquipo.audio.clip = sonidoComerFruta;
                                            sonidoObjetosEquipo.audio.Play();
                                        }
                                    }
                                    else {
                                        sonidoObjetosEquipo.audio.clip = sonidoComerFruta;
                                        sonidoObjetosEquipo.audio.Play();
                                    }
                                }
                                else {
                                    sonidoObjetosEquipo.audio.clip = sonidoComerFruta;
                                    sonidoObjetosEquipo.audio.Play();
                                }
                            }
                            else {
                                sonidoObjetosEquipo.audio.clip = sonidoComerFruta;
                                sonidoObjetosEquipo.audio.Play();
                            }
                        }
                        else {
                            sonidoObjetosEquipo.audio.clip = sonidoBeberPocion;
                            sonidoObjetosEquipo.audio.Play();
                        }
                    }
                    else {
                        sonidoObjetosEquipo.audio.clip = sonidoBeberPocion;
                        sonidoObjetosEquipo.audio.Play();
                    }
                }
                else {
                    sonidoObjetosEquipo.audio.clip = sonidoBeberPocion;
                    sonidoObjetosEquipo.audio.Play();
                }
            }
            else {
                sonidoObjetosEquipo.audio.clip = sonidoBeberPocion;
                sonidoObjetosEquipo.audio.Play();
            }
        }
        else {
            sonidoObjetosEquipo.audio.clip = sonidoBeberPocion;
            sonidoObjetosEquipo.audio.Play();
        }
    }
    /// <summary>
    /// Hides the buttons and slots above the limit, working down from the last one: with 9 buttons
    /// and a limit of 2 it hides indices 8 to 3.
    /// </summary>
    public new void DescativarObjectosBolsa() {
        for (int i = elementosMenuBolsa.Length - 1; i > numeroMaximoElementosBolsa; i--) {
            elementosMenuBolsa[i].gameObject.SetActive(false);
            slotMenuBolsa[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Copies the inspector sprites one by one; the target array must already have at least the
    /// same length, which Awake makes sure of.
    /// </summary>
    public new void VolcarTexturasObjetosBolsa() {
        for (int i = 0; i < arraytexturasObjetosBolsa.Length; i++) {
            texturasObjetosBolsa[i] = arraytexturasObjetosBolsa[i];
        }
    }
    /// <summary>
    /// There is one handler per button so each can be wired to its own click event; each passes its
    /// slot's sprite name as the item type, and resetting the timer keeps the menu open for another
    /// full wait.
    /// </summary>
    public new void PulsaEnObjeto0() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[0].image.sprite.name, 0);
        timer = 0;
    }
    public new void PulsaEnObjeto1() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[1].image.sprite.name, 1);
        timer = 0;
    }
    public new void PulsaEnObjeto2() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[2].image.sprite.name, 2);
        timer = 0;
    }
    public new void PulsaEnObjeto3() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[3].image.sprite.name, 3);
        timer = 0;
    }
    public new void PulsaEnObjeto4() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[4].image.sprite.name, 4);
        timer = 0;
    }
    public new void PulsaEnObjeto5() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[5].image.sprite.name, 5);
        timer = 0;
    }
    public new void PulsaEnObjeto6() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[6].image.sprite.name, 6);
        timer = 0;
    }
    public new void PulsaEnObjeto7() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[7].image.sprite.name, 7);
        timer = 0;
    }
    /// <summary>
    /// The highest handler uses index 8, so the scene is expected to have nine bag buttons.
    /// </summary>
    public new void PulsaEnObjeto8() {
        HaPulsadoEnAlgunObjecto(elementosMenuBolsa[8].image.sprite.name, 8);
        timer = 0;
    }
    /// <summary>
    /// Checks slots 0 to the limit and returns false as soon as an active slot holds the empty
    /// sprite; it returns true only if it gets past the limit without finding one. Example: limit 2
    /// with slots [Pocion Roja, Vacio Bolsa, …] goes from index 0 to 1 and returns false.
    /// </summary>
    public static bool BolsaLlena() {
        bool llena = true;
        int i = 0;
        while (i <= numeroMaximoElementosBolsa && llena != false) {
            if (elementosMenuBolsa[i].gameObject.activeSelf == true) {
                if (elementosMenuBolsa[i].image.sprite.name == "Vacio Bolsa") {
                    llena = false;
                }
                else {
                    i++;
                }
            }
        }
        return llena;
    }
    /// <summary>
    /// Picks one of three actions from where the player is: inside the shelf collider the item goes
    /// to the shelf; otherwise, inside the potion shop's collider, it is offered for sale;
    /// otherwise it is consumed.
    /// </summary>
    public new void HaPulsadoEnAlgunObjecto(string tipoObjecto, int pocicionObjecto) {
        if (CollEstanteria.estaDentroEstanteria == true) {
            // The first press on a non-empty slot at the shelf shows the "Coger Objeto" help text.
            // Clearing primeraVezSoltarObjeto afterwards makes it show only once.
            if (elementosMenuBolsa[pocicionObjecto].image.sprite.name != "Vacio Bolsa") {
                if (CollEstanteria.primeraVezSoltarObjeto) {
                    CollEstanteria.primeraVezCogerObjeto = true;
                    if (CollEstanteria.primeraVezCogerObjeto) {
                        Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
                        Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Coger Objeto", SeleccionDeIdiomas.indiceIdioma);
                        Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
                    }
                    CollEstanteria.primeraVezSoltarObjeto = false;
                }
            }
            // Potions are handed to the shelf by colour word only, so "Pocion Roja" becomes
            // "Roja", while fruits keep their full name. An empty slot or any unknown name matches
            // no branch and nothing happens.
            string tipo = tipoObjecto;
            if (!(tipo == "Pocion Roja")) {
                if (!(tipo == "Pocion Azul")) {
                    if (!(tipo == "Pocion Verde")) {
                        if (!(tipo == "Pocion Marron")) {
                            if (!(tipo == "Pocion Amarilla")) {
                                if (!(tipo == "Manzana")) {
                                    if (!(tipo == "Pera")) {
                                        if (!(tipo == "Platano")) {
                                            if (!(tipo == "Naranja")) {
                                                if (tipo == "Sandia") {
                                                    // This same pattern repeats for every item: if the
                                                    // shelf has room, the item is placed and the slot
                                                    // emptied; if not, the error sound plays and a popup
                                                    // says there is no space, and the item stays in the
                                                    // bag.
                                                    if ((pocionesEstanteria.estanteriaLlena() == false)) {
                                                        ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Sandia");
                                                        elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                                    }
                                                    else if (pocionesEstanteria.estanteriaLlena() == true) {
                                                        GameObject.Find("Sonido Error").audio.Play();
                                                        Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                                                        Jugabilidad.MostrarVentanaEmergente();
                                                    }
                                                }
                                            }
                                            else {
                                                if ((pocionesEstanteria.estanteriaLlena() == false)) {
                                                    ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Naranja");
                                                    elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                                }
                                                else if (pocionesEstanteria.estanteriaLlena() == true) {
                                                    GameObject.Find("Sonido Error").audio.Play();
                                                    Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                                                    Jugabilidad.MostrarVentanaEmergente();
                                                }
                                            }
                                        }
                                        else {
                                            if ((pocionesEstanteria.estanteriaLlena() == false)) {
                                                ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Platano");
                                                elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                            }
                                            else if (pocionesEstanteria.estanteriaLlena() == true) {
                                                GameObject.Find("Sonido Error").audio.Play();
                                                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                                                Jugabilidad.MostrarVentanaEmergente();
                                            }
                                        }
                                    }
                                    else {
                                        if ((pocionesEstanteria.estanteriaLlena() == false)) {
                                            ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Pera");
                                            elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                        }
                                        else if (pocionesEstanteria.estanteriaLlena() == true) {
                                            GameObject.Find("Sonido Error").audio.Play();
                                            Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                                            Jugabilidad.MostrarVentanaEmergente();
                                        }
                                    }
                                }
                                else {
                                    if ((pocionesEstanteria.estanteriaLlena() == false)) {
                                        ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Manzana");
                                        elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                    }
                                    else if (pocionesEstanteria.estanteriaLlena() == true) {
                                        GameObject.Find("Sonido Error").audio.Play();
                                        Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                                        Jugabilidad.MostrarVentanaEmergente();
                                    }
                                }
                            }
                            else {
                                if ((pocionesEstanteria.estanteriaLlena() == false)) {
                                    ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Amarilla");
                                    elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                }
                                else if (pocionesEstanteria.estanteriaLlena() == true) {
                                    GameObject.Find("Sonido Error").audio.Play();
                                    Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                                    Jugabilidad.MostrarVentanaEmergente();
                                }
                            }
                        }
                        else {
                            if ((pocionesEstanteria.estanteriaLlena() == false)) {
                                ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Marron");
                                elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                            }
                            else if (pocionesEstanteria.estanteriaLlena() == true) {
                                GameObject.Find("Sonido Error").audio.Play();
                                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                                Jugabilidad.MostrarVentanaEmergente();
                            }
                        }
                    }
                    else {
                        if ((pocionesEstanteria.estanteriaLlena() == false)) {
                            ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Verde");
                            elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                        }
                        else if (pocionesEstanteria.estanteriaLlena() == true) {
                            GameObject.Find("Sonido Error").audio.Play();
                            Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                            Jugabilidad.MostrarVentanaEmergente();
                        }
                    }
                }
                else {
                    if ((pocionesEstanteria.estanteriaLlena() == false)) {
                        ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Azul");
                        elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                    }
                    else if (pocionesEstanteria.estanteriaLlena() == true) {
                        GameObject.Find("Sonido Error").audio.Play();
                        Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                        Jugabilidad.MostrarVentanaEmergente();
                    }
                }
            }
            else {
                // The red potion branch, reached first in the chain, works the same way as the
                // others.
                if ((pocionesEstanteria.estanteriaLlena() == false)) {
                    ((pocionesEstanteria)GameObject.Find("Estanteria").GetComponent(typeof(pocionesEstanteria))).PonerObjetosBolsaEnEstanteria("Roja");
                    elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                }
                else if (pocionesEstanteria.estanteriaLlena() == true) {
                    GameObject.Find("Sonido Error").audio.Play();
                    Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Estanteria", SeleccionDeIdiomas.indiceIdioma);
                    Jugabilidad.MostrarVentanaEmergente();
                }
            }
        }
        else {
            if (CollTiendaPociones.enCollTiendaPociones) {
                // Selling only works while the sell menu is open and no other item from the bag
                // has been chosen yet.
                if (OperacionCompraPociones.estaEnMenuVender == true && permitirPulsarObjetoBolsa == true) {
                    // The slot index and name are stored before any of the branches below replace
                    // the sprite, so the shop still knows what was sold. These two values are
                    // written even when the name matches no item.
                    OperacionCompraPociones.posObjetoSeleccionadoVenta = pocicionObjecto;
                    OperacionCompraPociones.nombreObjetoSeleccionadoVenta = elementosMenuBolsa[pocicionObjecto].image.sprite.name;
                    // For any of the ten known items, the slot is emptied and the shop shows the
                    // sale details. Bag presses are then blocked and the back button's image is
                    // turned off.
                    string tipoVenta = tipoObjecto;
                    if (tipoVenta != "Pocion Roja") {
                        if (tipoVenta != "Pocion Azul") {
                            if (tipoVenta != "Pocion Verde") {
                                if (tipoVenta != "Pocion Marron") {
                                    if (tipoVenta != "Pocion Amarilla") {
                                        if (tipoVenta != "Manzana") {
                                            if (tipoVenta != "Pera") {
                                                if (tipoVenta != "Platano") {
                                                    if (tipoVenta != "Naranja") {
                                                        if (tipoVenta == "Sandia") {
                                                            elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                                            OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                                            permitirPulsarObjetoBolsa = false;
                                                            OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                                                        }
                                                    }
                                                    else {
                                                        elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                                        OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                                        permitirPulsarObjetoBolsa = false;
                                                        OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                                                    }
                                                }
                                                else {
                                                    elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                                    OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                                    permitirPulsarObjetoBolsa = false;
                                                    OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                                                }
                                            }
                                            else {
                                                elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                                OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                                permitirPulsarObjetoBolsa = false;
                                                OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                                            }
                                        }
                                        else {
                                            elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                            OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                            permitirPulsarObjetoBolsa = false;
                                            OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                                        }
                                    }
                                    else {
                                        elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                        OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                        permitirPulsarObjetoBolsa = false;
                                        OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                                    }
                                }
                                else {
                                    elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                    OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                    permitirPulsarObjetoBolsa = false;
                                    OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                                }
                            }
                            else {
                                elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                                OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                                permitirPulsarObjetoBolsa = false;
                                OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                            }
                        }
                        else {
                            elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                            OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                            permitirPulsarObjetoBolsa = false;
                            OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                        }
                    }
                    else {
                        elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                        OperacionCompraPociones.MostrarDatosSegunTipoObjeto(tipoObjecto, "Venta");
                        permitirPulsarObjetoBolsa = false;
                        OperacionCompraPociones.botonAtrasMenu.image.enabled = false;
                    }
                }
            }
            else {
                // Consuming starts only when the bar is below Jugabilidad.vidaPersonaje. The
                // target is the current value plus the item's amount: a bar at 40 and an item
                // giving 25 set the target to 65, shown as "+25".
                vidaQueSube = Jugabilidad.barraDuracionVidaPersonaje.value;
                if (vidaQueSube < Jugabilidad.vidaPersonaje) {
                    totalVidaASubir = vidaQueSube + OperacionCompraPociones.DameVidaQueAportaCadaObjeto(tipoObjecto);
                    valorAumentado.text = "+" + OperacionCompraPociones.DameVidaQueAportaCadaObjeto(tipoObjecto);
                    ((Animator)valorAumentado.GetComponent(typeof(Animator))).Play("Mostrar Valor Aumentado");
                    // Emptying the slot and setting haTomadoObjeto starts the gradual rise in
                    // RegenerarVidaConObjeto on the following frames.
                    elementosMenuBolsa[pocicionObjecto].image.sprite = texturaVacia;
                    haTomadoObjeto = true;
                    // Only a non-empty item adds to the statistics counter.
                    if (tipoObjecto != "Vacio Bolsa") ControlTablaEstadisticas.pocionesTomadas++;
                }
            }
        }
    }
    /// <summary>
    /// Linear search that returns the first sprite whose name equals nombre, or null when no sprite
    /// has that name; callers assign the result directly.
    /// </summary>
    public static Sprite DameTexturaObjetoBolsa(string nombre) {
        int i = 0;
        while (i < texturasObjetosBolsa.Length) {
            if (texturasObjetosBolsa[i].name == nombre) {
                return texturasObjetosBolsa[i];
            }
            i++;
        }
        return null;
    }
    /// <summary>
    /// Raises the inclusive limit by one and shows that slot: going from 2 to 3 reveals "Objeto 3".
    /// The new limit must stay below the array length.
    /// </summary>
    public new void ComprarSlot() {
        numeroMaximoElementosBolsa++;
        AgregarSlotBolsaObjetos(numeroMaximoElementosBolsa);
    }
    /// <summary>
    /// Widens the container by 83.5 units for each added slot and sets its height to 70, then shows
    /// the button and slot at posObjeto.
    /// </summary>
    public static void AgregarSlotBolsaObjetos(int posObjeto) {
        bolsaObjetos.sizeDelta = new Vector2(bolsaObjetos.rect.width + 167f/2, 140f/2);
        elementosMenuBolsa[posObjeto].gameObject.SetActive(true);
        slotMenuBolsa[posObjeto].gameObject.SetActive(true);
    }
    /// <summary>
    /// Puts the named sprite into the first empty slot from 0 to the limit and moves the container
    /// to that slot's offset. If every slot is full, i passes the limit and the loop ends with
    /// nothing changed; calling BolsaLlena first tells the caller whether the item will fit.
    /// Example: with slots 0 and 1 full and a limit of 2, the item lands in slot 2 and the position
    /// stays at 0.
    /// </summary>
    public static void PonerObjetoBolsa(string nombre) {
        bool terminado = false;
        int i = 0;
        while (true) {
            if (elementosMenuBolsa[i].image.sprite.name == "Vacio Bolsa") {
                elementosMenuBolsa[i].image.sprite = DameTexturaObjetoBolsa(nombre);
                int posX = DamePosObjetosEquipoObjetos(i);
                bolsaObjetos.localPosition = new Vector3(posX, bolsaObjetos.localPosition.y, bolsaObjetos.localPosition.z);
                terminado = true;
            }
            else {
                i++;
            }
            if (i > numeroMaximoElementosBolsa) {
                terminado = true;
            }
            if (terminado) {
                break;
            }
        }
    }
    /// <summary>
    /// A fraction of maximum health, e.g. 0.10 × 200 = 20.
    /// </summary>
    public new float DamePocentajeAsubirSegunVidaMaximaPersonaje(float pocentaje, int vidaMaximaPersonaje) {
        return pocentaje * vidaMaximaPersonaje;
    }
    /// <summary>
    /// While an item is being consumed, adds 10% of maximum health per second to the bar and to its
    /// rounded text, until the target or the maximum is reached. With a maximum of 200 that is 20
    /// per second, so going from 40 to 65 takes about 1.25 seconds. The check comes before the
    /// addition, so the last step can pass the target by up to one frame's increment.
    /// </summary>
    public new void RegenerarVidaConObjeto() {
        if (haTomadoObjeto == true) {
            print("ha tomado Pocion");
            if ((vidaQueSube < totalVidaASubir) && vidaQueSube < Jugabilidad.vidaPersonaje) {
                print("esta subiendo la vida8");
                vidaQueSube += DamePocentajeAsubirSegunVidaMaximaPersonaje(0.10f, (int)Jugabilidad.vidaPersonaje) * Time.deltaTime;
                Jugabilidad.barraDuracionVidaPersonaje.value = vidaQueSube;
                sincronizarEquipo.numeroVidaActualPersonaje.text = ("" + Mathf.RoundToInt(Jugabilidad.barraDuracionVidaPersonaje.value));
            }
            else {
                haTomadoObjeto = false;
            }
        }
    }
    /// <summary>
    /// The arrays are allocated before RellearArrayObjecto and VolcarTexturasObjetosBolsa fill
    /// them. Doing this in Awake means the static arrays exist before any Start method that reads
    /// them runs.
    /// </summary>
    public new void Awake() {
        elementosMenuBolsa = new Button[valorNumeroMaximoElementosBolsa];
        slotMenuBolsa = new Image[valorNumeroMaximoElementosBolsa];
        bolsaObjetos = (RectTransform)GameObject.Find("Objetos").GetComponent(typeof(RectTransform));
        RellearArrayObjecto();
        texturasObjetosBolsa = new Sprite[arraytexturasObjetosBolsa.Length];
        VolcarTexturasObjetosBolsa();
    }
    /// <summary>
    /// Sets the shop's slot count to 2 and copies it into the limit, so the bag starts with three
    /// usable slots; the rest are hidden right after.
    /// </summary>
    public new void Start() {
        tiendaAmpliables.numSlotObjetos = 2;
        valorAumentado = (Text)GameObject.Find("Valor Aumentado").GetComponent(typeof(Text));
        numeroMaximoElementosBolsa = tiendaAmpliables.numSlotObjetos;
        DescativarObjectosBolsa();
        permitirPulsarObjetoBolsa = true;
    }
    /// <summary>
    /// Because of the short-circuit &amp;&amp;, cronometro only runs, and the timer only advances,
    /// while the countdown is active. Once the wait is reached, the timer is reset and the menu
    /// closes. Health regeneration is checked on every frame, whether or not the menu is open.
    /// </summary>
    public new void Update() {
        if (activarCronometro == true && cronometro(tiempoRecogerEquipoObjetos) >= tiempoRecogerEquipoObjetos) {
            activarCronometro = false;
            timer = 0;
            menuEquipoOjetosPadre.animation.Play("Recoger Menu Equipo Objetos");
            haPulsadoEnFlechaEquipoObjetos = false;
        }
        RegenerarVidaConObjeto();
    }
}
