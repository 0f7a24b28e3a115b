/*
 * Runs the camera, the options roller and the tutorial parchment of a menu scene, all from Update,
 * which branches on the enOpciones and enTutorial flags that other code sets. In options mode, a
 * touch drag on the roller becomes a target spin, SmoothDamp eases it and Rotate applies it; the
 * next frame measures the roller's forward vector against ultimoFwd and adds the change to
 * anguloRodillo, which picks indiceOpc. Swipes on the board then step the audio or language value,
 * and a language change re-textures the buttons, faces, parchment and board. Start must run first
 * to seed ultimoFwd and the language textures. Both modes leave through the static
 * botonAtras.haTocadoEnBotonAtras flag, which is honoured only once the pulsaAtras button is
 * visible.
 */
using System;
[System.Serializable]
public class accionesMenu : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The roller's forward vector from the previous frame. Update compares it with the current
    /// forward to find how far the roller turned, then overwrites it. Start seeds it.
    /// </summary>
    public UnityEngine.Vector3 ultimoFwd;
    /// <summary>
    /// Running signed total of the roller's per-frame turn in degrees. It is set back to 0 once it
    /// reaches +360 or -360, and it alone decides indiceOpc.
    /// </summary>
    public float anguloRodillo;
    /// <summary>
    /// Used as a Lerp fraction together with Time.deltaTime. At 60 fps, 1.4 moves the camera about
    /// 2.3% of the remaining distance each frame, so the approach slows as it nears the target.
    /// </summary>
    public float velocidadPosicion = 1.4F;
    public float velocidadRotacion = 1.4F;
    public UnityEngine.UI.Button pulsaAtras;
    public UnityEngine.UI.Image manoIndicadora1;
    public UnityEngine.UI.Image manoIndicadora2;
    public UnityEngine.Vector2 touchDeltaPosition;
    /// <summary>
    /// SmoothDamp velocity state for the parchment scroll. It must persist between frames for the
    /// smoothing to work.
    /// </summary>
    public float xVelocityPergamino;
    public float suavidadMoverPergamnino;
    public float fuerzaDesplazamientoPergamino;
    /// <summary>
    /// Current smoothed scroll step, applied as a translation each frame.
    /// </summary>
    public float xSmoothPergamino;
    public UnityEngine.GameObject cilindro;
    public UnityEngine.Vector3 fromdirection = new UnityEngine.Vector3(0, 0, 0);
    public UnityEngine.Vector3 todirection = new UnityEngine.Vector3(360, 0, 0);
    /// <summary>
    /// Fixed camera poses the camera eases toward. Update reuses their y values as arrival checks:
    /// 13.65 for the tutorial, 13.601 for options.
    /// </summary>
    private UnityEngine.Vector3 posicionTutorial = new UnityEngine.Vector3(-119.307f, 13.65f, -70.074f);
    private UnityEngine.Vector3 rotacionTutorial = new UnityEngine.Vector3(0, 54, 0);
    private UnityEngine.Vector3 posicionMenuPrincipal = new UnityEngine.Vector3(-19.85f, 14.25f, -0.29f);
    private UnityEngine.Vector3 rotacionMenuPrincipal = new UnityEngine.Vector3(0, 285, 0);
    private UnityEngine.Vector3 posicionOpciones = new UnityEngine.Vector3(-129.294f, 13.601f, -75.15f);
    private UnityEngine.Vector3 rotacionOpciones = new UnityEngine.Vector3(0, 200.2f, 0);
    /// <summary>
    /// Target spin per frame, set from the vertical drag on the roller. It returns to 0 when the
    /// finger lifts, so the smoothed spin winds down instead of stopping dead.
    /// </summary>
    public float anguloCilindro;
    public float velocidadRotacionRodillo;
    public float suavidadRotacionRodillo;
    public float rotacionSuaveRodillo;
    /// <summary>
    /// SmoothDamp velocity state for rotacionSuaveRodillo.
    /// </summary>
    private float xVelocityRodillo;
    private float xVelocityRodillo2;
    private System.String opcion = "Z";
    private int n;
    public bool trasladarCamara;
    public bool haTocadoEnMano1;
    public bool haTocadoEnMano2;
    public bool primeraVez;
    public UnityEngine.GameObject sonidoAtras;
    private bool suenaAtras;
    public UnityEngine.GameObject sonidoCambio;
    public UnityEngine.GameObject sonidoEntrar;
    public UnityEngine.GameObject coliseo;
    public UnityEngine.GameObject transiciones;
    public bool entranuevojuego;
    public UnityEngine.GameObject pergamino;
    public UnityEngine.GameObject letrasPergamino;
    public bool enTutorial;
    public float duracionAlpha = 0.5F;
    public float alpha;

    public UnityEngine.Texture texturaEspBotonNuevoJuego;
    public UnityEngine.Texture texturaEspBotonContinuar;
    public UnityEngine.Texture texturaEspBotonQueEs;
    public UnityEngine.Texture texturaEspBotonOpciones;
    public UnityEngine.Texture texturaEspBotonSalir;
    //Boton del Menu Principal texturas
    public UnityEngine.Texture texturaIngBotonNuevoJuego;
    public UnityEngine.Texture texturaIngBotonContinuar;
    public UnityEngine.Texture texturaIngBotonQueEs;
    public UnityEngine.Texture texturaIngBotonOpciones;
    public UnityEngine.Texture texturaIngBotonSalir;
    //Boton del Menu Principal texturas
    public UnityEngine.Texture texturaFraBotonNuevoJuego;
    public UnityEngine.Texture texturaFraBotonContinuar;
    public UnityEngine.Texture texturaFraBotonQueEs;
    public UnityEngine.Texture texturaFraBotonOpciones;
    public UnityEngine.Texture texturaFraBotonSalir;
    //Boton del Menu Principal texturas

    public UnityEngine.Texture texturaLetrasPergaminoEsp;
    public UnityEngine.Texture texturaLetrasPergaminoIng;
    public UnityEngine.Texture texturaLetrasPergaminoFra;
    public UnityEngine.Texture texturaCaraAudioEsp;
    public UnityEngine.Texture texturaCaraIdiomaEsp;
    public UnityEngine.Texture texturaCaraAudioIng;
    public UnityEngine.Texture texturaCaraIdiomaIng;
    public UnityEngine.Texture texturaCaraAudioFra;
    public UnityEngine.Texture texturaCaraIdiomaFra;

    //Si en el menu de opciones selecciona Audio o Idioma muestra este tablon
    public UnityEngine.Texture texturaIdiomaEsp_Esp;
    public UnityEngine.Texture texturaIdiomaEsp_Ing;
    public UnityEngine.Texture texturaIdiomaEsp_Fra;

    public UnityEngine.Texture texturaIdiomaIng_Esp;
    public UnityEngine.Texture texturaIdiomaIng_Ing;
    public UnityEngine.Texture texturaIdiomaIng_Fra;

    public UnityEngine.Texture texturaIdiomaFra_Esp;
    public UnityEngine.Texture texturaIdiomaFra_Ing;
    public UnityEngine.Texture texturaIdiomaFra_Fra;

    public UnityEngine.Renderer[] itemsOpciones; //almacena en todo momento los tres fragmentos que se pueden elegir.
    public int opc;
    /// <summary>
    /// 0 selects audio, 1 selects language and 2 selects nothing. Update sets it from anguloRodillo
    /// each frame. It is also the index used to highlight itemsOpciones, and it picks which submenu
    /// swipes change.
    /// </summary>
    public int indiceOpc;
    public int indiceOpcOld;
    public UnityEngine.GameObject menuOpciones;
    public UnityEngine.Renderer letrasTablon;
    public bool enOpciones;
    public UnityEngine.GameObject rodillo;
    public UnityEngine.GameObject caraAudio;
    public UnityEngine.GameObject caraIdioma;
    public UnityEngine.GameObject botonNuevoJuego;
    public UnityEngine.GameObject botonQueEs;
    public UnityEngine.GameObject botonOpciones;
    public UnityEngine.GameObject botonSalir;

    //Almacena los diferentes texturas para menu de opciones
    public UnityEngine.Texture[] valoresAudio;
    /// <summary>
    /// cargarTexturaMenuOpciones writes slots 0 to 2, so the array needs at least three entries.
    /// The slot index is the language index itself.
    /// </summary>
    public UnityEngine.Texture[] valoresIdioma;
    public bool IterMenuPrincOpc = true;
    public bool IterSubMenuOpc = false;
    public bool haTocadoEnElCilindro;
    /// <summary>
    /// Start sets indOpcValIdioma to the saved language. indOpcValAudio starts at 0, which
    /// onOffSound treats as sound on.
    /// </summary>
    int indOpcValAudio, indOpcValIdioma;// se incializa 0
    public int l;
    /// <summary>
    /// Half-period of the PingPong highlight. With 0.3, the tint goes from color0 to color1 in 0.3
    /// s and back, so one full pulse takes 0.6 s.
    /// </summary>
    public float tiempo = 0.3f;
    public UnityEngine.Color color0 = UnityEngine.Color.grey, color1 = UnityEngine.Color.white;
    public bool canSwipe;                // is player allowed tp swipe
    public UnityEngine.Vector2 inicPos;  // user press inicial position of screen for mobile users
    public int slidetime;                  // time between moves for keyboard users

    //Fuerzo la carga idioma para el menú principal tablón ya que no se puede setear en editor
    public virtual void cargarIdiomaMenuPrincipal(int indiceIdioma, int juegoIniciado)
    {
        // indiceIdioma 0, 1 or 2 picks the texture set. juegoIniciado 0 shows new game on the
        // first button and 1 shows continue on it; the other three buttons get the same texture in
        // both cases. Any other value of either argument leaves every texture as it was.
        switch (indiceIdioma)
        {
            case 0://espanhol                    
                if (juegoIniciado == 0)
                {
                    botonNuevoJuego.renderer.material.mainTexture = texturaEspBotonNuevoJuego;
                    botonQueEs.renderer.material.mainTexture = texturaEspBotonQueEs;
                    botonOpciones.renderer.material.mainTexture = texturaEspBotonOpciones;
                    botonSalir.renderer.material.mainTexture = texturaEspBotonSalir;
                }
                else if (juegoIniciado == 1)
                {
                    botonNuevoJuego.renderer.material.mainTexture = texturaEspBotonContinuar;
                    botonQueEs.renderer.material.mainTexture = texturaEspBotonQueEs;
                    botonOpciones.renderer.material.mainTexture = texturaEspBotonOpciones;
                    botonSalir.renderer.material.mainTexture = texturaEspBotonSalir;
                }
                break;
            case 1://ingles
                if (juegoIniciado == 0)
                {
                    botonNuevoJuego.renderer.material.mainTexture = texturaIngBotonNuevoJuego;
                    botonQueEs.renderer.material.mainTexture = texturaIngBotonQueEs;
                    botonOpciones.renderer.material.mainTexture = texturaIngBotonOpciones;
                    botonSalir.renderer.material.mainTexture = texturaIngBotonSalir;
                }
                else if (juegoIniciado == 1)
                {
                    botonNuevoJuego.renderer.material.mainTexture = texturaIngBotonContinuar;
                    botonQueEs.renderer.material.mainTexture = texturaIngBotonQueEs;
                    botonOpciones.renderer.material.mainTexture = texturaIngBotonOpciones;
                    botonSalir.renderer.material.mainTexture = texturaIngBotonSalir;
                }
                break;
            case 2://frances
                if (juegoIniciado == 0)
                {
                    botonNuevoJuego.renderer.material.mainTexture = texturaFraBotonNuevoJuego;
                    botonQueEs.renderer.material.mainTexture = texturaFraBotonQueEs;
                    botonOpciones.renderer.material.mainTexture = texturaFraBotonOpciones;
                    botonSalir.renderer.material.mainTexture = texturaFraBotonSalir;
                }
                else if (juegoIniciado == 1)
                {
                    botonNuevoJuego.renderer.material.mainTexture = texturaFraBotonContinuar;
                    botonQueEs.renderer.material.mainTexture = texturaFraBotonQueEs;
                    botonOpciones.renderer.material.mainTexture = texturaFraBotonOpciones;
                    botonSalir.renderer.material.mainTexture = texturaFraBotonSalir;
                }
                break;
        }

    }

    /// <summary>
    /// Re-textures the audio and language faces of the roller for language 0, 1 or 2. Other values
    /// change nothing.
    /// </summary>
    public virtual void cargarIdiomaArrayIdioma(int indiceIdioma)
    {
        switch (indiceIdioma)
        {
            case 0://espanhol
                caraAudio.renderer.material.mainTexture = texturaCaraAudioEsp;
                caraIdioma.renderer.material.mainTexture = texturaCaraIdiomaEsp;
                break;
            case 1://ingles
                caraAudio.renderer.material.mainTexture = texturaCaraAudioIng;
                caraIdioma.renderer.material.mainTexture = texturaCaraIdiomaIng;
                break;
            case 2://frances
                caraAudio.renderer.material.mainTexture = texturaCaraAudioFra;
                caraIdioma.renderer.material.mainTexture = texturaCaraIdiomaFra;
                break;
        }
    }
    /// <summary>
    /// Rewrites the language choices on the board so they are labelled in the current language. For
    /// example, index 1 fills the slots with Ing_Esp, Ing_Ing and Ing_Fra. The slot order stays 0
    /// Spanish, 1 English, 2 French, so the selected slot can be used directly as the language
    /// index.
    /// </summary>
    public virtual void cargarTexturaMenuOpciones(int indiceIdioma)
    {
        switch (indiceIdioma)
        {
            case 0://espanhol
                valoresIdioma[0] = texturaIdiomaEsp_Esp;
                valoresIdioma[1] = texturaIdiomaEsp_Ing;
                valoresIdioma[2] = texturaIdiomaEsp_Fra;
                break;
            case 1://ingles
                valoresIdioma[0] = texturaIdiomaIng_Esp;
                valoresIdioma[1] = texturaIdiomaIng_Ing;
                valoresIdioma[2] = texturaIdiomaIng_Fra;
                break;
            case 2://frances
                valoresIdioma[0] = texturaIdiomaFra_Esp;
                valoresIdioma[1] = texturaIdiomaFra_Ing;
                valoresIdioma[2] = texturaIdiomaFra_Fra;
                break;
        }
    }

    public virtual void moverseporelPergamino()
    {
        // Stays 0 unless the first touch is moving this frame. SmoothDamp then eases the scroll
        // back to rest.
        float movimientoAbajo = 0;


        if (UnityEngine.Input.touchCount > 0 && UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
        {
            // Get movement of the finger since last frame
            movimientoAbajo += -(UnityEngine.Input.GetTouch(0).deltaPosition.y) * fuerzaDesplazamientoPergamino;
        }

        // Eases the step toward the drag amount. For example, deltaPosition.y of 5 with a force of
        // 0.01 gives a target of -0.05, which is reached over about suavidadMoverPergamnino
        // seconds.
        xSmoothPergamino = UnityEngine.Mathf.SmoothDamp(xSmoothPergamino, movimientoAbajo, ref xVelocityPergamino, suavidadMoverPergamnino);
        // Translate moves along the text object's own z axis. The clamp that follows limits
        // localPosition.y to 13.587..13.71, which bounds how far the text can scroll either way.
        letrasPergamino.transform.Translate(0, 0, xSmoothPergamino);
        float val = UnityEngine.Mathf.Clamp(letrasPergamino.transform.localPosition.y, 13.587f, 13.71f);
        UnityEngine.Vector3 vec = letrasPergamino.transform.localPosition;
        float newY;
        vec.y = newY = val;
        letrasPergamino.transform.localPosition = vec;
    }

    /// <summary>
    /// Changes the audio or language value by at most one step per finger press. canSwipe is
    /// cleared here and set again only on TouchPhase.Ended, and slidetime must also have reached 8
    /// calls since the last step. Direction comes from comparing the current x with inicPos, which
    /// is recorded when the touch began.
    /// </summary>
    public virtual void gestoSubMenuOpciones(UnityEngine.Vector2 SlidePos)
    {

        // Counts calls rather than seconds. It keeps rising while canSwipe is false, so after a
        // lift the next swipe usually passes at once.
        slidetime++;
        // if enough time has elapsed since last move and can swipe then...
        if (slidetime >= 8 && canSwipe)
        {
            // Cleared before the direction test, so a drag with no horizontal offset still uses up
            // the swipe.
            canSwipe = false;
            slidetime = 0;
            // if touch position is to left...
            if ((SlidePos.x < inicPos.x))
            {
                // player moving left
                sonidoCambio.audio.Play();
                // When indiceOpc is 2, neither case matches: the sound plays but no value changes.
                // Example: indOpcValIdioma 0 with three entries, swiped left, wraps to 2.
                switch (indiceOpc)
                {
                    case 0://el indice pasa por submenu audio
                        if (indOpcValAudio == 0)
                            indOpcValAudio = valoresAudio.Length - 1;
                        else
                            indOpcValAudio--;
                        break;
                    case 1://el indice pasa por submenu idioma
                        if (indOpcValIdioma == 0)
                            indOpcValIdioma = valoresIdioma.Length - 1;
                        else
                            indOpcValIdioma--;
                        break;
                }
            }
            // else if touch position is on the right...
            else if ((SlidePos.x > inicPos.x))
            {
                // player moving right
                sonidoCambio.audio.Play();
                switch (indiceOpc)
                {
                    case 0://el indice pasa por submenu audio
                        // Mirror of the left branch. The last index wraps to 0, so with two audio
                        // textures a right swipe alternates between 0 and 1.
                        if (indOpcValAudio == valoresAudio.Length - 1)
                            indOpcValAudio = 0;
                        else
                            indOpcValAudio++;
                        break;
                    case 1://el indice pasa por submenu idioma
                        if (indOpcValIdioma == valoresIdioma.Length - 1)
                            indOpcValIdioma = 0;
                        else
                            indOpcValIdioma++;
                        break;
                }
            }

        }
    }
    //movimiento que cambia la imagen del Tablon segun menu de Opciones detectado
    public virtual void moverseSubMenuOpciones()
    {
        // Handles every touch this frame. Began stores the start point, Moved may swipe, and Ended
        // re-arms swiping.
        foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
        {
            if (touch.phase == UnityEngine.TouchPhase.Began)
                inicPos = touch.position;
            else if (touch.phase == UnityEngine.TouchPhase.Moved)
            {
                UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();//cast a ray
                // The ray always uses touch 0's position, even while looping over other touches.
                // Swipes count only when that ray hits the object named "Letras tablon".
                UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
                if (UnityEngine.Physics.Raycast(ray, out hit, 10000))
                {
                    if (hit.collider.gameObject.name == "Letras tablon")
                    {
                        gestoSubMenuOpciones(touch.position);
                        //mueve el indice y llama al metodo con switchs para comprobar el texture seleccionado.
                        cargarIdiomaArrayIdioma(indOpcValIdioma);
                        cargarTexturaMenuOpciones(indOpcValIdioma);
                        CargarIdiomaLetrasPergamino(indOpcValIdioma);
                        // The PlayerPrefs key returns 0 when it is missing, which selects the new
                        // game texture instead of continue.
                        cargarIdiomaMenuPrincipal(indOpcValIdioma, UnityEngine.PlayerPrefs.GetInt("juego_iniciado_demo"));
                        // Publishes the choice through the static SeleccionDeIdiomas.indiceIdioma,
                        // the same value Start reads on the next load.
                        SeleccionDeIdiomas.indiceIdioma = (int)indOpcValIdioma;
                        // Hides the swipe hint for good: with haTocadoEnMano2 false, Update's
                        // arrival check no longer turns it back on.
                        manoIndicadora2.active = false;
                        haTocadoEnMano2 = false;
                    }
                }
            }
            else if (touch.phase == UnityEngine.TouchPhase.Ended)
                canSwipe = true;
        }
        // Runs every frame while in options, not only after a swipe. In audio mode it therefore
        // re-applies the volume each frame.
        actIndSubMenuOpcAdecuadoYejecutaAccion();
    }

    //Movimiento Tablon en menu de opciones
    public virtual void camaraTutorial()
    {
        // Called every frame while enTutorial is set. Each call closes a deltaTime-scaled fraction
        // of the gap in position and rotation.
        transform.position = UnityEngine.Vector3.Lerp(transform.position, posicionTutorial, UnityEngine.Time.deltaTime * velocidadPosicion);
        transform.rotation = UnityEngine.Quaternion.Lerp(transform.rotation, UnityEngine.Quaternion.Euler(rotacionTutorial), UnityEngine.Time.deltaTime * velocidadRotacion);
    }
    public virtual void movimientoCamaraAlMenu()
    {
        // Same easing as camaraTutorial, but toward the main menu pose.
        transform.position = UnityEngine.Vector3.Lerp(transform.position, posicionMenuPrincipal, UnityEngine.Time.deltaTime * velocidadPosicion);
        transform.rotation = UnityEngine.Quaternion.Lerp(transform.rotation, UnityEngine.Quaternion.Euler(rotacionMenuPrincipal), UnityEngine.Time.deltaTime * velocidadRotacion);
    }
    public virtual void movimientoCamaraOpciones()
    {
        // Same easing toward the options pose. posicionOpciones.y of 13.601 is the lower edge of
        // the arrival window checked in Update.
        transform.position = UnityEngine.Vector3.Lerp(transform.position, posicionOpciones, UnityEngine.Time.deltaTime * velocidadPosicion);
        transform.rotation = UnityEngine.Quaternion.Lerp(transform.rotation, UnityEngine.Quaternion.Euler(rotacionOpciones), UnityEngine.Time.deltaTime * velocidadRotacion);
    }
    //opcion sobre menu de audio e idioma
    public virtual void previsualizarOpcSubMenu()
    {
        // Shows the board with the current audio or language texture, or hides it for index 2. It
        // also resets the board's tint to color1. The audio and language indices must lie within
        // their arrays here.
        switch (indiceOpc)
        {
            case 0://despliega audio
                letrasTablon.gameObject.SetActive(true);
                letrasTablon.renderer.material.mainTexture = valoresAudio[indOpcValAudio];
                letrasTablon.material.color = color1;
                break;
            case 1://despliega idioma
                letrasTablon.gameObject.SetActive(true);
                letrasTablon.renderer.material.mainTexture = valoresIdioma[indOpcValIdioma];
                letrasTablon.material.color = color1;
                break;
            case 2://no despliega nada
                letrasTablon.gameObject.SetActive(false);
                letrasTablon.material.color = color1;
                break;
        }
    }
    /// <summary>
    /// AudioListener.volume is global, so this mutes or unmutes all scene audio. Indices other than
    /// 0 and 1 leave the volume unchanged.
    /// </summary>
    public virtual void onOffSound()
    {
        // mediante switch compruebo si sonido está activado o desactivado
        switch (indOpcValAudio)
        {
            case 0://on
                UnityEngine.AudioListener.volume = 1;
                break;
            case 1://off
                UnityEngine.AudioListener.volume = 0;
                break;
        }
    }
    //Ejecuta la accion correspondiente para submenu opciones
    //la rango determinara el indice que me posicionara au opcion adecuada
    public virtual void actIndSubMenuOpcAdecuadoYejecutaAccion()
    {
        // Index 2 matches no case and leaves the board as it was.
        switch (indiceOpc)
        {
            case 0://despliega audio y activa desactiva el audio
                letrasTablon.renderer.material.mainTexture = valoresAudio[indOpcValAudio];
                onOffSound();
                break;
            case 1://ejecuta cambio de idioma
                letrasTablon.renderer.material.mainTexture = valoresIdioma[indOpcValIdioma];
                break;
        }
    }
    //pinta la foto actual en función del color
    public virtual void resaltarBotonSubMenuOpc()
    {
        // PingPong folds Time.time into 0..tiempo, and dividing gives t in 0..1. For example, time
        // 0.45 with tiempo 0.3 gives 0.15, so t is 0.5, halfway between color0 and color1.
        float t = UnityEngine.Mathf.PingPong(UnityEngine.Time.time, tiempo) / tiempo;
        letrasTablon.renderer.material.color = UnityEngine.Color.Lerp(color0, color1, t);
    }
    //actualiza el indice que representa que opcion es la que nos lleva a la accion.
    //la rango determinara el indice que me posicionara au opcion adecuada
    public virtual int actIndSubMenuOpc(int valorIndice, int tope)
    {
        // Keyboard stepping: A adds one and D subtracts one, wrapping within 0..tope-1. For
        // example, valorIndice 2 with tope 3 and A pressed returns 0. Nothing is stored here; the
        // caller must keep the returned value.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.A))//representa la izquierda
        {
            sonidoCambio.audio.Play();
            if (valorIndice == tope - 1)
                valorIndice = 0;
            else
                valorIndice++;
        }
        else if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.D))//representa la derecha
        {
            sonidoCambio.audio.Play();
            if (valorIndice == 0)
                valorIndice = tope - 1;
            else
                valorIndice--;
        }
        return valorIndice;
    }

    //actualiza el indice que representa que opcion es la que nos lleva a la accion en el menu opciones seleccionado
    //y el movimiento del rodillo.
    public virtual void actIndiceOpcYMovRodillo()
    {
        // Tracks one drag on the roller in three steps. Began arms it only if the ray hits
        // "Rodillo_Eje". Moved then sets the spin target whenever the ray hits any collider. Ended
        // zeroes the target and disarms.
        foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
        {
            UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();//cast a ray
            // As in moverseSubMenuOpciones, the ray uses touch 0's position for every touch in the
            // loop.
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);

            if (touch.phase == UnityEngine.TouchPhase.Began && UnityEngine.Physics.Raycast(ray, out hit, 10000) && (hit.collider.gameObject.name == "Rodillo_Eje"))
            {
                haTocadoEnElCilindro = true;

            }
            if (touch.phase == UnityEngine.TouchPhase.Moved && (UnityEngine.Physics.Raycast(ray, out hit, 10000)) && haTocadoEnElCilindro == true)
            {
                indiceOpcOld = (int)indiceOpc;
                // A vertical drag is scaled into degrees per frame. For example, deltaPosition.y
                // of 10 with velocidadRotacionRodillo 0.5 gives -5; Update smooths this and then
                // rotates the roller by it.
                anguloCilindro = -touch.deltaPosition.y * velocidadRotacionRodillo;
                // The first turn of the roller hides its hint, and the flag keeps Update from
                // showing it again.
                manoIndicadora1.active = false;
                haTocadoEnMano1 = false;
            }
            if (touch.phase == UnityEngine.TouchPhase.Ended && haTocadoEnElCilindro == true)
            {
                anguloCilindro = 0;
                haTocadoEnElCilindro = false;
            }
        }
    }

    //pinta la foto actual en función del color
    public virtual void resaltarBotonOpc()
    {
        // Every item is dimmed to color0 first, so only the selected one pulses. When indiceOpc is
        // 2, none pulses. Items 0 and 1 must exist.
        for (int i = 0; i <= itemsOpciones.Length - 1; i++)
        {
            itemsOpciones[i].material.color = color0;
        }

        if (indiceOpc != 2)//el que es igual a 2 siempre sera el etiquetado como NULL y reseteara la varible.
        {
            float t = UnityEngine.Mathf.PingPong(UnityEngine.Time.time, tiempo) / tiempo;
            itemsOpciones[indiceOpc].material.color = UnityEngine.Color.Lerp(color0, color1, t);
        }
    }
    public virtual void resaltarPergamino()
    {
        // Same PingPong pulse as the option highlights, applied to the parchment while the
        // tutorial is open.
        float t = UnityEngine.Mathf.PingPong(UnityEngine.Time.time, tiempo) / tiempo;
        pergamino.renderer.material.color = UnityEngine.Color.Lerp(color0, color1, t);
    }
    public virtual void Start()
    {
        // Seeds the previous-frame forward vector before Update's first angle measurement, so the
        // first frame compares against the roller's real orientation.
        ultimoFwd = cilindro.transform.forward;
        // Both hints start enabled; Update shows them once the camera reaches the options pose.
        haTocadoEnMano1 = true;
        haTocadoEnMano2 = true;
        pulsaAtras.active = false;
        letrasPergamino.active = false;
        //fuerzo el idioma que tiene que estar activo a partir del que ya habia el el xmlReader
        cargarIdiomaMenuPrincipal(SeleccionDeIdiomas.indiceIdioma, Intro.juego_iniciado);

        //el indice del idioma empieza por el idioma que habia seleccionado el gestor idiomas.
        indOpcValIdioma = SeleccionDeIdiomas.indiceIdioma;

        //fuerzo la carga de los valores que toca en el array que nos mostrara los valores en el menu de opciones
        cargarTexturaMenuOpciones(SeleccionDeIdiomas.indiceIdioma);

        cargarIdiomaArrayIdioma(SeleccionDeIdiomas.indiceIdioma);

        CargarIdiomaLetrasPergamino(SeleccionDeIdiomas.indiceIdioma);

        // The board and both faces start hidden. Update shows them only while enOpciones is set.
        letrasTablon.gameObject.SetActive(false);
        caraAudio.SetActive(false);
        caraIdioma.SetActive(false);
    }

    /// <summary>
    /// Sets the parchment text texture for language 0, 1 or 2. Other values keep the current
    /// texture.
    /// </summary>
    public virtual void CargarIdiomaLetrasPergamino(int indiceIdioma)
    {
        switch (indiceIdioma)
        {
            case 0:
                letrasPergamino.renderer.material.mainTexture = texturaLetrasPergaminoEsp;
                break;
            case 1:
                letrasPergamino.renderer.material.mainTexture = texturaLetrasPergaminoIng;
                break;
            case 2:
                letrasPergamino.renderer.material.mainTexture = texturaLetrasPergaminoFra;
                break;
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (enOpciones)
        {
            caraAudio.SetActive(true);
            caraIdioma.SetActive(true);
            letrasTablon.gameObject.SetActive(true);
            //movimiento realizado en coesión con el trackBall
            UnityEngine.Vector3 fwd = cilindro.transform.forward;
            // Vector3.Angle is unsigned, from 0 to 180. The sign comes from the x component of the
            // cross product, because the roller is rotated about x. For example, a 4 degree turn
            // one way adds +4 and the opposite turn adds -4.
            float anguloEntreFwds = UnityEngine.Vector3.Angle(fwd, ultimoFwd);
            if (UnityEngine.Vector3.Cross(fwd, ultimoFwd).x < 0)
            {
                anguloEntreFwds = -anguloEntreFwds;
            }
            anguloRodillo += anguloEntreFwds;
            ultimoFwd = fwd;
            // The total is set to 0 rather than wrapped. A total of 362 becomes 0, and the 2 extra
            // degrees are dropped.
            if (anguloRodillo >= 360 || anguloRodillo <= -360)
            {
                anguloRodillo = 0;
            }
            // The roller angle picks the option: within ±35, 320..360 or -360..-325 is audio (0), 35..95 or
            // -325..-295 is language (1), the rest is 2, which shows nothing. Boundaries like 35
            // and 95 match the earlier branch first, so the order of these tests decides ties.
            if ((anguloRodillo >= -35 && anguloRodillo <= 35) || (anguloRodillo >= 320 && anguloRodillo <= 360) || (anguloRodillo >= -360 && anguloRodillo <= -325))
            {
                indiceOpc = 0; //cambio a audio
                letrasTablon.active = true;
            }
            else if ((anguloRodillo >= 35 && anguloRodillo <= 95) || (anguloRodillo >= -325 && anguloRodillo <= -295))
            {
                indiceOpc = 1; //cambio a idioma
                letrasTablon.active = true;
            }
            else if ((anguloRodillo >= 95 && anguloRodillo <= 320) || (anguloRodillo >= -295 && anguloRodillo <= -35))

            {
                indiceOpc = 2; //no cambio NULL
                letrasTablon.active = true;

            }
            // Runs after indiceOpc is chosen and hides the board when it is 2, overriding the
            // activation just above.
            previsualizarOpcSubMenu();
            // Closes the loop: the smoothed spin rotates the roller about its local x axis, and
            // the next frame's forward comparison adds that turn to anguloRodillo.
            rotacionSuaveRodillo = UnityEngine.Mathf.SmoothDamp(rotacionSuaveRodillo, anguloCilindro, ref xVelocityRodillo, suavidadRotacionRodillo);
            cilindro.transform.Rotate(rotacionSuaveRodillo, 0, 0);
            //movimientos de la cámara para pasar de menu a opciones
            UnityEngine.MonoBehaviour.print("entra en opcines");
            movimientoCamaraOpciones();
            resaltarBotonOpc();
            actIndiceOpcYMovRodillo();
            moverseSubMenuOpciones();

            // The camera drops from the menu height of 14.25 toward 13.601, so y enters this
            // window only near the end of the move. The back button and any hints not yet used
            // appear then.
            if (this.transform.position.y >= 13.601f && this.transform.position.y <= 13.6176f)
            {
                UnityEngine.MonoBehaviour.print("entra");
                pulsaAtras.active = true;
                if (haTocadoEnMano1 == true)
                    manoIndicadora1.active = true;
                if (haTocadoEnMano2 == true)
                    manoIndicadora2.active = true;
            }
            // Back needs both the static tap flag and a visible back button, so a tap before the
            // camera arrives is ignored. It re-enables the menu through the aparicionMenu
            // component of the object named "Main camera".
            if (botonAtras.haTocadoEnBotonAtras == true && pulsaAtras.active == true)

            {
                ((aparicionMenu)UnityEngine.GameObject.Find("Main camera").GetComponent(typeof(aparicionMenu))).menuActivado = true;
                float val = 0;
                // These three blocks set the x, y and z components of the roller's local rotation
                // quaternion to 0, one after another. w is left as it was.
                UnityEngine.Quaternion vec = cilindro.transform.localRotation;
                float newX;
                vec.x = newX = val;
                UnityEngine.Quaternion newRotationValue;
                cilindro.transform.localRotation = newRotationValue = vec;
                float val2 = 0;
                UnityEngine.Quaternion vec2 = cilindro.transform.localRotation;
                float newY;
                vec2.y = newY = val2;
                UnityEngine.Quaternion newRotationValue2;
                cilindro.transform.localRotation = newRotationValue2 = vec2;
                float val3 = 0;
                UnityEngine.Quaternion vec3 = cilindro.transform.localRotation;
                float newZ;
                vec3.z = newZ = val3;
                UnityEngine.Quaternion newRotationValue3;
                cilindro.transform.localRotation = newRotationValue3 = vec3;
                manoIndicadora1.active = false;
                manoIndicadora2.active = false;
                pulsaAtras.active = false;
                enOpciones = false;
                // Clears the static tap flag in the same frame. That way one tap leaves options
                // only once, and the tutorial check below doesn't also act on it.
                botonAtras.haTocadoEnBotonAtras = false;
            }
        }
        else
        {
            // Outside options, the faces and the board are hidden again every frame.
            caraAudio.SetActive(false);
            caraIdioma.SetActive(false);
            letrasTablon.gameObject.SetActive(false);
        }
        if (enTutorial)
        {
            resaltarPergamino();
            moverseporelPergamino();
            camaraTutorial();
            // Arrival window just above the tutorial pose's y of 13.65. The back button appears
            // only once the camera is almost there.
            if (this.transform.position.y >= 13.65f && this.transform.position.y <= 13.66642f)
                pulsaAtras.active = true;
            if (botonAtras.haTocadoEnBotonAtras == true && pulsaAtras.active == true)
            {
                ((aparicionMenu)UnityEngine.GameObject.Find("Main camera").GetComponent(typeof(aparicionMenu))).menuActivado = true;
                pulsaAtras.active = false;
                letrasPergamino.active = false;
                pergamino.renderer.material.color = color0;
                // Puts the text back at a fixed start. Its y of 13.589 lies inside the
                // 13.587..13.71 clamp of moverseporelPergamino.
                letrasPergamino.transform.localPosition = new UnityEngine.Vector3(-119.222f, 13.589f, -70.006f);
                enTutorial = false;
                botonAtras.haTocadoEnBotonAtras = false;
            }

            // Any moving touch whose ray, from touch 0's position, hits "Pergamino" reveals the
            // text. The entry sound is started again on every such frame.
            foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
            {
                if (touch.phase == UnityEngine.TouchPhase.Moved)
                {
                    UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();//cast a ray
                    UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
                    if (UnityEngine.Physics.Raycast(ray, out hit, 10000) && (hit.collider.gameObject.name == "Pergamino"))
                    {

                        letrasPergamino.active = true;
                        sonidoEntrar.audio.Play();
                    }
                }
            }
        }
        // Hint animations are driven from here every frame while a hint is visible, whether in
        // options, in the tutorial or in neither.
        if (manoIndicadora1.active == true)
            manoIndicadora1.animation.Play();
        if (manoIndicadora2.active == true)
            manoIndicadora2.animation.Play();
    }
}
