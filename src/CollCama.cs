/*
 * A bed trigger zone: when the player is inside it and presses the action button outside pause, it
 * hides the HUD and controls, eases the camera toward a bed viewpoint, waits six seconds, then
 * restores everything and lets life climb each frame toward a target set by the bought bed
 * upgrade. The trigger callbacks raise and clear the static enCollCama flag, which Update reads to
 * start the EntrarEnCama coroutine. The coroutine ends by setting rVida2, and RegenerarVida,
 * called every frame, acts only while that flag is true. Start allocates the static bed array that
 * ActivarCamasSegunAmpliables indexes, so it must run first.
 */
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class CollCama : MonoBehaviour
{
    public GameObject cortina;
    [System.NonSerialized]
    public static bool enCollCama;
    [System.NonSerialized]
    public static bool enCama;
    /// <summary>
    /// True only during the six-second sleep, while Update eases the camera toward the bed pose
    /// each frame.
    /// </summary>
    public bool moverCamaraACama;
    public bool hePulsado;
    public bool durmiendo;
    public bool rVida;
    public bool rVida2;
    public bool haPulsadoEnBotonAccion;
    [System.NonSerialized]
    public static bool estaEnCama;
    public Transform posicionCamaraCama;
    public Transform lookAtCama;
    public Transform rotacionCamaraCama;
    public float valor_barra_vida_llena;
    [System.NonSerialized]
    public static float vidaQueSube;
    public Animator animCortina;
    public float regenerarVida;
    public float totalBarraVidaAsubir;
    /// <summary>
    /// Regeneration cap, computed when entering the bed as the current bar value plus the bed's
    /// share of the character's life.
    /// </summary>
    public float totalVidaASubir;
    public GameObject[] arrayCamasAmpliables;
    [System.NonSerialized]
    public static GameObject[] camasAmpliables;
    
    public CollCama() {
        this.regenerarVida = 0.001f;
    }
    
    /// <summary>
    /// Reacts only to colliders tagged Player: shows the localized "Recuperar Vida" box, raises
    /// enCollCama and shows the action button so Update can start the sleep.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collplayer)
    {
        if (collplayer.gameObject.tag == "Player")
        {
            Jugabilidad.fondoCuadroInformativo.SetActive(true);
            Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recuperar Vida", SeleccionDeIdiomas.indiceIdioma);
            ((Animator) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
            CollCama.enCollCama = true;
            EventosCortinasMenus.puedeActivarBotonAccion = true;
            Jugabilidad.enAlgunCollider = true;
            Jugabilidad.botonAccion.gameObject.SetActive(true);
        }
    }
    
    /// <summary>
    /// Undoes the enter step for the Player, but only folds the info box through its animation
    /// rather than deactivating it.
    /// </summary>
    public virtual void OnTriggerExit(Collider collplayer)
    {
        if (collplayer.gameObject.tag == "Player")
        {
            ((Animator) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
            CollCama.enCollCama = false;
            EventosCortinasMenus.puedeActivarBotonAccion = false;
            Jugabilidad.enAlgunCollider = false;
            Jugabilidad.botonAccion.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// Shows exactly one of the three bed objects. The medium flag is checked first, so it wins if
    /// both upgrade flags are set. It indexes the static array, so Start must already have filled
    /// it.
    /// </summary>
    public static void ActivarCamasSegunAmpliables()
    {
        if (tiendaAmpliables.haCompradoCamaMediana == true)
        {
            camasAmpliables[0].SetActive(false);
            camasAmpliables[1].SetActive(true);
            camasAmpliables[2].SetActive(false);
        }
        else
        {
            if (tiendaAmpliables.haCompradoCamaGrande == true)
            {
                camasAmpliables[0].SetActive(false);
                camasAmpliables[1].SetActive(false);
                camasAmpliables[2].SetActive(true);
            }
            else
            {
                camasAmpliables[0].SetActive(true);
                camasAmpliables[1].SetActive(false);
                camasAmpliables[2].SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Copies the inspector beds into the shared static array. That array has length three, so
    /// arrayCamasAmpliables must hold at most three entries. Every instance writes the same static
    /// array.
    /// </summary>
    public virtual void RellenarArrayCamasAmpliables()
    {
        {
            int _ = 0;
            while (_ < this.arrayCamasAmpliables.Length)
            {
                CollCama.camasAmpliables[_] = this.arrayCamasAmpliables[_];
                ++_;
            }
        }
    }
    
    public virtual void Start()
    {
        this.hePulsado = false;
        CollCama.enCama = false;
        this.moverCamaraACama = false;
        CollCama.enCollCama = false;
        this.durmiendo = false;
        this.animCortina = (Animator) cortina.GetComponent(typeof(Animator));
        // Allocated before RellenarArrayCamasAmpliables copies into it.
        CollCama.camasAmpliables = new GameObject[3];
        this.RellenarArrayCamasAmpliables();
        this.valor_barra_vida_llena = Jugabilidad.barraDuracionVidaPersonaje.maxValue;
    }
    
    /// <summary>
    /// Scales a fraction by a life amount, e.g. 0.5 and 100 give 50.
    /// </summary>
    public virtual float DameValorVidaPersonaje(float valorBarraVidaPersonajeActual, int vidaPersonaje)
    {
        return valorBarraVidaPersonajeActual * vidaPersonaje;
    }
    
    /// <summary>
    /// Coroutine started once per action press. Everything before the yield hides menus, HUD,
    /// joystick and weapon. Everything after it restores them and starts regeneration.
    /// </summary>
    public virtual IEnumerator EntrarEnCama()
    {
        this.animCortina.Play("Cama Dormir");
        // Regeneration later counts up from this starting value.
        CollCama.vidaQueSube = Jugabilidad.barraDuracionVidaPersonaje.value;
        if (sincronizarEquipo.haPulsadoEnFlechaEquipoArmas)
        {
            Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
            sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
        }
        if (pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos)
        {
            Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
            pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
        }
        sincronizarEquipo.activarCronometro = false;
        sincronizarEquipo.timer2 = 0;
        pulsaEnBotonPocion.activarCronometro = false;
        pulsaEnBotonPocion.timer = 0;
        ((Animator) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
        Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
        CamaraPersonaje.perseguirPersonaje = false;
        CollCama.estaEnCama = true;
        this.moverCamaraACama = true;
        // Example with bar 40, vidaPersonaje 100 and the medium bed at 0.5: 40 + 0.5 * 100 = 90.
        // The int cast drops any fractional part of vidaPersonaje.
        this.totalVidaASubir = Jugabilidad.barraDuracionVidaPersonaje.value + DameValorVidaPersonaje(DamePocentageSubirVidaPersonajeSegunCama(), (int) Jugabilidad.vidaPersonaje);
        Jugabilidad.botonAccion.gameObject.SetActive(false);
        Jugabilidad.palancaJoystick.enabled = false;
        Jugabilidad.baseJoystick.enabled = false;
        Jugabilidad.botonMovimientosEspeciales.active = false;
        if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
        {
            sincronizarEquipo.flecha.active = false;
        }
        // Removes the held weapon instance, found by its sprite name plus "(Clone)". The bow case
        // also hides the arrow.
        Object.Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)"));
        // During this wait, moverCamaraACama stays true, so Update keeps moving the camera toward
        // the bed.
        yield return new UnityEngine.WaitForSeconds(6);
        Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
        Jugabilidad.botonAccion.gameObject.SetActive(true);
        CollCama.estaEnCama = false;
        Jugabilidad.palancaJoystick.enabled = true;
        Jugabilidad.baseJoystick.enabled = true;
        Jugabilidad.botonMovimientosEspeciales.active = true;
        if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
        {
            sincronizarEquipo.flecha.active = true;
        }
        Jugabilidad.fondoCuadroInformativo.SetActive(true);
        Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recuperar Vida", SeleccionDeIdiomas.indiceIdioma);
        ((Animator) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
        ((sincronizarEquipo) GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
        this.hePulsado = false;
        Jugabilidad.moverPersonaje = true;
        this.moverCamaraACama = false;
        CamaraPersonaje.perseguirPersonaje = true;
        this.durmiendo = false;
        this.rVida = true;
        // Setting rVida2 lets RegenerarVida start raising life on the following frames.
        this.rVida2 = true;
    }
    
    /// <summary>
    /// Returns 0.5 for the medium bed, 1 for the big bed and 0.25 otherwise. Medium is checked
    /// before big.
    /// </summary>
    public virtual float DamePocentageSubirVidaPersonajeSegunCama()
    {
        if (tiendaAmpliables.haCompradoCamaMediana == true)
        {
            return 0.5f;
        }
        else
        {
            if (tiendaAmpliables.haCompradoCamaGrande == true)
            {
                return 1;
            }
            else
            {
                return 0.25f;
            }
        }
    }
    
    public virtual float DamePocentajeAsubirSegunVidaMaximaPersonaje(float pocentaje, int vidaMaximaPersonaje)
    {
        return pocentaje * vidaMaximaPersonaje;
    }
    
    /// <summary>
    /// Each frame adds 10% of vidaPersonaje per second, e.g. 10 per second for life 100, so going
    /// from 40 to 90 takes about five seconds. It stops at whichever comes first, totalVidaASubir
    /// or vidaPersonaje. The check comes before the addition, so the last frame can pass the cap by
    /// one step. Reaching the cap clears rVida2.
    /// </summary>
    public virtual void RegenerarVida()
    {
        if (this.rVida2 == true)
        {
            if (!(CollCama.vidaQueSube >= this.totalVidaASubir) && !(CollCama.vidaQueSube >= Jugabilidad.vidaPersonaje))
            {
                CollCama.vidaQueSube += (DamePocentajeAsubirSegunVidaMaximaPersonaje(0.1f, (int) Jugabilidad.vidaPersonaje) * Time.deltaTime);
                Jugabilidad.barraDuracionVidaPersonaje.value = CollCama.vidaQueSube;
                // The bar keeps the float value, while the label shows it rounded to a whole
                // number.
                sincronizarEquipo.numeroVidaActualPersonaje.text = string.Empty + Mathf.RoundToInt(Jugabilidad.barraDuracionVidaPersonaje.value);
            }
            else
            {
                this.rVida2 = false;
            }
        }
    }
    
    public virtual void Update()
    {
        if (this.moverCamaraACama == true)
        {
            // The factors 2 and 4 make position and rotation approach the bed pose gradually,
            // never snapping.
            Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, this.posicionCamaraCama.transform.position, Time.deltaTime * 2);
            Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(this.lookAtCama.transform.position - Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 4);
        }
        // Needs the player inside the trigger, a pending press and no pause.
        if (CollCama.enCollCama == true && PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && !menuPausa.enPausa)
        {
            // Consuming the shared press flag means one press starts only one coroutine.
            PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
            Jugabilidad.moverPersonaje = false;
            this.hePulsado = true;
            StartCoroutine(EntrarEnCama());
        }
        // Runs every frame. It does nothing unless rVida2 is set.
        this.RegenerarVida();
    }
    
    public virtual void Main()
    {
    }
}
