/*
 * Runs the step-by-step hit tutorial of the "Tutorial Golpes 1" scene as a chain of screens, with
 * Update acting as a state machine over public and static bool flags. Each frame it classifies the
 * player's current attack animation, then starts the coroutine for whichever screen's condition
 * holds. Every screen coroutine has two halves: an opening half, guarded by its iniciarMenu flag,
 * that freezes the controls and types the instructions through TextoProgresivo, and a closing half
 * that runs on a Start or Next press, restores the controls and raises the flag for the next
 * screen. The last screen saves progress and loads "Tutorial Golpes 2". Flags shared with
 * cargarTutorial, Jugabilidad, the Monigote colliders and the button scripts carry every hand-off,
 * so the order in which they are set matters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start runs before the first Update for an enabled MonoBehaviour, so every flag below has its
/// starting value before Update reads it.
/// </summary>
public class collPrimerGolpeZombie : MonoBehaviour {

    /// <summary>
    /// Zombie model whose texture is swapped through Libreria.ResaltarTexturaZombie while a body
    /// part is highlighted; Start does not look it up, so it comes from the inspector.
    /// </summary>
    public GameObject zombie_Tutorial;

    /// <summary>
    /// Static so other scripts can reach it. While it is true, Update restarts
    /// menuRealizarGolpeSuperior every frame. That coroutine's closing half sets it back to false,
    /// which lets Update's else-if chain move on to the later screens.
    /// </summary>
    public static bool haGolpeadoZombie;

    /// <summary>
    /// Static; in this class it is only reset, in Start.
    /// </summary>
    public static bool puedeGolpearZombie;

    /// <summary>
    /// Static hit flag. Screens two to four open only when it is true, together with the current
    /// hit type and a pasaAMenu flag. The closing halves of the first four screens clear it, so the
    /// next screen needs a fresh hit after its panel closes.
    /// </summary>
    public static bool golpeaZombie;

    /// <summary>
    /// Progress flags for the screen chain. estaEnCollPrimerGolpe gates the first four screens in
    /// Update. Each iniciarMenu flag lets a screen's opening half run once, and the pasaAMenu flags
    /// mark which screen comes next. haRealizadoGolpe and the pasaAMenu flags also choose the hand
    /// animation in TextoProgresivo. The three golpe flags hold the last classified hit.
    /// </summary>
    public bool estaEnCollPrimerGolpe, iniciarMenuPrimerGolpe, iniciarMenuPrimerGolpeLateral,
        iniciarMenuPrimerGolpeInferior, iniciarMenuGolpeCabeza, iniciarMenuGolpeTorso, iniciarMenuGolpePiernas, iniciarMenuTutoFinalizado,
        pasaAMenuLateral, pasaAMenuInferior, pasaAMenuTutoFinalizado, haRealizadoGolpe, primeraVez,
        golpeSuperior, golpeLateral, golpeInferior;

    /// <summary>
    /// Static highlight requests read by Update. If more than one is true, the else-if order gives
    /// the head priority over the torso and the torso over the legs. Each later screen clears the
    /// earlier flags.
    /// </summary>
    public static bool resaltarCabezaZombie, resaltarTorsoZombie, resaltarPiernasZombie;

    /// <summary>
    /// Set by EsperarAparacerTodo after its delay. The first four screens open their panel only
    /// once it is true, and their closing halves set it back to false for the next screen.
    /// </summary>
    public bool aparecerTodo;

    /// <summary>
    /// Turned on by the closing halves of the first two screens. While it and estaEnCollPrimerGolpe
    /// are true, Update reclassifies the hit type every frame.
    /// </summary>
    public bool puedeCogerTipoGolpeRealizado;

    public bool p;

    /// <summary>
    /// Classifies the current state of animator layer 1 by comparing its hash with the hash of each
    /// known attack state's full path: two side hits, three upper hits and three lower hits. The
    /// first match leaves exactly one of the three golpe flags true. In any other state nothing is
    /// written, so the flags mean the last recognised hit, not necessarily the current one.
    /// </summary>
    public void QueTipoGolpeHeRalizado()
    {
        // The state names must match the animator's state paths exactly, including the Locomotion2
        // prefix, or no branch can match.
        if (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho Una Mano")){
            golpeSuperior = false;
            golpeLateral = true;
            golpeInferior = false;
        }else if (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho Una Mano")){
            golpeSuperior = true;
            golpeLateral = false;
            golpeInferior = false;
        }else if (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Una Mano")){
            golpeSuperior = true;
            golpeLateral = false;
            golpeInferior = false;
        }else if(Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo Una Mano")){
            golpeSuperior = true;
            golpeLateral = false;
            golpeInferior = false;
        }else if (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo Una Mano")){
            golpeSuperior = false;
            golpeLateral = true;
            golpeInferior = false;
        }else if (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo Una Mano")){
            golpeSuperior = false;
            golpeLateral = false;
            golpeInferior = true;
        }else if (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Una Mano")){
            golpeSuperior = false;
            golpeLateral = false;
            golpeInferior = true;
        } else if (Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho Una Mano"))
        {
            golpeSuperior = false;
            golpeLateral = false;
            golpeInferior = true;
        }
    }

    /// <summary>
    /// Scene trigger objects that Start finds by name; the first screen's closing half destroys
    /// them.
    /// </summary>
    public GameObject collSalida, collAccion, collGolpes;

    /// <summary>
    /// Header and body text of the current screen, overwritten when a screen opens.
    /// SeleccionDeIdiomas.indiceIdioma values 0, 1 and 2 pick Spanish, English and French. Any
    /// other index leaves the previous values, so the panel shows the last screen's text or the
    /// inspector value.
    /// </summary>
    public string textoCabecera, textoTutorial;

    /// <summary>
    /// Types texto into Objecto one character every tiempo seconds after a 0.2 second pause; for
    /// example, 60 characters at 0.05 take about 3 seconds. estaEnTexto stays true while typing so
    /// Update counts taps. After typing it may show the hand and joystick demo and wait 1.5
    /// seconds, then raises activarBotonSiguiente or activarBotonInicio on cargarTutorial.
    /// </summary>
    public IEnumerator TextoProgresivo(Text Objecto, string texto, float tiempo)
    {
        string message = texto;
        Objecto.text = string.Empty;
        yield return new WaitForSeconds(0.2f);
        // Cleared after the pause so the two-tap skip counts only taps made during this text; it
        // is cleared again once typing ends.
        contadorDeToques = 0;
        foreach (char c in message.ToCharArray())
        {
            // Once two taps set quitarTexto, the skip takes effect from the next character onward.
            if (!quitarTexto) {
                Objecto.text += c;
                estaEnTexto = true;
                yield return new WaitForSeconds(tiempo);
            }
            else
            {
                // The skip branch writes the whole message and does not yield. It repeats for
                // every remaining character, so the loop ends in the same frame with the full text
                // shown.
                Objecto.text = string.Empty;
                Objecto.text = texto;
            }
        }
        estaEnTexto = false;
        contadorDeToques = 0;
        // The hand animation follows the stage flag: haRealizadoGolpe during the upper-hit screen,
        // pasaAMenuLateral during the side-hit screen, pasaAMenuInferior during the lower-hit
        // screen. On the head, torso, legs and final screens none of these is true, so no hand is
        // shown and there is no 1.5 second wait.
        if (haRealizadoGolpe == true)
        {
            cargarTutorial.nombreAnimacionManoIndicadora1 = "Animacion Golpes Superiores";
            cargarTutorial.activarManoIndicadora1 = true;

            cargarTutorial.ManoIndicadora1.active = true;

            cargarTutorial.joystickBaseTutorial.active = true;
            cargarTutorial.joystickPalancaTutorial.active = true;

            yield return new WaitForSeconds(1.5f);
        }
        else if(pasaAMenuLateral == true){
            cargarTutorial.nombreAnimacionManoIndicadora1 = "Animacion Golpes Laterales";
            cargarTutorial.activarManoIndicadora1 = true;

            cargarTutorial.ManoIndicadora1.active = true;

            cargarTutorial.joystickBaseTutorial.active = true;
            cargarTutorial.joystickPalancaTutorial.active = true;

            yield return new WaitForSeconds(1.5f);
        }else if (pasaAMenuInferior == true){
            cargarTutorial.nombreAnimacionManoIndicadora1 = "Animacion Golpes Inferiores";
            cargarTutorial.activarManoIndicadora1 = true;

            cargarTutorial.ManoIndicadora1.active = true;

            cargarTutorial.joystickBaseTutorial.active = true;
            cargarTutorial.joystickPalancaTutorial.active = true;

            yield return new WaitForSeconds(1.5f);
        }

        // cargarTutorial.estaEnTutoFinalizado, set in this class only by the final screen, leads
        // to the Next button flag. Every earlier screen gets the Start button flag, which its
        // closing half waits for.
        if (Application.loadedLevelName == "Tutorial Movimientos 2" && Application.loadedLevelName == "Tutorial Golpes 2"
            && cargarTutorial.estaEnTutoFinalizado == true)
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
    /// First screen, started by Update on every frame that haGolpeadoZombie is true, so both halves
    /// are re-entered many times. The opening half waits for aparecerTodo, then hides the hint
    /// label, disables the controls, shows the panel and starts the typed text. It then clears
    /// iniciarMenuPrimerGolpe so the panel never opens again. The closing half waits for the Start
    /// button.
    /// </summary>
    public IEnumerator menuRealizarGolpeSuperior()
    {
        if (iniciarMenuPrimerGolpe == true){

            // A new one-second timer is started on each frame this runs with the flag still set.
            // aparecerTodo is tested right away, so the panel opens on a later frame, after one of
            // these timers has finished.
            StartCoroutine(EsperarAparacerTodo(1));

            if (aparecerTodo == true){
                // Selects the upper-hit hand animation in TextoProgresivo for this screen.
                haRealizadoGolpe = true;

                cargarTutorial.activarRotarCamara = false;
                cargarTutorial.etiquetaInformativa.active = false;
                cargarTutorial.textoEtiqueta.active = false;

                // Cleared while a panel is open and set again in the closing half, after the
                // controls are re-enabled.
                Jugabilidad.ponerJoystickGolpesATrue = false;

                cargarTutorial.abrirPergamino = true;
                cargarTutorial.pantallaTutorial.active = true;
                cargarTutorial.textoInicioFin.active = true;
                cargarTutorial.textoTutorial.active = true;

                cargarTutorial.baseGolpe.active = false;

                // Both joystick pairs, the hit base and the action button stay off until a closing
                // half turns them back on after its 0.5 second pause.
                Jugabilidad.palancaJoystick.enabled = false;
                Jugabilidad.baseJoystick.enabled = false;
                Jugabilidad.palancaJoystick2.enabled = false;
                Jugabilidad.baseJoystick2.enabled = false;

                Jugabilidad.baseGolpe.gameObject.SetActive(false);
                Jugabilidad.botonAccion.active = false;

                // Language index read when the screen opens; see textoCabecera for indices outside
                // 0 to 2.
                int idioma = SeleccionDeIdiomas.indiceIdioma;

                if (idioma == 0)
                {
                    textoCabecera = "Tutorial Golpes: Golpes Superiores";
                    textoTutorial = "Efectúa uno de los golpes superiores como indica la imagen.";
                }
                else if (idioma == 1)
                {
                    textoCabecera = "Hits Tutorial: Higher Hits";
                    textoTutorial = "Performs one of the top hits as shown in the image.";

                }
                else if (idioma == 2)
                {
                    textoCabecera = "Tutoriel de Coups: Coups Supérieurs";
                    textoTutorial = "Effectues un des coups supérieurs comme l´indique l´image.";

                }
                cargarTutorial.textoInicioFin.text = textoCabecera;

                // Typing runs in its own coroutine and this method does not wait for it, so the
                // iniciar flag is cleared in the same frame.
                StartCoroutine((TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f)));

                iniciarMenuPrimerGolpe = false;
            }
        }

        // Closing half: runs only when the Start button image is visible and PulsarEnBotonInicio
        // reports a press. The image is disabled before the 0.5 second wait, so the coroutines
        // Update starts during that wait cannot run this block again.
        if (cargarTutorial.botonInicio.image.enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
        {
            contadorDeToques = 0;
            quitarTexto = false;

            // Turns on hit classification in Update so the next screen can check which kind of hit
            // the player makes.
            puedeCogerTipoGolpeRealizado = true;

             golpeaZombie = false;

            cargarTutorial.canvasTutoGolpe1.GetComponent<Animator>().Play("Animacion Posicionar Elementos");

            // The hand and joystick demo images are made fully transparent, keeping their colour,
            // before being hidden below.
            cargarTutorial.ManoIndicadora1.color = new Color(cargarTutorial.ManoIndicadora1.color.r,
                cargarTutorial.ManoIndicadora1.color.g, cargarTutorial.ManoIndicadora1.color.b, 0);

              cargarTutorial.joystickPalancaTutorial.color = new Color(cargarTutorial.joystickPalancaTutorial.color.r,
                cargarTutorial.joystickPalancaTutorial.color.g, cargarTutorial.joystickPalancaTutorial.color.b, 0);

              cargarTutorial.joystickBaseTutorial.color = new Color(cargarTutorial.joystickBaseTutorial.color.r,
                cargarTutorial.joystickBaseTutorial.color.g, cargarTutorial.joystickBaseTutorial.color.b, 0);

            // Cleared so the hand choice in TextoProgresivo falls through to the side-hit branch
            // on the next screen.
            haRealizadoGolpe = false;

            cargarTutorial.pantallaTutorial.active = false;
            cargarTutorial.botonInicio.image.enabled = false;

            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;

            cargarTutorial.ManoIndicadora1.active = false;

            cargarTutorial.joystickBaseTutorial.active = false;
            cargarTutorial.joystickPalancaTutorial.active = false;
            cargarTutorial.activarBotonInicio = false;

            // Controls come back only after this half-second pause, once the panel has been
            // hidden.
            yield return new WaitForSeconds(0.5f);

            Jugabilidad.palancaJoystick.enabled = true;
            Jugabilidad.baseJoystick.enabled = true;
            Jugabilidad.palancaJoystick2.enabled = true;
            Jugabilidad.baseJoystick2.enabled = true;

            Jugabilidad.baseGolpe.gameObject.SetActive(true);

            Jugabilidad.ponerJoystickGolpesATrue = true;

            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Realiza Un Golpe Superior !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Make A Higher Hit !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Effectue Un coup Supérior !";

            Jugabilidad.botonAccion.active = true;

            cargarTutorial.activarRotarCamara = true;

            // Unlocks screen two in Update, which also needs golpeSuperior and a fresh
            // golpeaZombie.
            pasaAMenuLateral = true;

            // Clearing this stops Update restarting this coroutine and lets its else-if chain
            // reach screen two.
            haGolpeadoZombie = false;

            cargarTutorial.timer2 = 0;

            // Reset so the next screen again waits for its own EsperarAparacerTodo.
            aparecerTodo = false;

            PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;

            // The first-screen trigger objects, found by name in Start, are removed once this
            // screen is confirmed.
            Destroy(collSalida);
            Destroy(collAccion);
            Destroy(collGolpes);

        }
    }

    /// <summary>
    /// Second screen, with the same two-half pattern as the first. Update starts it every frame
    /// that golpeSuperior, pasaAMenuLateral and golpeaZombie are all true. pasaAMenuLateral is
    /// still true while its text is typed, which selects the side-hit hand animation.
    /// </summary>
    public IEnumerator menuRealizarGolpeLateral()
    {
        if (iniciarMenuPrimerGolpeLateral == true)
        {

            StartCoroutine(EsperarAparacerTodo(1));

            if (aparecerTodo == true)
            {
                cargarTutorial.activarRotarCamara = false;
                cargarTutorial.etiquetaInformativa.active = false;
                cargarTutorial.textoEtiqueta.active = false;

                Jugabilidad.ponerJoystickGolpesATrue = false;

                cargarTutorial.abrirPergamino = true;
                cargarTutorial.pantallaTutorial.active = true;
                cargarTutorial.textoInicioFin.active = true;
                cargarTutorial.textoTutorial.active = true;

                cargarTutorial.baseGolpe.active = false;

                Jugabilidad.palancaJoystick.enabled = false;
                Jugabilidad.baseJoystick.enabled = false;
                Jugabilidad.palancaJoystick2.enabled = false;
                Jugabilidad.baseJoystick2.enabled = false;

                Jugabilidad.baseGolpe.gameObject.SetActive(false);
                Jugabilidad.botonAccion.active = false;

                int idioma = SeleccionDeIdiomas.indiceIdioma;

                if (idioma == 0)
                {
                    textoCabecera = "Tutorial Golpes: Golpes Laterales";
                    textoTutorial = "Efectúa uno de los golpes laterales como indica la imagen.";
                }
                else if (idioma == 1)
                {
                    textoCabecera = "Hits Tutorial: Sides Hits";
                    textoTutorial = "Performs one of the sides hits as shown in the image.";

                }
                else if (idioma == 2)
                {
                    textoCabecera = "Tutoriel de Coups: Coups Lateraux";
                    textoTutorial = "Effectues un des coups lateraux comme l´indique l´image.";

                }

                cargarTutorial.textoInicioFin.text = textoCabecera;

                StartCoroutine((TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f)));

                iniciarMenuPrimerGolpeLateral = false;
            }
        }

        if (cargarTutorial.botonInicio.image.enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
        {
            contadorDeToques = 0;
            quitarTexto = false;

            // Keeps hit classification on for screen three.
            puedeCogerTipoGolpeRealizado = true;

             golpeaZombie = false;

            cargarTutorial.canvasTutoGolpe1.GetComponent<Animator>().Play("Animacion Posicionar Elementos");

            cargarTutorial.ManoIndicadora1.color = new Color(cargarTutorial.ManoIndicadora1.color.r,
                cargarTutorial.ManoIndicadora1.color.g, cargarTutorial.ManoIndicadora1.color.b, 0);

            cargarTutorial.joystickPalancaTutorial.color = new Color(cargarTutorial.joystickPalancaTutorial.color.r,
                cargarTutorial.joystickPalancaTutorial.color.g, cargarTutorial.joystickPalancaTutorial.color.b, 0);

            cargarTutorial.joystickBaseTutorial.color = new Color(cargarTutorial.joystickBaseTutorial.color.r,
               cargarTutorial.joystickBaseTutorial.color.g, cargarTutorial.joystickBaseTutorial.color.b, 0);

            cargarTutorial.pantallaTutorial.active = false;
            cargarTutorial.botonInicio.image.enabled = false;

            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;

            cargarTutorial.ManoIndicadora1.active = false;

            cargarTutorial.joystickBaseTutorial.active = false;
            cargarTutorial.joystickPalancaTutorial.active = false;

            cargarTutorial.activarBotonInicio = false;

            yield return new WaitForSeconds(0.5f);

            Jugabilidad.palancaJoystick.enabled = true;
            Jugabilidad.baseJoystick.enabled = true;
            Jugabilidad.palancaJoystick2.enabled = true;
            Jugabilidad.baseJoystick2.enabled = true;

            Jugabilidad.baseGolpe.gameObject.SetActive(true);

            Jugabilidad.ponerJoystickGolpesATrue = true;

            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Realiza Un Golpe Lateral !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Make A Sides Hit !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Effectue Un coup Latéral !";

            Jugabilidad.botonAccion.active = true;

            cargarTutorial.activarRotarCamara = true;

            // Clearing pasaAMenuLateral stops Update starting this screen, since it is part of the
            // screen's condition. Setting pasaAMenuInferior unlocks screen three.
            pasaAMenuLateral = false;
            pasaAMenuInferior = true;

            cargarTutorial.timer2 = 0;

            aparecerTodo = false;

            PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
        }
    }

    /// <summary>
    /// Third screen, started while golpeLateral, pasaAMenuInferior and golpeaZombie are true. It
    /// has the same opening and closing halves, with the lower-hit header, text and label.
    /// </summary>
    public IEnumerator menuRealizarGolpeInferior()
    {
        if (iniciarMenuPrimerGolpeInferior == true)
        {

            StartCoroutine(EsperarAparacerTodo(1));

            if (aparecerTodo == true)
            {
                cargarTutorial.activarRotarCamara = false;
                cargarTutorial.etiquetaInformativa.active = false;
                cargarTutorial.textoEtiqueta.active = false;

                Jugabilidad.ponerJoystickGolpesATrue = false;

                cargarTutorial.abrirPergamino = true;
                cargarTutorial.pantallaTutorial.active = true;
                cargarTutorial.textoInicioFin.active = true;
                cargarTutorial.textoTutorial.active = true;

                cargarTutorial.baseGolpe.active = false;

                Jugabilidad.palancaJoystick.enabled = false;
                Jugabilidad.baseJoystick.enabled = false;
                Jugabilidad.palancaJoystick2.enabled = false;
                Jugabilidad.baseJoystick2.enabled = false;

                Jugabilidad.baseGolpe.gameObject.SetActive(false);
                Jugabilidad.botonAccion.active = false;

                int idioma = SeleccionDeIdiomas.indiceIdioma;

                if (idioma == 0)
                {
                    textoCabecera = "Tutorial Golpes : Golpes Inferiores";
                    textoTutorial = "Efectúa uno de los golpes inferiores como indica la imagen.";
                }
                else if (idioma == 1)
                {
                    textoCabecera = "Hits Tutorial: Lower Hits";
                    textoTutorial = "Performs one of the lower hits as shown in the image.";

                }
                else if (idioma == 2)
                {
                    textoCabecera = "Tutoriel de Coups : Coups Inférieurs";
                    textoTutorial = "Effectues un des coups inférieurs comme l´indique l´image.";

                }

                cargarTutorial.textoInicioFin.text = textoCabecera;

                StartCoroutine((TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f)));

                iniciarMenuPrimerGolpeInferior = false;
            }
        }

        if (cargarTutorial.botonInicio.image.enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
        {
            contadorDeToques = 0;
            quitarTexto = false;

            cargarTutorial.canvasTutoGolpe1.GetComponent<Animator>().Play("Animacion Posicionar Elementos");

            golpeaZombie = false;

            cargarTutorial.ManoIndicadora1.color = new Color(cargarTutorial.ManoIndicadora1.color.r,
                cargarTutorial.ManoIndicadora1.color.g, cargarTutorial.ManoIndicadora1.color.b, 0);

              cargarTutorial.joystickPalancaTutorial.color = new Color(cargarTutorial.joystickPalancaTutorial.color.r,
                cargarTutorial.joystickPalancaTutorial.color.g, cargarTutorial.joystickPalancaTutorial.color.b, 0);

              cargarTutorial.joystickBaseTutorial.color = new Color(cargarTutorial.joystickBaseTutorial.color.r,
                cargarTutorial.joystickBaseTutorial.color.g, cargarTutorial.joystickBaseTutorial.color.b, 0);

            cargarTutorial.pantallaTutorial.active = false;
            cargarTutorial.botonInicio.image.enabled = false;

            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;

            cargarTutorial.ManoIndicadora1.active = false;

            cargarTutorial.joystickBaseTutorial.active = false;
            cargarTutorial.joystickPalancaTutorial.active = false;
            cargarTutorial.activarBotonInicio = false;

            yield return new WaitForSeconds(0.5f);

            Jugabilidad.palancaJoystick.enabled = true;
            Jugabilidad.baseJoystick.enabled = true;
            Jugabilidad.palancaJoystick2.enabled = true;
            Jugabilidad.baseJoystick2.enabled = true;

            Jugabilidad.baseGolpe.gameObject.SetActive(true);

            Jugabilidad.ponerJoystickGolpesATrue = true;

            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Realiza Un Golpe Inferior !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Make A Lower Hit !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Effectue Un coup Inférieur !";

            Jugabilidad.botonAccion.active = true;

            cargarTutorial.activarRotarCamara = true;

            // Every earlier stage flag is cleared, and pasaAMenuTutoFinalizado opens the head
            // screen, which needs a lower hit and a fresh golpeaZombie.
            pasaAMenuLateral = false;
            pasaAMenuInferior = false;
            pasaAMenuTutoFinalizado = true;

            cargarTutorial.timer2 = 0;

            aparecerTodo = false;

            PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
        }
    }

    /// <summary>
    /// Fourth screen, started while golpeInferior, pasaAMenuTutoFinalizado and golpeaZombie are
    /// true. Its panel uses the normal sprite and shows no hand demo. Confirming it starts the head
    /// highlight and clears estaEnCollPrimerGolpe, which ends the first four screens and hit
    /// classification in Update.
    /// </summary>
    public IEnumerator menuGolpeCabeza()
    {
        if (iniciarMenuGolpeCabeza == true)
        {

            StartCoroutine(EsperarAparacerTodo(1));

            if (aparecerTodo == true)
            {
                cargarTutorial.activarRotarCamara = false;
                cargarTutorial.etiquetaInformativa.active = false;
                cargarTutorial.textoEtiqueta.active = false;

                Jugabilidad.ponerJoystickGolpesATrue = false;

                cargarTutorial.pantallaTutorial.sprite = texturaPantallaTutoNormal;

                cargarTutorial.abrirPergamino = true;
                cargarTutorial.pantallaTutorial.active = true;
                cargarTutorial.textoInicioFin.active = true;
                cargarTutorial.textoTutorial.active = true;

                cargarTutorial.baseGolpe.active = false;

                Jugabilidad.palancaJoystick.enabled = false;
                Jugabilidad.baseJoystick.enabled = false;
                Jugabilidad.palancaJoystick2.enabled = false;
                Jugabilidad.baseJoystick2.enabled = false;

                Jugabilidad.baseGolpe.gameObject.SetActive(false);
                Jugabilidad.botonAccion.active = false;

                int idioma = SeleccionDeIdiomas.indiceIdioma;

                if (idioma == 0)
                {
                    textoCabecera = "Tutorial Golpes: Golpe Cabeza";
                    textoTutorial = "Golpea la cabeza del 'Zombie' usando cualquiera de los golpes superiores.";
                }
                else if (idioma == 1)
                {
                    textoCabecera = "Hits Tutorial: Head Hit";
                    textoTutorial = "Hit the head of the 'Zombie' using any of the top hits.";

                }
                else if (idioma == 2)
                {
                    textoCabecera = "Tutoriel de Coups: Coup à la tête";
                    textoTutorial = "Frappes la tête du 'Zombie' en utilisant n´importe quels coups superieurs.";

                }

                cargarTutorial.textoInicioFin.text = textoCabecera;

                StartCoroutine((TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f)));

                iniciarMenuGolpeCabeza = false;
            }
        }

        if (cargarTutorial.botonInicio.image.enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
        {
            contadorDeToques = 0;
            quitarTexto = false;

            cargarTutorial.pantallaTutorial.active = false;

             golpeaZombie = false;

            cargarTutorial.botonInicio.image.enabled = false;

            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;

            cargarTutorial.activarBotonInicio = false;

            yield return new WaitForSeconds(0.5f);

            Jugabilidad.palancaJoystick.enabled = true;
            Jugabilidad.baseJoystick.enabled = true;
            Jugabilidad.palancaJoystick2.enabled = true;
            Jugabilidad.baseJoystick2.enabled = true;

            Jugabilidad.baseGolpe.gameObject.SetActive(true);

            Jugabilidad.ponerJoystickGolpesATrue = true;

            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Golpea La Cabeza !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Hit The Head !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Frappes la tête !";

            Jugabilidad.botonAccion.active = true;

            cargarTutorial.activarRotarCamara = true;

            // Update starts applying the head texture from the next frame.
            resaltarCabezaZombie = true;

            // From here Update skips its first block entirely; the remaining screens are driven by
            // the static flags on the Monigote colliders.
            estaEnCollPrimerGolpe = false;
            // Also cleared, so this screen's own condition cannot hold again.
            pasaAMenuTutoFinalizado = false;

            cargarTutorial.timer2 = 0;

            aparecerTodo = false;

            PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;

        }
    }

    /// <summary>
    /// Fifth screen, started by Update every frame that collCabezaMonigote.saltarMenuTorso is true,
    /// whatever estaEnCollPrimerGolpe is. Unlike the first four screens, its opening half does not
    /// test aparecerTodo, so the panel opens on the first frame the flag is seen. The two-second
    /// EsperarAparacerTodo it starts only sets aparecerTodo later.
    /// </summary>
    public IEnumerator menuGolpeTorso()
    {
        if (iniciarMenuGolpeTorso == true)
        {
            StartCoroutine(EsperarAparacerTodo(2));
           
                cargarTutorial.activarRotarCamara = false;
                cargarTutorial.etiquetaInformativa.active = false;
                cargarTutorial.textoEtiqueta.active = false;

                Jugabilidad.ponerJoystickGolpesATrue = false;

                cargarTutorial.abrirPergamino = true;
                cargarTutorial.pantallaTutorial.active = true;
                cargarTutorial.textoInicioFin.active = true;
                cargarTutorial.textoTutorial.active = true;

                cargarTutorial.baseGolpe.active = false;

                Jugabilidad.palancaJoystick.enabled = false;
                Jugabilidad.baseJoystick.enabled = false;
                Jugabilidad.palancaJoystick2.enabled = false;
                Jugabilidad.baseJoystick2.enabled = false;

                Jugabilidad.baseGolpe.gameObject.SetActive(false);
                Jugabilidad.botonAccion.active = false;

                int idioma = SeleccionDeIdiomas.indiceIdioma;

                if (idioma == 0)
                {
                    textoCabecera = "Tutorial Golpes: Golpe Torso";
                    textoTutorial = "Golpea el torso del 'Zombie' usando cualquiera de los golpes laterales.";
                }
                else if (idioma == 1)
                {
                    textoCabecera = "Hits Tutorial: Torso Hit";
                    textoTutorial = "Hit the torso of the 'Zombie' using any of the sides hits.";

                }
                else if (idioma == 2)
                {
                    textoCabecera = "Tutoriel de Coups: Coup au Torse";
                    textoTutorial = "Frappes le torse du 'Zombie' en utilisant n´importe quels coups lateraux.";

                }

                cargarTutorial.textoInicioFin.text = textoCabecera;

                StartCoroutine((TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f)));

                iniciarMenuGolpeTorso = false;
           
        }

        if (cargarTutorial.botonInicio.image.enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
        {
            contadorDeToques = 0;
            quitarTexto = false;

            cargarTutorial.pantallaTutorial.active = false;

            cargarTutorial.botonInicio.image.enabled = false;

            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;

            cargarTutorial.activarBotonInicio = false;

            yield return new WaitForSeconds(0.5f);

            Jugabilidad.palancaJoystick.enabled = true;
            Jugabilidad.baseJoystick.enabled = true;
            Jugabilidad.palancaJoystick2.enabled = true;
            Jugabilidad.baseJoystick2.enabled = true;

            Jugabilidad.baseGolpe.gameObject.SetActive(true);

            Jugabilidad.ponerJoystickGolpesATrue = true;

            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Golpea El Torso !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Hit The Torso !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Frappes Le Torseo !";

            Jugabilidad.botonAccion.active = true;

            cargarTutorial.activarRotarCamara = true;

            // The head highlight is turned off as the torso one is turned on; otherwise the
            // else-if order in Update would keep showing the head.
            resaltarCabezaZombie = false;
            resaltarTorsoZombie = true;

            estaEnCollPrimerGolpe = false;
            // Clearing this stops Update starting the torso screen and lets its else-if chain
            // reach the legs screen.
            collCabezaMonigote.saltarMenuTorso = false;

            cargarTutorial.timer2 = 0;

            PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
        }
    }

    /// <summary>
    /// Sixth screen, shaped like the torso screen and driven by
    /// collTorsoMonigote.saltarMenuPiernas. Update reaches it only while saltarMenuTorso is false.
    /// Confirming it moves the highlight to the legs.
    /// </summary>
    public IEnumerator menuGolpePiernas()
    {
        if (iniciarMenuGolpePiernas == true)
        {
            StartCoroutine(EsperarAparacerTodo(2));

            cargarTutorial.activarRotarCamara = false;
            cargarTutorial.etiquetaInformativa.active = false;
            cargarTutorial.textoEtiqueta.active = false;

            Jugabilidad.ponerJoystickGolpesATrue = false;

            cargarTutorial.abrirPergamino = true;
            cargarTutorial.pantallaTutorial.active = true;
            cargarTutorial.textoInicioFin.active = true;
            cargarTutorial.textoTutorial.active = true;

            cargarTutorial.baseGolpe.active = false;

            Jugabilidad.palancaJoystick.enabled = false;
            Jugabilidad.baseJoystick.enabled = false;
            Jugabilidad.palancaJoystick2.enabled = false;
            Jugabilidad.baseJoystick2.enabled = false;

            Jugabilidad.baseGolpe.gameObject.SetActive(false);
            Jugabilidad.botonAccion.active = false;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
            {
                textoCabecera = "Tutorial Golpes: Golpe Piernas";
                textoTutorial = "Golpea las piernas del 'Zombie' usando cualquiera de los golpes inferiores.";
            }
            else if (idioma == 1)
            {
                textoCabecera = "Hits Tutorial: Legs Hit";
                textoTutorial = "Hit the legs of the 'Zombie' using any of the lower hits.";

            }
            else if (idioma == 2)
            {
                textoCabecera = "Tutoriel de Coups: Coup aux Jambes";
                textoTutorial = "Frappes les jambes du 'Zombie' en utilisant n´importe quels coups inférieurs.";

            }

            cargarTutorial.textoInicioFin.text = textoCabecera;

            StartCoroutine((TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f)));

            iniciarMenuGolpePiernas = false;

        }

        if (cargarTutorial.botonInicio.image.enabled == true && PulsarEnBotonInicio.haPulsadoEnBotonInicio == true)
        {
            contadorDeToques = 0;
            quitarTexto = false;

            cargarTutorial.pantallaTutorial.active = false;

            cargarTutorial.botonInicio.image.enabled = false;

            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;

            cargarTutorial.activarBotonInicio = false;

            yield return new WaitForSeconds(0.5f);

            Jugabilidad.palancaJoystick.enabled = true;
            Jugabilidad.baseJoystick.enabled = true;
            Jugabilidad.palancaJoystick2.enabled = true;
            Jugabilidad.baseJoystick2.enabled = true;

            Jugabilidad.baseGolpe.gameObject.SetActive(true);

            Jugabilidad.ponerJoystickGolpesATrue = true;

            cargarTutorial.etiquetaInformativa.active = true;
            cargarTutorial.textoEtiqueta.active = true;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
                cargarTutorial.textoEtiqueta.text = "¡ Golpea Las Piernas !";
            else if (idioma == 1)
                cargarTutorial.textoEtiqueta.text = "¡ Hit The Legs !";
            else if (idioma == 2)
                cargarTutorial.textoEtiqueta.text = "¡ Frappes Les Jambes !";

            Jugabilidad.botonAccion.active = true;

            cargarTutorial.activarRotarCamara = true;

            // Both earlier highlights are cleared so the legs texture wins in Update's else-if
            // order.
            resaltarCabezaZombie = false;
            resaltarTorsoZombie = false;
            resaltarPiernasZombie = true;

            estaEnCollPrimerGolpe = false;
            // Clearing this stops Update starting the legs screen and lets its chain reach the
            // final screen.
            collTorsoMonigote.saltarMenuPiernas = false;

            cargarTutorial.timer2 = 0;

            PulsarEnBotonInicio.haPulsadoEnBotonInicio = false;
        }
    }


    /// <summary>
    /// Last screen, driven by collPiernaDerechaMonigote.saltarMenuTutoFinalizado once the two
    /// earlier Monigote flags are false. Its closing half waits for PulsarEnBotonSiguiente, then
    /// clears every highlight, saves "Tutorial Golpes 2" as the last finished tutorial, plays the
    /// curtain animation and loads that scene eight seconds later.
    /// </summary>
    public IEnumerator menuGolpeTutoFinalizado()
    {
        if (iniciarMenuTutoFinalizado == true)
        {
            StartCoroutine(EsperarAparacerTodo(2));

            // Set before the typed text starts below, so TextoProgresivo raises the Next button
            // flag instead of the Start one.
            cargarTutorial.estaEnTutoFinalizado = true;

            cargarTutorial.activarRotarCamara = false;
            cargarTutorial.etiquetaInformativa.active = false;
            cargarTutorial.textoEtiqueta.active = false;

            Jugabilidad.ponerJoystickGolpesATrue = false;

            cargarTutorial.pantallaTutorial.active = true;
            cargarTutorial.abrirPergamino = true;
            cargarTutorial.textoInicioFin.active = true;
            cargarTutorial.textoTutorial.active = true;
            cargarTutorial.baseGolpe.active = false;

            Jugabilidad.palancaJoystick.enabled = false;
            Jugabilidad.baseJoystick.enabled = false;
            Jugabilidad.palancaJoystick2.enabled = false;
            Jugabilidad.baseJoystick2.enabled = false;

            Jugabilidad.baseGolpe.gameObject.SetActive(false);
            Jugabilidad.botonAccion.active = false;

            int idioma = SeleccionDeIdiomas.indiceIdioma;

            if (idioma == 0)
            {
                textoCabecera = "Tutorial Golpes: Finalizado";
                textoTutorial = "Pulsa Siguiente para continuar.";
            }
            else if (idioma == 1)
            {
                textoCabecera = "Hits Tutorial: Finalized";
                textoTutorial = "Click Next to continue.";

            }
            else if (idioma == 2)
            {
                textoCabecera = "Tutoriel Coups: Finalisé";
                textoTutorial = "Cliques Suivant pour continuer.";

            }

            cargarTutorial.textoInicioFin.text = textoCabecera;

            StartCoroutine((TextoProgresivo(cargarTutorial.textoTutorial, textoTutorial, 0.05f)));

            iniciarMenuTutoFinalizado = false;

        }

        // The Next button image is disabled at once. This keeps the coroutines Update starts
        // during the eight-second wait from repeating the save and the scene load.
        if (cargarTutorial.botonSiguiente.image.enabled == true && PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente == true)
        {
            contadorDeToques = 0;
            quitarTexto = false;

            cargarTutorial.pantallaTutorial.active = false;

            cargarTutorial.botonSiguiente.image.enabled = false;

            cargarTutorial.textoInicioFin.active = false;
            cargarTutorial.textoTutorial.active = false;

            // With every highlight off, Update stops calling ResaltarTexturaZombie.
            resaltarCabezaZombie = false;
            resaltarTorsoZombie = false;
            resaltarPiernasZombie = false;

            estaEnCollPrimerGolpe = false;

            cargarTutorial.activarBotonSiguiente = false;
            PulsarEnBotonSiguiente.haPulsadoEnBotonSiguiente = false;
            cargarTutorial.puedeDisminuir = true;

            // Records this tutorial as the last one finished before the curtain animation starts.
            Jugabilidad.GuardarUltimoTutoFinalizado("Tutorial Golpes 2");

            cargarTutorial.cortina.GetComponent<Animator>().Play("Fin Escena Autoguardar");

            // Application.LoadLevel runs only after eight seconds; until then this component keeps
            // updating in the current scene.
            yield return new WaitForSeconds(8);

            Application.LoadLevel("Tutorial Golpes 2");

        }
    }

    /// <summary>
    /// Waits s seconds, then sets aparecerTodo. The opening halves start it and test the flag on
    /// later frames.
    /// </summary>
    public IEnumerator EsperarAparacerTodo(float s)
    {
        yield return new WaitForSeconds(s);
        aparecerTodo = true;

    }

    /// <summary>
    /// Taps counted by Update while text is being typed. TextoProgresivo clears it before and after
    /// typing, and the closing halves clear it too.
    /// </summary>
    public int contadorDeToques;

    /// <summary>
    /// quitarTexto asks TextoProgresivo to finish at once and is reset by the closing halves;
    /// estaEnTexto is true while characters are being typed.
    /// </summary>
    public bool quitarTexto, estaEnTexto;

	// Use this for initialization
	void Start () {

        // Everything starts locked except the first screen's opening: every hit, stage and
        // highlight flag is false and every iniciarMenu flag is true. The static flags are reset
        // here too, since static fields keep their values when the scene is loaded again.
        puedeCogerTipoGolpeRealizado = false;

        estaEnCollPrimerGolpe = true;

        haGolpeadoZombie = false;

        aparecerTodo = false;

        pasaAMenuLateral = false;
        pasaAMenuInferior = false;
        pasaAMenuTutoFinalizado = false;

        puedeGolpearZombie = false;

        golpeSuperior = false;
        golpeLateral = false;
        golpeInferior = false;

        resaltarCabezaZombie = false;
        resaltarTorsoZombie = false;
        resaltarPiernasZombie = false;

        primeraVez = true;

        iniciarMenuPrimerGolpe = true;
        iniciarMenuPrimerGolpeLateral = true;
        iniciarMenuPrimerGolpeInferior = true;
        iniciarMenuGolpeCabeza = true;
        iniciarMenuGolpeTorso = true;
        iniciarMenuGolpePiernas = true;
        iniciarMenuTutoFinalizado = true;

        // GameObject.Find returns null when no active object has the given name, so these names
        // must match the scene.
        collSalida = GameObject.Find("collSalida");
        collAccion = GameObject.Find("collTutoAccion");
        collGolpes = GameObject.Find("collTutoGolpes");

        // Zombie rig joints located by name in the same way.
        cabezaZombie = GameObject.Find("Head_null");
        torsoZombie = GameObject.Find("Spine_IK_01_jnt");
        piernaIzquierdaZombie = GameObject.Find("L_Knee_jnt");
        piernaDerechaZombie = GameObject.Find("R_Knee_jnt");
	}

    public GameObject cabezaZombie, torsoZombie, piernaDerechaZombie, piernaIzquierdaZombie;

    public Sprite texturaPantallaTutoNormal, texturaGolpesSuperiores, texturaGolpesLaterales, texturaGolpesInferiores;

    /// <summary>
    /// Normal texture and one texture per body part, handed to Libreria.ResaltarTexturaZombie with
    /// 0.3f for whichever highlight flag wins in Update.
    /// </summary>
    public Texture texturaZombieTutorialNormal, texturaZombieTutorialCabeza, texturaZombieTutorialTorso, texturaZombieTutorialPiernas;

	// Update is called once per frame
	void Update () {
        // First block: screens one to four, each picked by its own flag combination. The else-if
        // order means at most one screen coroutine is started per frame, and the upper-hit screen
        // wins while haGolpeadoZombie is true.
        if(estaEnCollPrimerGolpe == true)
        {

            // Classification runs before the screen checks, so they see this frame's hit type.
            if (puedeCogerTipoGolpeRealizado == true)
                QueTipoGolpeHeRalizado();

            if (Application.loadedLevelName == "Tutorial Golpes 1")
            {

                // PANTALLA 1 GOLPE SUPERIOR
                if (haGolpeadoZombie == true)
                    StartCoroutine(menuRealizarGolpeSuperior());

                // PANTALLA 2 GOLPE LATERAL
                else if (golpeSuperior == true && pasaAMenuLateral == true && golpeaZombie == true)
                    StartCoroutine(menuRealizarGolpeLateral());

                // PANTALLA 3 GOLPE INFERIOR
                else if (golpeLateral == true && pasaAMenuInferior == true && golpeaZombie == true)
                    StartCoroutine(menuRealizarGolpeInferior());

                // PANTALLA 4 GOLPE INFERIOR PARA ¿ CABEZA ?
                else if (golpeInferior == true && pasaAMenuTutoFinalizado == true && golpeaZombie == true)
                    StartCoroutine(menuGolpeCabeza());
            }
        }

        // Second block: screens five to seven and the zombie highlight, checked every frame in the
        // hit tutorial scene whatever estaEnCollPrimerGolpe is.
        if(Application.loadedLevelName == "Tutorial Golpes 1")
        {
         // PANTALLA 5 TORSO
        if (collCabezaMonigote.saltarMenuTorso == true)
            StartCoroutine(menuGolpeTorso());

        // PANTALLA 6 PIERNAS
        else if (collTorsoMonigote.saltarMenuPiernas == true)
            StartCoroutine(menuGolpePiernas());

        // PANTALLA 7 FINALIZADO
        else if (collPiernaDerechaMonigote.saltarMenuTutoFinalizado == true)
            StartCoroutine(menuGolpeTutoFinalizado());

        // Called every frame while a highlight flag is set; only the first true flag in this order
        // is applied.
        if (resaltarCabezaZombie == true)
            Libreria.ResaltarTexturaZombie(zombie_Tutorial,texturaZombieTutorialNormal, texturaZombieTutorialCabeza, 0.3f);

        else if (resaltarTorsoZombie == true)
            Libreria.ResaltarTexturaZombie(zombie_Tutorial, texturaZombieTutorialNormal, texturaZombieTutorialTorso, 0.3f);

        else if (resaltarPiernasZombie == true)
            Libreria.ResaltarTexturaZombie(zombie_Tutorial, texturaZombieTutorialNormal, texturaZombieTutorialPiernas, 0.3f);

        
            
        }
        // Tap-to-skip: each click while typing adds one, and the second sets quitarTexto. For
        // example, clicks on two different frames during a 3-second text make contadorDeToques 2,
        // and the remaining characters appear at once.
        if (estaEnTexto)
        {
            
            if (Input.GetMouseButtonDown(0))
                contadorDeToques++;

            if (contadorDeToques >= 2)
            {
                quitarTexto = true;
            }
        }

        // Logs the tap count on every frame.
        print("contador texto =" + contadorDeToques);
	}
}
