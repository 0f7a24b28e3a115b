/*
 * Runs the two steps of the hit tutorial in scene "Tutorial Golpes 1", sharing flags with other
 * components through static fields. The player's first stay in the trigger while the animator bool
 * "MovimientoEnAccion" is set freezes the controls and types the "prepare hit" text.
 * CambiarToqueEscena, started by Update every frame, hides that text on the start press and gives
 * control back after half a second. Once Jugabilidad.primeraVezEstaEnGolpe is set,
 * menuRealizarGolpe shows the "hit" text once and, on the next start press, restores control and
 * sets collPrimerGolpeZombie.puedeGolpearZombie. TextoProgresivo types each text letter by letter,
 * and two taps show it whole.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class collTutoGolpes : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it. Only cronometroInvertidoTutorial adds to it, and Start
    /// resets it to 0.
    /// </summary>
    [NonSerialized]
    public static float timer;

    public string textoCabecera;

    public string textoTutorial;

    /// <summary>
    /// Gates both trigger handlers. While it is true, a stay either shows the label or starts the
    /// first step. It is cleared when that step starts, so the step starts once per Start.
    /// </summary>
    public bool primeraVez;

    /// <summary>
    /// Static flag. It is set when the first step starts and cleared when the start press is
    /// handled, and CambiarToqueEscena acts only while it is true.
    /// </summary>
    [NonSerialized]
    public static bool estaEnCollTutoGolpes;

    public bool haPulsadoEnEmpezar;

    public bool haPulsadoEnEmpezar2;

    public bool haTocadoEnBotonSiguiente;

    public bool haTocadoEnBotonAnterior;

    public bool empiezaTutorial;

    public bool empiezaTutorial2;

    public bool estaFueraMenu;

    /// <summary>
    /// Set once the first step is dismissed. Update also needs it before it will start
    /// menuRealizarGolpe.
    /// </summary>
    public bool activarMenu;

    /// <summary>
    /// These two flags tell TextoProgresivo which hand animation to play after typing.
    /// prepararGolpe is checked first, so menuRealizarGolpe clears it before setting realizarGolpe.
    /// </summary>
    public bool prepararGolpe;

    public bool realizarGolpe;

    /// <summary>
    /// True from Start until menuRealizarGolpe has set up its panel, so the calls it gets on every
    /// frame do that setup a single time.
    /// </summary>
    public bool iniciarMenuRealizarGolpes;

    public Transform transformCollTutoGolpe;

    public GameObject collDeBloqueo;

    public Sprite texturaBotonGolpe;

    public Sprite texturaNomalJoystickBaseTutorial;

    public Sprite texturaTutorialEnGolpe;

    public Sprite texturaTutorialGolpe;

    public string[] textoTutorialEspanol;

    public string[] textoCabeceraEspanol;

    public int contTexto;

    public GUIText guitext1;

    /// <summary>
    /// Update sets this after two taps during typing, and TextoProgresivo then writes the whole
    /// text at once. Each handled start press clears it.
    /// </summary>
    public bool quitarTexto;

    /// <summary>
    /// True while TextoProgresivo is appending letters, and only then does Update count taps.
    /// </summary>
    public bool estaEnTexto;

    /// <summary>
    /// Static. cronometroInvertidoTutorial writes the seconds left here, and Start puts 0.2 back
    /// when the value is not above zero.
    /// </summary>
    [NonSerialized]
    public static float tiempoEspera = 0.2f;

    /// <summary>
    /// Started by Update on every frame. When its checks fail, it ends on that first run without
    /// yielding.
    /// </summary>
    public virtual IEnumerator CambiarToqueEscena(string nombreEscena)
    {
        string escena = nombreEscena;
        // Only this scene name has a first step. With any other name the coroutine does nothing.
        // Inside, it also needs the first step active, the start button image visible and the
        // press flag set.
        if (escena == "Tutorial Golpes 1")
            if (estaEnCollTutoGolpes == true && ((Behaviour)((Selectable)cargarTutorial.botonInicio).image).enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
            {
                collSalida.contadorDeToques = 0;
                quitarTexto = false;
                ((Animator)cargarTutorial.canvasTutoGolpe1.GetComponent(typeof(Animator))).Play("Animacion Posicionar Elementos");
                // Color is a struct, so each color is copied, its alpha set to 0 and assigned
                // back. Writing .a on the property directly would not compile.
                Color colorMano = cargarTutorial.ManoIndicadora1.color;
                colorMano.a = 0;
                cargarTutorial.ManoIndicadora1.color = colorMano;
                Color colorPalanca = cargarTutorial.joystickPalancaTutorial.color;
                colorPalanca.a = 0;
                cargarTutorial.joystickPalancaTutorial.color = colorPalanca;
                Color colorBase = cargarTutorial.joystickBaseTutorial.color;
                colorBase.a = 0;
                cargarTutorial.joystickBaseTutorial.color = colorBase;
                // The start button image is hidden here, before the wait. The coroutines Update
                // starts during the next half second then fail the button check and do nothing.
                cargarTutorial.pantallaTutorial.active = false;
                ((Behaviour)((Selectable)cargarTutorial.botonInicio).image).enabled = false;
                ((Behaviour)((Selectable)cargarTutorial.botonReinicio).image).enabled = false;
                cargarTutorial.textoInicioFin.active = false;
                cargarTutorial.textoTutorial.active = false;
                cargarTutorial.ManoIndicadora1.active = false;
                cargarTutorial.joystickBaseTutorial.active = false;
                cargarTutorial.joystickPalancaTutorial.active = false;
                // Puts back the normal base sprite, which menuRealizarGolpe swaps for the
                // hit-button sprite.
                cargarTutorial.joystickBaseTutorial.sprite = texturaNomalJoystickBaseTutorial;
                cargarTutorial.activarBotonInicio = false;
                yield return new WaitForSeconds(0.5f);
                cargarTutorial.activarRotarCamara = true;
                Jugabilidad.palancaJoystick.enabled = true;
                Jugabilidad.baseJoystick.enabled = true;
                Jugabilidad.palancaJoystick2.enabled = true;
                Jugabilidad.baseJoystick2.enabled = true;
                Jugabilidad.baseGolpe.gameObject.SetActive(true);
                Jugabilidad.botonAccion.active = true;
                Jugabilidad.ponerJoystickGolpesATrue = true;
                // activarMenu lets Update start menuRealizarGolpe later. Clearing
                // estaEnCollTutoGolpes makes later runs of this coroutine return at once.
                activarMenu = true;
                estaFueraMenu = true;
                haPulsadoEnEmpezar = true;
                estaEnCollTutoGolpes = false;
                cargarTutorial.timer2 = 0;
                // Consumes the press, so the next start-button check needs a new one.
                PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
            }
    }

    /// <summary>
    /// Update starts this every frame while primeraVezEstaEnGolpe and activarMenu hold. The first
    /// block runs once, and the second waits for the start press.
    /// </summary>
    public virtual IEnumerator menuRealizarGolpe()
    {
        if (iniciarMenuRealizarGolpes == true)
        {
            // prepararGolpe must be false here, or TextoProgresivo would pick the prepare
            // animation instead of the hit one.
            prepararGolpe = false;
            realizarGolpe = true;
            cargarTutorial.activarRotarCamara = false;
            cargarTutorial.baseGolpe.gameObject.SetActive(false);
            Jugabilidad.palancaJoystick.enabled = false;
            Jugabilidad.baseJoystick.enabled = false;
            Jugabilidad.palancaJoystick2.enabled = false;
            Jugabilidad.baseJoystick2.enabled = false;
            Jugabilidad.baseGolpe.gameObject.SetActive(false);
            ((Behaviour)((Selectable)Jugabilidad.botonMovimientosEspeciales).image).enabled = false;
            Jugabilidad.botonAccion.active = false;
            Jugabilidad.ponerJoystickGolpesATrue = false;
            cargarTutorial.etiquetaInformativa.active = false;
            cargarTutorial.textoEtiqueta.active = false;
            cargarTutorial.pantallaTutorial.sprite = texturaTutorialGolpe;
            cargarTutorial.abrirPergamino = true;
            cargarTutorial.pantallaTutorial.active = true;
            // Indices 0, 1 and 2 pick Spanish, English or French. Any other index keeps whatever
            // texts the fields already hold.
            int idioma = SeleccionDeIdiomas.indiceIdioma;
            if (idioma == 0)
            {
                textoCabecera = "Tutorial Golpes : Golpe.";
                textoTutorial = "Ahora acércate al enemigo y usa la parte derecha de la pantalla para rotar a tu personaje hasta situarte frente a el. Cuando estés bien posicionado pulsa el botón C para golpearlo.";
            }
            else if (idioma == 1)
            {
                textoCabecera = "Hits Tutorial: Hit.";
                textoTutorial = "Now approach the enemy and use the right half of the screen to rotate the character's until you place yourself behind him. When you are well positioned, press and release the finger inside the C button to the right to hit him.";
            }
            else if (idioma == 2)
            {
                textoCabecera = "Tutoriel de Coups: Coup.";
                textoTutorial = "Maintenaint aproches-toi de l´ennemi et utilises la partie droite de l´écran pour faire pivoter ton personnage afin de te placer face a lui. Quand tu seras bien positionné cliques le bouton C pour le frapper.";
            }
            cargarTutorial.textoInicioFin.active = true;
            cargarTutorial.textoTutorial.active = true;
            cargarTutorial.textoInicioFin.text = textoCabecera;
            cargarTutorial.ManoIndicadora1.active = true;
            cargarTutorial.joystickBaseTutorial.active = true;
            // Types the body text at 0.05 s per letter, so a 100-letter text takes 0.2 s plus 5 s
            // unless skipped.
            StartCoroutine_Auto(TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f));
            // Cleared so that later frames skip this setup and only check for the start press.
            iniciarMenuRealizarGolpes = false;
        }
        // Hiding the start button image before the wait keeps the coroutines started on the
        // following frames from running this block again.
        if (((Behaviour)((Selectable)cargarTutorial.botonInicio).image).enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
        {
            collSalida.contadorDeToques = 0;
            quitarTexto = false;
            cargarTutorial.joystickBaseTutorial.sprite = texturaBotonGolpe;
            ((Animator)cargarTutorial.canvasTutoGolpe1.GetComponent(typeof(Animator))).Play("Animacion Posicionar Elementos");
            Color colorMano = cargarTutorial.ManoIndicadora1.color;
            colorMano.a = 0;
            cargarTutorial.ManoIndicadora1.color = colorMano;
            Color colorPalanca = cargarTutorial.joystickPalancaTutorial.color;
            colorPalanca.a = 0;
            cargarTutorial.joystickPalancaTutorial.color = colorPalanca;
            Color colorBase = cargarTutorial.joystickBaseTutorial.color;
            colorBase.a = 0;
            cargarTutorial.joystickBaseTutorial.color = colorBase;
            realizarGolpe = false;
            cargarTutorial.pantallaTutorial.active = false;
            ((Behaviour)((Selectable)cargarTutorial.botonInicio).image).enabled = false;
            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;
            cargarTutorial.activarBotonInicio = false;
            cargarTutorial.ManoIndicadora1.active = false;
            cargarTutorial.joystickBaseTutorial.active = false;
            yield return new WaitForSeconds(0.5f);
            cargarTutorial.activarRotarCamara = true;
            botonRotarCamara.animRotarCamara.Play("Animacion Esplicar Rotar Camara");
            cargarTutorial.baseGolpe.gameObject.SetActive(true);
            Jugabilidad.palancaJoystick.enabled = true;
            Jugabilidad.baseJoystick.enabled = true;
            Jugabilidad.palancaJoystick2.enabled = true;
            Jugabilidad.baseJoystick2.enabled = true;
            Jugabilidad.baseGolpe.gameObject.SetActive(true);
            Jugabilidad.botonAccion.active = true;
            cargarTutorial.joystickPalancaTutorial.active = false;
            // Makes Update show the "hit the zombie" label until
            // collPrimerGolpeZombie.haGolpeadoZombie is set.
            collPrimerGolpeZombie.puedeGolpearZombie = true;
            haPulsadoEnEmpezar2 = true;
            Jugabilidad.ponerJoystickGolpesATrue = true;
            // Clearing this stops Update from starting menuRealizarGolpe on later frames.
            Jugabilidad.primeraVezEstaEnGolpe = false;
            cargarTutorial.timer2 = 0;
            PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
        }
    }

    /// <summary>
    /// Called once from OnTriggerStay. It freezes the joysticks and action button, opens the panel
    /// with the prepare-hit image and types the localized text.
    /// </summary>
    public virtual void CambiarInicioEscena(string nombreEscena)
    {
        string escena = nombreEscena;
        if (escena == "Tutorial Golpes 1")
        {
            // Makes TextoProgresivo play the prepare-hit hand animation once typing ends.
            prepararGolpe = true;
            cargarTutorial.activarRotarCamara = false;
            ((Behaviour)((Selectable)cargarTutorial.botonReinicio).image).enabled = false;
            Jugabilidad.palancaJoystick.enabled = false;
            Jugabilidad.baseJoystick.enabled = false;
            Jugabilidad.palancaJoystick2.enabled = false;
            Jugabilidad.baseJoystick2.enabled = false;
            ((Behaviour)((Selectable)Jugabilidad.botonMovimientosEspeciales).image).enabled = false;
            Jugabilidad.botonAccion.active = false;
            cargarTutorial.etiquetaInformativa.active = false;
            cargarTutorial.textoEtiqueta.active = false;
            cargarTutorial.pantallaTutorial.sprite = texturaTutorialEnGolpe;
            cargarTutorial.abrirPergamino = true;
            cargarTutorial.pantallaTutorial.active = true;
            // Same language rule as the hit step: only 0, 1 and 2 set texts, and any other index
            // keeps the previous ones.
            int idioma = SeleccionDeIdiomas.indiceIdioma;
            if (idioma == 0)
            {
                textoCabecera = "Tutorial Golpes : Preparar Golpe.";
                textoTutorial = "Arrastra el joystick derecho fuera del circulo y suéltalo para preparar un golpe como indica la imagen.";
            }
            else if (idioma == 1)
            {
                textoCabecera = "Hits Tutorial: Prepare Hit.";
                textoTutorial = "Drag the right stick outside the circle and drop it to prepare a hit as shown in the image.";
            }
            else if (idioma == 2)
            {
                textoCabecera = "Tutoriel de Coups: Preparer le Coup.";
                textoTutorial = "Deplaces le Joystick droit hors du cercle et laches le pour preparer un coup comme l´indique l´image.";
            }
            cargarTutorial.textoInicioFin.active = true;
            cargarTutorial.textoTutorial.active = true;
            cargarTutorial.textoInicioFin.text = textoCabecera;
            cargarTutorial.ManoIndicadora1.active = true;
            cargarTutorial.joystickBaseTutorial.active = true;
            cargarTutorial.joystickPalancaTutorial.active = true;
            StartCoroutine_Auto(TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f));
        }
    }

    /// <summary>
    /// Shows the label asking for the 'A' button. An index other than 0, 1 or 2 leaves the label
    /// text as it was.
    /// </summary>
    public virtual void MostrarEtiqueta(string nombreEscena)
    {
        string escena = nombreEscena;
        if (escena == "Tutorial Golpes 1")
        {
            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;
            int idioma = SeleccionDeIdiomas.indiceIdioma;
            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Pulsa el Boton 'A' !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Press Button 'A' !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Cliques sur le bouton 'A' !";
        }
    }

    /// <summary>
    /// Runs on each physics step for every collider inside the trigger, and switches collDeBloqueo
    /// on for any of them, not just the player.
    /// </summary>
    public virtual void OnTriggerStay(Collider collplayer)
    {
        collDeBloqueo.gameObject.SetActive(true);
        // The step starts only on a stay where the player's animator has "MovimientoEnAccion" set.
        // Until then, each stay just shows the label.
        if (collplayer.gameObject.tag == "Player" && primeraVez == true && Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion") == true)
        {
            CambiarInicioEscena(Application.loadedLevelName);
            estaEnCollTutoGolpes = true;
            primeraVez = false;
        }
        else if (collplayer.gameObject.tag == "Player" && primeraVez == true)
            MostrarEtiqueta(Application.loadedLevelName);
    }

    public virtual void OnTriggerExit(Collider collplayer)
    {
        // Hides the label on leaving, but only before the step has started.
        if (collplayer.gameObject.tag == "Player" && primeraVez == true)
        {
            cargarTutorial.etiquetaInformativa.active = false;
            cargarTutorial.textoEtiqueta.active = false;
        }
    }

    /// <summary>
    /// Empties the target, waits 0.2 s, then appends one letter every `tiempo` seconds. Afterwards
    /// it picks the hand animation and, 1.5 s later, which navigation button to enable.
    /// </summary>
    public virtual IEnumerator TextoProgresivo(Text Objecto, string texto, float tiempo)
    {
        string message = texto;
        Objecto.text = string.Empty;
        yield return new WaitForSeconds(0.2f);
        // Resetting the counter here drops taps made before typing starts.
        collSalida.contadorDeToques = 0;
        int indice = 0;
        char[] caracteres = message.ToCharArray();
        // Once quitarTexto is set, each remaining pass writes the whole text without waiting, so
        // the loop ends within the same frame.
        for (int longitud = ((System.Array)caracteres).Length; indice < longitud; indice++)
            if (!quitarTexto)
            {
                Objecto.text = RuntimeServices.op_Addition(Objecto.text, (object)caracteres[indice]);
                // Set only after the first letter, so taps before it are not counted.
                estaEnTexto = true;
                yield return new WaitForSeconds(tiempo);
            }
            else
            {
                Objecto.text = string.Empty;
                Objecto.text = texto;
            }
        estaEnTexto = false;
        // Reset again so that skip taps do not carry over to the next text.
        collSalida.contadorDeToques = 0;
        if (prepararGolpe == true)
        {
            cargarTutorial.nombreAnimacionManoIndicadora1 = "Animacion Preparando Golpe";
            cargarTutorial.activarManoIndicadora1 = true;
        }
        else if (realizarGolpe == true)
        {
            cargarTutorial.nombreAnimacionManoIndicadora1 = "Animacion Golpe";
            cargarTutorial.activarManoIndicadora1 = true;
        }
        yield return new WaitForSeconds(1.5f);
        // In "Tutorial Movimientos 2" and "Tutorial Golpes 2", a finished tutorial gets both
        // restart and next. Elsewhere a finished one gets only next, and an unfinished one gets
        // the start button the step coroutines wait for.
        if ((Application.loadedLevelName == "Tutorial Movimientos 2" || Application.loadedLevelName == "Tutorial Golpes 2") && cargarTutorial.estaEnTutoFinalizado == true)
        {
            cargarTutorial.activarBotonReinicio = true;
            cargarTutorial.activarBotonSiguiente = true;
        }
        else if (cargarTutorial.estaEnTutoFinalizado == true)
            cargarTutorial.activarBotonSiguiente = true;
        else
            cargarTutorial.activarBotonInicio = true;
    }

    /// <summary>
    /// Counts down from segundosEspera using the static timer, and colors the text red once the
    /// time left is at or below limiteSegundos. Example: segundosEspera 10, limite 3 and timer 7.5
    /// leave 2.5, so red; timer 6 leaves 4, so green.
    /// </summary>
    public static void cronometroInvertidoTutorial(float segundosEspera, float limiteSegundos, GUIText objecto)
    {
        timer += Time.deltaTime;
        tiempoEspera = segundosEspera - timer;
        if (!(tiempoEspera > limiteSegundos))
            objecto.color = Color.red;
        else
            objecto.color = Color.green;
    }

    /// <summary>
    /// Resets the per-instance flags and this class's static ones, so a reloaded scene starts with
    /// the trigger ready again.
    /// </summary>
    public virtual void Start()
    {
        primeraVez = true;
        iniciarMenuRealizarGolpes = true;
        haPulsadoEnEmpezar = false;
        haPulsadoEnEmpezar2 = false;
        estaEnCollTutoGolpes = false;
        empiezaTutorial = false;
        empiezaTutorial2 = false;
        estaFueraMenu = false;
        activarMenu = false;
        timer = 0;
        contTexto = 0;
        // Also catches NaN, since any comparison with NaN is false.
        if (!(tiempoEspera > 0))
            tiempoEspera = 0.2f;
    }

    /// <summary>
    /// Starting CambiarToqueEscena every frame is how that coroutine polls for the start press.
    /// </summary>
    public virtual void Update()
    {
        StartCoroutine_Auto(CambiarToqueEscena(Application.loadedLevelName));
        if (Jugabilidad.primeraVezEstaEnGolpe == true && Application.loadedLevelName == "Tutorial Golpes 1" && activarMenu == true)
            StartCoroutine_Auto(menuRealizarGolpe());
        // Rewrites the localized "hit the zombie" label each frame until the zombie has been hit.
        if (collPrimerGolpeZombie.puedeGolpearZombie == true && !collPrimerGolpeZombie.haGolpeadoZombie)
        {
            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;
            int idioma = SeleccionDeIdiomas.indiceIdioma;
            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Golpea al Zombie !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Hit The Zombie !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Frappe le Zombie !";
        }
        // Counts mouse-button-0 presses while letters are being typed. The second press sets
        // quitarTexto, for example two taps 0.3 s apart during a 5 s text.
        if (estaEnTexto)
        {
            if (Input.GetMouseButtonDown(0))
                collSalida.contadorDeToques++;
            if (collSalida.contadorDeToques >= 2)
                quitarTexto = true;
        }
        // Logs quitarTexto on every frame.
        print(RuntimeServices.op_Addition("quitarTextoGolpes=", (object)quitarTexto));
    }

    public virtual void Main()
    {
    }
}
