/*
 * Runs the in-game pause menu through flags that are raised in one place and handled in another.
 * Button callbacks only set booleans, and sometimes move a highlight. Update starts the
 * enQueMenuEstoy coroutine each frame to read those flags, swap panels and clear each flag it
 * handles. The enMenu booleans record which panel and options tab are showing, and they gate which
 * transitions apply. While options is open, Update also runs per-tab work: slider percentages,
 * language arrows or camera arrows. Start finds the shared root and pause button by name, applies
 * the current language and hides the menu.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

[Serializable]
public class menuPausa : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every instance. Set true when enQueMenuEstoy opens the menu and false
    /// when it handles Continue.
    /// </summary>
    public static bool enPausa;
    /// <summary>
    /// Records which main panel is showing: the pause list, options, or the quit confirmation. Each
    /// transition in enQueMenuEstoy leaves at most one of these three true.
    /// </summary>
    public bool enMenuPausaPrincipal;
    public bool enMenuOpciones;
    public bool enMenuSalir;
	
	/// <summary>
	/// Records which options tab is showing. The tab branches of enQueMenuEstoy set the chosen one
	/// true and the rest false, and Update uses these flags to pick its per-frame work.
	/// </summary>
	public bool enMenuGeneral;
	public bool enMenuSonido;
	public bool enMenuControles;
	public bool enMenuCamara;
	
    /// <summary>
    /// Click flags. The callbacks below raise them, and enQueMenuEstoy clears each one once
    /// handled; CambiarIdioma and CambiarCamara clear the arrow flags.
    /// </summary>
    public bool haPulsadoBotonPausa;
    /// <summary>
    /// Static and shared; HaHechoClickEnAutoGuardar flips it on each call.
    /// </summary>
    public static bool autoGuardar;
    public bool haPulsadoEnContinuar;
    public bool haPulsadoEnOpciones;
	public bool haPulsadoEnSalir;
    public bool haPulsadoSiSalirMenu;
    public bool haPulsadoNoSalirMenu;
	public bool haPulsadoAtrasMenuOpciones;
	public bool haPuladoEnFlechaDerechaIdioma;
	public bool haPuladoEnFlechaIzquierdaIdioma;
	public bool haPuladoEnFlechaDerechaCamara;
	public bool haPuladoEnFlechaIzquierdaCamara;
	
	public bool haPulsadoEnBotonGeneral;
	public bool haPulsadoEnBotonSonido;
	public bool haPulsadoEnBotonControles;
	public bool haPulsadoEnBotonCamara;
	
    /// <summary>
    /// Set in Start, and false only in the tutorial combat scene, where HaPulsadoEnBotonPausa then
    /// does nothing.
    /// </summary>
    public bool puedePulsarBotonPausa;
    /// <summary>
    /// Found by name in Start. Its inactive state is part of the open condition in enQueMenuEstoy.
    /// </summary>
    public static GameObject aao; // Animacion Principal o Conjunto Menu Pausa.
    public GameObject menuPausaPrincipal;
    public GameObject menuOpciones;
	public GameObject menuGeneral;
	public GameObject menuSonido;
	public GameObject menuControles;
	public GameObject menuCamara;
    public GameObject menuSalir;
    public float pepito4;
    public Text texturaIdioma;
    public Text texturaCamara;
    /// <summary>
    /// Camera type index. CambiarCamara keeps it in 0..1 and Start resets it to 0. It is static, so
    /// every instance shares it, and CambiarIdiomaMenuPausa uses it to pick the camera label.
    /// </summary>
    public static int contCamara;
	/// <summary>
	/// Language index that CambiarIdioma keeps in 0..2. It starts from
	/// SeleccionDeIdiomas.indiceIdioma and is written back there on every change.
	/// </summary>
	public int contIdioma;
	public static Button botonPausa;
	public Image fondoMenuPausa;
    public Text continuar, opciones, efecto, publico, musica, idioma, camara, botonGeneral, botonSonido, botonControles, botonCamara;
	public Image imagenOpcionSeleccionada;
	public Toggle checkAyudaGolpe, checkInvertirEjes, checkCamara2Ejes;
	/// <summary>
	/// Option-row backgrounds; ActivarFondoElementos1Opcion1 lights a leading run of them for each
	/// tab.
	/// </summary>
	public Image[] arrayFondoElemento1Opcion1;
	public Text textoCheckAyudaGolpe, textoCheckInvertirEjes, textoCheckCamara2Ejes;
	public Text porcentageEfectos, porcentagePublico, porcentageMusica;
	public Button flechaDerechaIdioma, flechaIzquierdaIdioma;
	public Button flechaDerechaCamara, flechaIzquierdaCamara;
	public Button atrasMenuOpciones;
	public Slider sliderEfectos, sliderPublico, sliderMusica;
    public Text salir, confirmarSalir;
    public Button Si, No;
    /// <summary>
    /// Turned off when a pause is requested in the character room, and back on with Continue.
    /// </summary>
    public ClothRenderer Cortina_Tela_1, Cortina_Tela_2;

    /// <summary>
    /// Only records the request; the menu opens on the next coroutine pass. When pausing is
    /// blocked, neither the flag nor the cloth renderers change.
    /// </summary>
    public void HaPulsadoEnBotonPausa()
    {
        if (puedePulsarBotonPausa == true)
        {
            haPulsadoBotonPausa = true;
            if (Jugabilidad.enHabitacionPersonaje == true)
            {
                Cortina_Tela_1.enabled = false;
                Cortina_Tela_2.enabled = false;
            }
        }
    }

    /// <summary>
    /// Unlike the pause request, this is not gated by puedePulsarBotonPausa. The cloth renderers
    /// come back on here, before the coroutine handles the flag.
    /// </summary>
    public void HaPulsadoEnBotonCotinuar()
    {
        haPulsadoEnContinuar = true;
        if (Jugabilidad.enHabitacionPersonaje == true)
        {
            Cortina_Tela_1.enabled = true;
            Cortina_Tela_2.enabled = true;
        }
    }
	
	public void HaPulsadoEnBotonOpciones()
	{
		haPulsadoEnOpciones = true;
	}

	public void HaPulsadoEnBotonSalir()
	{
		haPulsadoEnSalir = true;	
	}
	
	public void HaPulsadoEnBotonAtras()
	{
		haPulsadoAtrasMenuOpciones = true;
	}

    public void HaPulsadoEnBotonSi()
    {
        haPulsadoSiSalirMenu = true;
    }

    public void HaPulsadoEnBotonNo()
    {
        haPulsadoNoSalirMenu = true;
    }
	
	public void HaPulsadoEnBotonFlechaDerechaIdioma()
	{
		haPuladoEnFlechaDerechaIdioma = true;
	}
	
	public void HaPulsadoEnBotonFlechaIzquierdaIdioma()
	{
		haPuladoEnFlechaIzquierdaIdioma = true;
	}

	public void HaPulsadoEnBotonFlechaDerechaCamara()
	{
		haPuladoEnFlechaDerechaCamara = true;
	}
	
	public void HaPulsadoEnBotonFlechaIzquierdaCamara()
	{
		haPuladoEnFlechaIzquierdaCamara = true;
	}
	
	/// <summary>
	/// Moves the highlight image to this tab's button on x only, keeping its own y and z, then
	/// lights one background row. The panel swap waits for the next enQueMenuEstoy pass.
	/// </summary>
	public void HaPulsadoEnBotonGeneral()
	{
		haPulsadoEnBotonGeneral = true;
		imagenOpcionSeleccionada.rectTransform.position = new Vector3(botonGeneral.rectTransform.position.x, imagenOpcionSeleccionada.rectTransform.position.y, imagenOpcionSeleccionada.rectTransform.position.z);
		ActivarFondoElementos1Opcion1(1);
	}

	/// <summary>
	/// Same as the General tab, but lights three background rows.
	/// </summary>
	public void HaPulsadoEnBotonSonido()
	{
		haPulsadoEnBotonSonido = true;
		imagenOpcionSeleccionada.rectTransform.position = new Vector3(botonSonido.rectTransform.position.x, imagenOpcionSeleccionada.rectTransform.position.y, imagenOpcionSeleccionada.rectTransform.position.z);
		ActivarFondoElementos1Opcion1(3);
	}

	/// <summary>
	/// Lights one background row, like the General tab.
	/// </summary>
	public void HaPulsadoEnBotonControles()
	{
		haPulsadoEnBotonControles = true;
		imagenOpcionSeleccionada.rectTransform.position = new Vector3(botonControles.rectTransform.position.x, imagenOpcionSeleccionada.rectTransform.position.y, imagenOpcionSeleccionada.rectTransform.position.z);
		ActivarFondoElementos1Opcion1(1);
	}
	
	/// <summary>
	/// Lights three background rows, like the Sound tab.
	/// </summary>
	public void HaPulsadoEnBotonCamara()
	{
		haPulsadoEnBotonCamara = true;
		imagenOpcionSeleccionada.rectTransform.position = new Vector3(botonCamara.rectTransform.position.x, imagenOpcionSeleccionada.rectTransform.position.y, imagenOpcionSeleccionada.rectTransform.position.z);
		ActivarFondoElementos1Opcion1(3);
	}
	
	/// <summary>
	/// Flips the static value on each call. The Toggle's own state is not read, so the result
	/// depends only on how many times this runs.
	/// </summary>
	public void HaHechoClickEnAutoGuardar()
	{
		if(autoGuardar == true)
			autoGuardar = false;
		else if(autoGuardar == false)
			autoGuardar = true;
	}
	
	public void HaHechoClickEnAyudaGolpe()
	{
		if(Jugabilidad.ayudaGolpe == true)
			Jugabilidad.ayudaGolpe = false;
		else if(Jugabilidad.ayudaGolpe == false)
			Jugabilidad.ayudaGolpe = true;
	}
	
	public void HaHechoClickEnInvertirEjes()
	{
		if(CamaraPersonaje.invertirEje == true)
			CamaraPersonaje.invertirEje = false;
		else if(CamaraPersonaje.invertirEje == false)
			CamaraPersonaje.invertirEje = true;
	}
	
	/// <summary>
	/// Turning two-axis camera off also makes the invert-axes toggle non-interactable and unchecks
	/// it. Turning two-axis camera back on makes that toggle interactable again without changing
	/// its check state.
	/// </summary>
	public void HaHechoClickEnCamara2Ejes()
	{
		if(CamaraPersonaje.camara2Ejes == true)
        {
            CamaraPersonaje.camara2Ejes = false;
			checkInvertirEjes.interactable = false;
			checkInvertirEjes.isOn = false;
        }
        else if (CamaraPersonaje.camara2Ejes == false)
        {
            CamaraPersonaje.camara2Ejes = true;
            checkInvertirEjes.interactable = true;
        }
	}
	
	/// <summary>
	/// Disables every background, then enables the first numeroElementosAActivar of them. With four
	/// images and an argument of 3, indices 0 to 2 are shown and index 3 is hidden. An argument of
	/// 0 leaves all of them hidden. An argument larger than the array length throws
	/// IndexOutOfRangeException partway through the second loop.
	/// </summary>
	public void ActivarFondoElementos1Opcion1 (int numeroElementosAActivar)
	{
		for(int j=0;j<arrayFondoElemento1Opcion1.Length;j++)
			arrayFondoElemento1Opcion1[j].enabled = false;
		
		for(int i=0;i<numeroElementosAActivar;i++)
			arrayFondoElemento1Opcion1[i].enabled = true;
	}
	
	public void MostrarPorcentageSliders ()
	{
		// Shows each slider value as a whole percent. For example, 0.456 times 100 is 45.6, which
		// rounds to 46 and gives "46%".
		porcentageEfectos.text = "" + (Mathf.Round(sliderEfectos.value* 100f)/1f) + "%";
		porcentagePublico.text = "" + (Mathf.Round(sliderPublico.value* 100f)/1f) + "%";
		porcentageMusica.text = "" + (Mathf.Round(sliderMusica.value* 100f)/1f) + "%";
	}
	
	/// <summary>
	/// Rewrites every localized label for the given language index. The camera label also depends
	/// on contCamara, so that must already hold the current camera type. The camera tab button uses
	/// the same "Camara" key as the camera row label.
	/// </summary>
	public void CambiarIdiomaMenuPausa(int indiceIdioma)
	{
		texturaIdioma.text = LibreriaTextos.DameTextosMenuIdiomas(indiceIdioma);
		texturaCamara.text = LibreriaTextos.DameTextosMenusTipoCamara(contCamara, indiceIdioma);
		continuar.text = LibreriaTextos.DameIdiomaTextoElementos("Continuar",indiceIdioma);
		opciones.text = LibreriaTextos.DameIdiomaTextoElementos("Opciones",indiceIdioma);
        salir.text = LibreriaTextos.DameIdiomaTextoElementos("Salir", indiceIdioma);
        confirmarSalir.text = LibreriaTextos.DameIdiomaTextoElementos("ConfirmarSalir", indiceIdioma);
		efecto.text = LibreriaTextos.DameIdiomaTextoElementos("Efectos",indiceIdioma);
		publico.text = LibreriaTextos.DameIdiomaTextoElementos("Publico",indiceIdioma);
		musica.text = LibreriaTextos.DameIdiomaTextoElementos("Musica",indiceIdioma);
		idioma.text = LibreriaTextos.DameIdiomaTextoElementos("Idioma",indiceIdioma);
		camara.text = LibreriaTextos.DameIdiomaTextoElementos("Camara",indiceIdioma);
		botonGeneral.text = LibreriaTextos.DameIdiomaTextoElementos("Boton General",indiceIdioma);
		botonSonido.text = LibreriaTextos.DameIdiomaTextoElementos("Boton Sonido",indiceIdioma);
		botonControles.text = LibreriaTextos.DameIdiomaTextoElementos("Boton Controles",indiceIdioma);
		botonCamara.text = LibreriaTextos.DameIdiomaTextoElementos("Camara",indiceIdioma);
		textoCheckAyudaGolpe.text = LibreriaTextos.DameIdiomaTextoElementos("Ayuda Golpe", indiceIdioma);
		textoCheckInvertirEjes.text = LibreriaTextos.DameIdiomaTextoElementos("Invertir Ejes", indiceIdioma);
		textoCheckCamara2Ejes.text = LibreriaTextos.DameIdiomaTextoElementos("Camara 2 Ejes", indiceIdioma);
	}
	
	/// <summary>
	/// Clears both arrow flags on every call, even at a bound, so a press at the limit is dropped
	/// rather than queued. Example: with contIdioma at 1, a right-arrow press gives 2, stores it in
	/// SeleccionDeIdiomas.indiceIdioma and relabels the menu. The right arrow image is then hidden.
	/// </summary>
	public void CambiarIdioma ()
	{
		if(haPuladoEnFlechaDerechaIdioma == true)
		{
			haPuladoEnFlechaDerechaIdioma = false;
			if(contIdioma < 2)
			{
				contIdioma = contIdioma + 1;
				SeleccionDeIdiomas.indiceIdioma = contIdioma;
				CambiarIdiomaMenuPausa(SeleccionDeIdiomas.indiceIdioma);
			}
		}
		if(haPuladoEnFlechaIzquierdaIdioma == true)
		{
			haPuladoEnFlechaIzquierdaIdioma = false;
			if(contIdioma > 0)
			{
				contIdioma = contIdioma - 1;
				SeleccionDeIdiomas.indiceIdioma = contIdioma;
				CambiarIdiomaMenuPausa(SeleccionDeIdiomas.indiceIdioma);
			}
		}
		// Arrow visibility is recomputed on every call from the index alone. Only the arrow images
		// are hidden, so the bounds checks above are what keep the index in 0..2.
		if(contIdioma == 2)
		{
			flechaDerechaIdioma.image.enabled = false;
			flechaIzquierdaIdioma.image.enabled = true;
		}
		else if(contIdioma == 0)
		{
			flechaDerechaIdioma.image.enabled = true;
			flechaIzquierdaIdioma.image.enabled = false;
		}
		else
		{
			flechaDerechaIdioma.image.enabled = true;
			flechaIzquierdaIdioma.image.enabled = true;
		}
	}
	
	/// <summary>
	/// Works like CambiarIdioma with the range 0..1. Only the camera label is refreshed, and the
	/// choice stays in the static contCamara.
	/// </summary>
	public void CambiarCamara ()
	{
		if(haPuladoEnFlechaDerechaCamara == true)
		{
			haPuladoEnFlechaDerechaCamara = false;
			if(contCamara < 1)
			{
				contCamara = contCamara + 1;
                texturaCamara.text = LibreriaTextos.DameTextosMenusTipoCamara(contCamara, SeleccionDeIdiomas.indiceIdioma);
			}
		}
		if(haPuladoEnFlechaIzquierdaCamara == true)
		{
			haPuladoEnFlechaIzquierdaCamara = false;
			if(contCamara > 0)
			{
				contCamara = contCamara - 1;
                texturaCamara.text = LibreriaTextos.DameTextosMenusTipoCamara(contCamara, SeleccionDeIdiomas.indiceIdioma);
			}
		}
		// The final else branch is reached only when contCamara holds a value outside 0..1.
		if(contCamara == 1)
		{
			flechaDerechaCamara.image.enabled = false;
			flechaIzquierdaCamara.image.enabled = true;
		}
		else if(contCamara == 0)
		{
			flechaDerechaCamara.image.enabled = true;
			flechaIzquierdaCamara.image.enabled = false;
		}
		else
		{
			flechaDerechaCamara.image.enabled = true;
			flechaIzquierdaCamara.image.enabled = true;
		}
	}

    /// <summary>
    /// Hides the whole menu root and clears the three main panel flags. Tab flags and click flags
    /// keep their values.
    /// </summary>
    public void deshabilitarMenusPausa()
    {
        aao.SetActive(false);
		enMenuPausaPrincipal = false;          
		enMenuOpciones = false;
        enMenuSalir = false;
    }

    /// <summary>
    /// Redisplays the hint box for the interaction zone the player is in; Continue calls this
    /// because opening the menu hides the box. Only the "Tuneles" scene is handled. The zone flags
    /// are checked in a fixed order and the first true one wins.
    /// </summary>
    public void MostrarCuadroInformativoSegunCollider()
    {
        //Mostrar Cuadro Informativo tipo de collider.
        if (Application.loadedLevelName == "Tuneles")
            if (CollPergaminoHabilidades.enCollPergaminoHabilidades == true)
            {
                // The scene check has no braces, so this whole else-if chain is its single
                // statement. A line added directly after the check would split the chain away from
                // it.
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Puntos de Habilidad", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
			else if (CollEstanteria.enEstanteria == true)
            {
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Estanteria Objetos", SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.fondoCuadroInformativo.SetActive(true);
				Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			}
			else if(CollTiendaPociones.enCollTiendaPociones == true)
			{
				Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Pociones", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
            else if (CollTiendaArmas.enCollTiendaArmas == true)
            {
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Armas", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
			else if (CollTiendaAmpliables.enCollTiendaAmpliables == true)
            {
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Ampliables", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
			else if (CollArmeroLigeras.enCollArmeroLigeras == true)
            {
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero Ligeras", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
			else if (CollArmeroSemiPesadas.enCollArmeroSemiPesadas == true)
            {
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero SemiPesadas", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
			else if (CollArmeroPesadas.enCollArmeroPesadas == true)
            {
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Armero Pesadas", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
            else if (CollCama.enCollCama == true)
            {
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recuperar Vida", SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			}
            else if (entrarEnColliderGuardar.enCollGuardar == true)
            {
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Guardar Partida", SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			}
            else if (SeleccionColiseo.enCollSeleccionColiseo == true)
            {
                Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Luchar", SeleccionDeIdiomas.indiceIdioma);
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                Jugabilidad.fondoCuadroInformativo.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
            else if (collRecompensa.enCollRecompensa == true)
            {
                Jugabilidad.fondoCuadroInformativo.SetActive(true);
                if (collRecompensa.esDinero == true) { Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recompensa Dinero", SeleccionDeIdiomas.indiceIdioma); }
                else if (collRecompensa.esObjeto == true) { Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recompensa Objeto", SeleccionDeIdiomas.indiceIdioma); }
                else if (collRecompensa.esArmas == true) { Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recompensa Arma", SeleccionDeIdiomas.indiceIdioma); }
                Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
            }
    }
	
	/// <summary>
	/// Makes one pass over every transition in order. Each branch needs its click flag plus the
	/// matching panel flags, and it clears the click flag it handles. Update starts a fresh pass
	/// every frame, so a pass suspended in the Continue wait runs alongside newer passes.
	/// </summary>
	public IEnumerator enQueMenuEstoy()
    {
        // Opening requires both the flag and an inactive root object. A pause press while the menu
        // is already open is ignored; Continue clears its flag.
        if (haPulsadoBotonPausa == true && enMenuPausaPrincipal == false && aao.active == false)
        {
            enPausa = true;
			// The curtain animator is enabled only while the menu is in use; the Continue branch
			// disables it again after its wait.
			EventosCortinasMenus.animCortinaMenus.enabled = true;
			
            // Equipment drawers that are still open are collapsed with their closing animation,
            // and their open flags are cleared before the menu appears.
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

            // Both equipment timers are stopped and zeroed, so neither resumes with an old count
            // after the pause.
            pulsaEnBotonPocion.activarCronometro = false;
            pulsaEnBotonPocion.timer = 0;
            sincronizarEquipo.activarCronometro = false;
            sincronizarEquipo.timer2 = 0;

            Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
			EventosCortinasMenus.animCortinaMenus.Play("Abrir Cortina Menus");
            Jugabilidad.fondoCuadroInformativo.SetActive(false);

            // Once this is set, the open condition fails on later passes, so repeated pause
            // presses cannot restart the opening animations.
            enMenuPausaPrincipal = true;
			
            haPulsadoBotonPausa = false;
            enMenuOpciones = false;
            enMenuSalir = false;
        }

        if (haPulsadoEnContinuar == true && enMenuPausaPrincipal == true)
        {
            haPulsadoEnContinuar = false;
            haPulsadoBotonPausa = false;
            // The root is hidden right away, before the closing animations play, so the
            // root-inactive part of the open condition can hold again.
            aao.SetActive(false);

            enPausa = false;

            enMenuPausaPrincipal = false;
            enMenuOpciones = false;
            enMenuSalir = false;
            // WaitForSeconds measures scaled time, so timeScale is set to 1 first for the
            // 0.6-second delay to pass at normal speed.
            Time.timeScale = 1;

            if (Time.timeScale == 1)
            {
                Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
				EventosCortinasMenus.animCortinaMenus.Play("Cerrar Cortina Menus");
                // The hint box reappears only after the curtain closing animation has had 0.6
                // seconds. The curtain animator is then disabled until the next pause.
                yield return new WaitForSeconds(0.6f);
                MostrarCuadroInformativoSegunCollider();
				EventosCortinasMenus.animCortinaMenus.enabled = false;
            }
        }

        if (haPulsadoEnOpciones == true && enMenuPausaPrincipal == true)
        {
            if (menuOpciones.active == false)
            {
                haPulsadoEnOpciones = false;
                menuPausaPrincipal.SetActive(false);
                menuOpciones.SetActive(true);
				// Each entry into options starts on the General tab, with the highlight on its
				// button and one background row lit, whatever tab was used last.
				menuGeneral.SetActive(true);
			
                imagenOpcionSeleccionada.rectTransform.position = new Vector3(botonGeneral.rectTransform.position.x, imagenOpcionSeleccionada.rectTransform.position.y, imagenOpcionSeleccionada.rectTransform.position.z);
                ActivarFondoElementos1Opcion1(1);

                enMenuPausaPrincipal = false;
                enMenuOpciones = true;
                enMenuGeneral = true;
                enMenuSalir = false;
            }
        }

        if (haPulsadoEnSalir == true && enMenuPausaPrincipal == true)
        {
            // The main list is swapped for the quit confirmation panel, which the Yes and No
            // branches below then handle.
            if (menuSalir.active == false)
            {
                haPulsadoEnSalir = false;
                menuPausaPrincipal.SetActive(false);
                menuSalir.SetActive(true);

                enMenuPausaPrincipal = false;
                enMenuOpciones = false;
                enMenuSalir = true;
            }
        }
		
		// Back closes the options root and all four tab panels, then returns to the main list.
		if(haPulsadoAtrasMenuOpciones == true &&  enMenuOpciones == true && menuOpciones.active == true)
		{
            menuOpciones.SetActive(false);
			menuGeneral.SetActive(false);
			menuSonido.SetActive(false);
			menuControles.SetActive(false);
			menuCamara.SetActive(false);
            menuPausaPrincipal.SetActive(true);

            enMenuPausaPrincipal = true;
            enMenuOpciones = false;
            enMenuGeneral = false;
            enMenuSonido = false;
            enMenuControles = false;
            enMenuSalir = false;
			
			haPulsadoAtrasMenuOpciones = false;
		}
		
		// Tab switch: hides whichever tab panel is marked current and shows the chosen one. If the
		// chosen tab is already current, no panel changes and only the flags are rewritten. The
		// Sound, Controls and Camera branches below follow the same pattern.
		if(haPulsadoEnBotonGeneral == true && enMenuOpciones == true)
		{
			if(enMenuSonido == true)
			{
				menuSonido.SetActive(false);
				menuGeneral.SetActive(true);
			}
			else if(enMenuControles == true)
			{
				menuControles.SetActive(false);
				menuGeneral.SetActive(true);
			}
			else if(enMenuCamara == true)
			{
				menuCamara.SetActive(false);
				menuGeneral.SetActive(true);
			}
			
			enMenuGeneral = true;
			enMenuSonido = false;
			enMenuControles = false;
			enMenuCamara = false;
			haPulsadoEnBotonGeneral = false;
		}
		
		if(haPulsadoEnBotonSonido == true && enMenuOpciones == true)
		{
			if(enMenuGeneral == true)
			{
				menuGeneral.SetActive(false);
				menuSonido.SetActive(true);
			}
			else if(enMenuControles == true)
			{
				menuControles.SetActive(false);
				menuSonido.SetActive(true);
			}
			else if(enMenuCamara == true)
			{
				menuCamara.SetActive(false);
				menuSonido.SetActive(true);
			}
			
			enMenuGeneral = false;
			enMenuSonido = true;
			enMenuControles = false;
			enMenuCamara = false;
			haPulsadoEnBotonSonido = false;
		}
		
		if(haPulsadoEnBotonControles == true && enMenuOpciones == true)
		{
			if(enMenuSonido == true)
			{
				menuSonido.SetActive(false);
				menuControles.SetActive(true);
			}
			else if(enMenuGeneral == true)
			{
				menuGeneral.SetActive(false);
				menuControles.SetActive(true);
			}
			else if(enMenuCamara == true)
			{
				menuCamara.SetActive(false);
				menuControles.SetActive(true);
			}
			
			enMenuGeneral = false;
			enMenuSonido = false;
			enMenuControles = true;
			enMenuCamara = false;
			haPulsadoEnBotonControles = false;
		}
		
		if(haPulsadoEnBotonCamara == true && enMenuOpciones == true)
		{
			if(enMenuSonido == true)
			{
				menuSonido.SetActive(false);
				menuCamara.SetActive(true);
			}
			else if(enMenuGeneral == true)
			{
				menuGeneral.SetActive(false);
				menuCamara.SetActive(true);
			}
			else if(enMenuControles == true)
			{
				menuControles.SetActive(false);
				menuCamara.SetActive(true);
			}
			
			enMenuGeneral = false;
			enMenuSonido = false;
			enMenuControles = false;
			enMenuCamara = true;
			haPulsadoEnBotonCamara = false;
		}

        // Application.Quit closes a built player; it has no effect while running inside the Unity
        // Editor.
        if (haPulsadoSiSalirMenu == true && enMenuSalir == true && menuSalir.active == true)
        {
            haPulsadoSiSalirMenu = false;
            
            Application.Quit();
        }

        // No returns to the main pause list without touching the options tab state.
        if (haPulsadoNoSalirMenu == true && enMenuSalir == true && menuSalir.active == true)
        {			
            menuPausaPrincipal.SetActive(true);
            haPulsadoNoSalirMenu = false;
            menuSalir.SetActive(false);

            enMenuPausaPrincipal = true;
            enMenuOpciones = false;
            enMenuSalir = false;
        }
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so "Menu Pausa" and "Boton Pausa" must be
    /// active when the scene loads. That is why deshabilitarMenusPausa hides the root only after
    /// both lookups. The static camera index and pause state are also reset on every scene load.
    /// </summary>
    public void Start()
    {  
        contIdioma = SeleccionDeIdiomas.indiceIdioma;
        contCamara = 0;
        enPausa = false;
        aao = GameObject.Find("Menu Pausa");
        botonPausa = GameObject.Find("Boton Pausa").GetComponent<Button>();
		if(Application.loadedLevelName == "Escenario de Combate Tutorial")
			puedePulsarBotonPausa = false;
		else
			puedePulsarBotonPausa = true;
		CambiarIdiomaMenuPausa(SeleccionDeIdiomas.indiceIdioma);
        deshabilitarMenusPausa();
    }

    /// <summary>
    /// Starts a new enQueMenuEstoy pass every frame, so a click is handled within a frame of its
    /// callback. The per-tab work runs only while options is showing, and only for tabs whose flag
    /// is set.
    /// </summary>
    public void Update()
    {
		StartCoroutine(enQueMenuEstoy());
		if(enMenuOpciones == true)
		{
			if(enMenuSonido == true)
				MostrarPorcentageSliders();
			if(enMenuGeneral == true)
				CambiarIdioma();
			if(enMenuCamara == true)
				CambiarCamara();
		}
    }
}
