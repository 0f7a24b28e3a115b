/*
 * Runs a potion shop that the player opens from inside a trigger volume, coordinating with other
 * scripts through shared static fields. Entering the trigger shows the localized shop name and the
 * action button. While the player is inside, Update watches for the action press to start the
 * entry coroutine and for the menu's back press to start the exit coroutine. Entry freezes camera
 * follow and player controls, copies the money into the shop's working balance and opens the
 * menus. Exit reverses this after a 1.2 second animation wait and writes the balance back.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class CollTiendaPociones : MonoBehaviour
{
    public GameObject personajeTiendaPociones;
    [NonSerialized]
    public static bool enCollTiendaPociones;
    [NonSerialized]
    public static bool haPulsadoBtoAccionEnPociones;
    [NonSerialized]
    public static bool estaDentroCompraVentaPociones;
    [NonSerialized]
    public static bool moverCamaraAMenuPociones;
    /// <summary>
    /// The world position of this transform is used as the target for the camera's local position
    /// in Update.
    /// </summary>
    public Transform posicionCamaraTiendaPociones;
    public Transform lookAtTiendaPociones;
    /// <summary>
    /// Reacts only to objects tagged "Player", so other colliders passing through change nothing.
    /// </summary>
    public void OnTriggerEnter(Collider collplayer)
    {
        if (collplayer.gameObject.tag == "Player")
        {
            Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Pociones", SeleccionDeIdiomas.indiceIdioma);
            Jugabilidad.fondoCuadroInformativo.SetActive(true);
            ((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
            enCollTiendaPociones = true;
            Jugabilidad.enAlgunCollider = true;
            EventosCortinasMenus.puedeActivarBotonAccion = true;
            Jugabilidad.botonAccion.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only the collapse animation plays here; the info box object itself is left active.
    /// </summary>
    public void OnTriggerExit(Collider collplayer)
    {
        if (collplayer.gameObject.tag == "Player")
        {
            ((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
            enCollTiendaPociones = false;
            // This clears the shared flag whatever other trigger the player may still be in.
            Jugabilidad.enAlgunCollider = false;
            EventosCortinasMenus.puedeActivarBotonAccion = false;
            Jugabilidad.botonAccion.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The static flags outlive individual instances, so they are reset when this object starts.
    /// </summary>
    public void Start()
    {
        moverCamaraAMenuPociones = false;
        enCollTiendaPociones = false;
    }

    /// <summary>
    /// Everything before the yield runs in the frame the action press is handled; the buy/sell
    /// panel and its curtain are animated only after the 1.2 second wait.
    /// </summary>
    public IEnumerator EntrarEnTiendaPociones()
    {
        CamaraPersonaje.perseguirPersonaje = false;
        moverCamaraAMenuPociones = true;
        // Purchases work on this copy, which is written back to the real balance only on exit.
        OperacionCompraPociones.dineroActualEnCompraVenta = Jugabilidad.ValorDineroDisponible;
        // "n0" gives group separators and no decimals, so 12345 shows as "12,345" under an English
        // culture.
        OperacionCompraPociones.dineroActual.text = "" + Jugabilidad.ValorDineroDisponible.ToString("n0");
        OperacionCompraPociones.botonEntrarComprar.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Comprar");
        OperacionCompraPociones.botonEntrarVender.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Vender");
        Jugabilidad.botonAccion.gameObject.SetActive(false);
        estaDentroCompraVentaPociones = true;
        Jugabilidad.palancaJoystick.enabled = false;
        Jugabilidad.baseJoystick.enabled = false;
        Jugabilidad.botonMovimientosEspeciales.active = false;
        tuneles.canvasMenuTiendaPociones.SetActive(true);
        // Removes the scene object named after the equipped weapon's sprite plus "(Clone)", the
        // suffix Unity gives instantiated copies; the exit coroutine asks for it to be rendered
        // again.
        Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)"));
        tuneles.menuComprarVenderObjetos.SetActive(true);
        // Collapses any equipment menu left open so it does not stay expanded behind the shop.
        if (sincronizarEquipo.haPulsadoEnFlechaEquipoArmas == true)
        {
            Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
            sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
        }
        if (pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos == true)
        {
            Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
            pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
        }
        // Stops and zeroes those menus' timers.
        pulsaEnBotonPocion.activarCronometro = false;
        pulsaEnBotonPocion.timer = 0;
        sincronizarEquipo.activarCronometro = false;
        sincronizarEquipo.timer2 = 0;
        ((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
        OperacionCompraPociones.textoNombreTiendaObjeto.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Pociones", SeleccionDeIdiomas.indiceIdioma);
        Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
        ((Animator)tuneles.canvasMenuTiendaPociones.GetComponent(typeof(Animator))).Play("Desplegar Menu Tienda Armas");
        yield return new WaitForSeconds(1.2f);
        tuneles.menuComprarVenderObjetos.animation.Play("Desplegar Compra-Venta Objetos");
        ((Animator)OperacionCompraPociones.fondoOscurecidoBotonesComprarVenderObjetos.GetComponent(typeof(Animator))).Play("Abrir Cortina Menus");
        // With the bow equipped, its arrow is hidden while shopping and shown again on exit.
        if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
            sincronizarEquipo.flecha.active = false;
    }

    public IEnumerator SalirDeTiendaPociones()
    {
        ((Animator)tuneles.canvasMenuTiendaPociones.GetComponent(typeof(Animator))).Play("Recoger Menu Tienda Armas");
        tuneles.menuComprarVenderObjetos.animation.Play("Recoger Comprar-Vender Objetos");
        ((Animator)OperacionCompraPociones.fondoOscurecidoBotonesComprarVenderObjetos.GetComponent(typeof(Animator))).Play("Cerrar Cortina Menus");
        // Same 1.2 seconds as entry, letting the closing animations finish before the interface
        // returns.
        yield return new WaitForSeconds(1.2f);
        Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
        Jugabilidad.ValorDineroDisponible = OperacionCompraPociones.dineroActualEnCompraVenta;
        Jugabilidad.dineroDisponible.text = "" + Jugabilidad.ValorDineroDisponible.ToString("n0");
        moverCamaraAMenuPociones = false;
        CamaraPersonaje.perseguirPersonaje = true;
        Jugabilidad.fondoCuadroInformativo.SetActive(false);
        tuneles.canvasMenuTiendaPociones.SetActive(false);
        estaDentroCompraVentaPociones = false;
        Jugabilidad.botonAccion.gameObject.SetActive(true);
        Jugabilidad.palancaJoystick.enabled = true;
        Jugabilidad.baseJoystick.enabled = true;
        Jugabilidad.botonMovimientosEspeciales.active = true;
        if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
            sincronizarEquipo.flecha.active = true;
        // The player is still inside the trigger, so the shop prompt is shown again.
        Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Pociones", SeleccionDeIdiomas.indiceIdioma);
        Jugabilidad.fondoCuadroInformativo.SetActive(true);
        ((Animator)Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
        ((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
    }

    public void Update()
    {
        // Eases the camera each frame unless the buy menu has taken over camera movement. With t =
        // deltaTime * 4 at 60 fps, t is about 0.067, so roughly 6.7% of the remaining gap closes
        // per frame and the target is approached but never exactly reached.
        if (moverCamaraAMenuPociones == true && OperacionCompraPociones.permiteMoverCamaraMenuCompra == false)
        {
            Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraTiendaPociones.transform.position, Time.deltaTime * 4);
            Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(lookAtTiendaPociones.transform.position - Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 4);
        }
        if (enCollTiendaPociones == true)
        {
            // Entry is refused while the game is paused.
            if (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && menuPausa.enPausa == false)
            {
                Jugabilidad.moverPersonaje = false;
                // Clearing the press flag makes each press start the coroutine only once.
                PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
                StartCoroutine(EntrarEnTiendaPociones());
            }
            if (OperacionCompraPociones.haPulsadoEnAtrasMenuObjetos == true)
            {
                Jugabilidad.moverPersonaje = true;
                // The back flag is consumed the same way, so the exit coroutine runs once per
                // press.
                OperacionCompraPociones.haPulsadoEnAtrasMenuObjetos = false;
                StartCoroutine(SalirDeTiendaPociones());
            }
        }
    }
}
