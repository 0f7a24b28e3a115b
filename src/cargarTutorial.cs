/*
 * Sets up the character and the on-screen elements for the tutorial scenes, then drives that
 * interface each frame from static flags. Awake reads the chosen character index from PlayerPrefs
 * and clones the matching prefab. Start then finds shared UI objects by their exact scene names,
 * applies the language's sprites to the scroll buttons, hides them, starts the curtain animation
 * and sets the scene flags from the loaded scene's name. Most fields are static, so other scripts
 * can read the found objects and switch the activar… and abrirPergamino flags that Update acts on.
 * The asignarArmas flag defers a one-time setup of the Jugabilidad controls to the first Update.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class cargarTutorial : MonoBehaviour {	
	
	public 		static	bool					estaEnTutorialMovimientos;													//Booleano que determina si el personaje está en el tutorial de movimientos.
	public 		static	bool					estaEnTutorialGolpes;																//Booleano que determina si el personaje está en el tutorial de golpes.
	public 		static	bool					estaEnTutorialInteraccionObjectos;										//Booleano que determina si el personaje está en el tutorial de interacción.
	/// <summary>
	/// Written by CortinaReproduciendose: false while the curtain's Animator is in "Base Layer.New
	/// State", true in any other state.
	/// </summary>
	public 		static	bool					cortinaReproduciendose;																//Booleano que determina si la cortina se esta reproduciendo, para impedir que el personaje se mueva.
	/// <summary>
	/// Start sets this to true right after starting the curtain animation; from then on Update
	/// polls the curtain's state through CortinaReproduciendose every frame.
	/// </summary>
	public 		static	bool					entraEnCortina;
	/// <summary>
	/// Update only turns the button image on while this is true. Clearing the flag later does not
	/// hide the button again here.
	/// </summary>
	public 		static	bool					activarBotonInicio;																			//Booleano que determina si el botón de inicio del tutorial se ha activado.
	public 		static	bool					activarBotonReinicio;																		//Booleano que determina si el botón de reinicio del tutorial se ha activado.
	public 		static	bool					activarBotonSiguiente;																	//Booleano que determina si el botón de siguiente del tutorial se ha activado.
	/// <summary>
	/// Update only enables the Jugabilidad joystick images while this is true. The first-frame
	/// setup in Update disables them, so they stay hidden until some code raises this flag.
	/// </summary>
	public 		static	bool					activarJoystickMovimientos;															//Booleano que determina si el joystick se ha activado.
	/// <summary>
	/// Update copies this flag to the rotate button's image every frame, both ways. Any other code
	/// that shows or hides that image is overridden on the next frame.
	/// </summary>
	public 		static	bool					activarRotarCamara;																			//Booleano que determina si el botón de rotación de camara se ha activado.
	public 		static	bool					estaEnTutoFinalizado;																		//Booleano que determina si el tutotiral ha finalizado.
	/// <summary>
	/// Consumed by Update: the scroll opens once, and the flag is then cleared, so a new request
	/// must set it again.
	/// </summary>
	public 		static	bool					abrirPergamino;																					//Booleano que determina si el pergamino del tutorial puede abrirse.
	/// <summary>
	/// Consumed by Update in "Tutorial Golpes 1": it replays the hand and joystick appear
	/// animations once and then clears this flag.
	/// </summary>
	public 		static	bool					activarManoIndicadora1;																	//Booleano que determina si la "Mano indicadora 1" ha sido activada
	public 		static	bool					haTiradoElArma;																					//Booleano que determina si se ha tirado el arma en el tutorial
	/// <summary>
	/// Start sets this true; the first Update runs the one-time control setup and clears it, so
	/// that block runs once per scene load.
	/// </summary>
	public 						bool					asignarArmas;																						//Booleano que determina si las armas se deben asignar.
	//Nombre animaciones
	public 		static	string				nombreAnimacionManoIndicadora1;													//String donde guarda el nombre de la animacion que se ha de reproducir en la "Mano indicadora 1" 
	//Gameobject
	public 		static	GameObject		canvasElementosTutorialFinal;
	public 		static	GameObject		fondoTextoInformativos;
	public 		static	GameObject		barraVidaPersonaje;
	public 						GameObject		estadisticasPersonaje;
	/// <summary>
	/// The weapon objects are not assigned anywhere in this class. Instance ones can be set in the
	/// Inspector; static ones cannot, because Unity does not serialize static fields.
	/// ponerArmasTutorialMovimientos dereferences all of them.
	/// </summary>
	public 		static	GameObject		llaveTubular;
	public 		static	GameObject		porra;
	public 						GameObject		aceroDoble;
	public 						GameObject		martilloPiedra;
	public 		static	GameObject		tacon;
	public 						GameObject		hacha;
	public 						GameObject		hachaBarbara;
	public 						GameObject		lanza;
	public 						GameObject		paloConClavos;
	public 						GameObject		baston;
	public 						GameObject		guillotina;
	public 						GameObject		machete;
	public 						GameObject		maza;
	public 						GameObject		mataZombies;
	public 						GameObject		arco;
	public 		static	GameObject		flecha;
	public 						GameObject		hozGrande;
	public 						GameObject		hoz;
	public 						GameObject		piedra;
	/// <summary>
	/// mainCamara and camPosNormal are looked up by name in Start and kept static for other
	/// scripts.
	/// </summary>
	public 		static	GameObject		mainCamara;
	public 		static	GameObject		camPosNormal;
	/// <summary>
	/// Found only when the loaded scene is "Tutorial Golpes 1"; in other scenes they keep whatever
	/// value an earlier scene left, since static fields survive scene loads.
	/// </summary>
	public 		static	GameObject		collTutoAccion;
	public 		static	GameObject		collTutoGolpes;
	/// <summary>
	/// Filled on the first Update, and only in "Tutorial Movimientos 1".
	/// </summary>
	public 						GameObject		collEntrada;
	//Botones																																					
	public 		static	Button				botonInicio;
	public 		static	Button				botonReinicio;
	public 		static	Button				botonSiguiente;
	//Image																																						
	public 		static	Image					pantallaTutorial;
	public 		static	GUITexture		palancaJoystick;
	public 		static	Button				rotarCamara;
	public 		static	Image					etiquetaInformativa;
	public 		static	Button				baseGolpe;
	/// <summary>
	/// Assigned only in the "Tutorial Golpes 1" branch of BucarElemtosEscena. Update reads it only
	/// after checking that scene name.
	/// </summary>
	public 		static	Image					ManoIndicadora1;
	/// <summary>
	/// Its Animator plays the clip named by nombreAnimacionManoIndicadora1 when the hand indicator
	/// is triggered.
	/// </summary>
	public 		static	GameObject		canvasTutoGolpe1;
	/// <summary>
	/// The highlight images are found only for "Tutorial Final" and are deactivated immediately.
	/// They stay referenced here so other code can show them later.
	/// </summary>
	public 		static	Image					resaltarVida;
	public 		static	Image					fondoNegro;
	public 		static	Image					joystickPalancaTutorial;
	public 		static	Image					joystickBaseTutorial;
	public 		static	Image					resaltarFlechasEquipos;
	public 		static	Image					resaltarFlechaEquipoArmas;
	public 		static	Image					resaltarEquipoArmas;
	public 		static	Image					resaltarBarraVidaArmayBotonArmaSeleccionada;
	public 		static	Image					resaltarBarraExperiencia;
	public 		static	Image					resaltarBotonEstadisticasPersonaje;
	public 		static	Image					manoIndicadoraSwipe;
	//Puntos Sangre Llave Tubular
	public 		static	GameObject		puntoSangreLLaveTubular;
	public 		static	GameObject		puntoSangreAceroDoble;
	public 		static	GameObject		puntoSangrePaloConClavos;
	public 		static	GameObject		puntoSangreGuillotina;
	public 		static	GameObject		puntoSangreMaza;
	public 		static	GameObject		puntoSangreHacha;
	public 		static	GameObject		puntoSangreTacon;
	public 		static	GameObject		puntoSangrePorra;
	public 		static	GameObject		puntoSangreMachete;
	public 		static	GameObject		puntoSangreMataZombies;
	public 		static	GameObject		puntoSangreMartilloDePiedra;
	public 		static	GameObject		puntoSangreBaston;
	public 		static	GameObject		puntoSangreHachaBarbara;
	public 		static	GameObject		puntoSangreGuadana;
	public 		static	GameObject		puntoSangreHoz;
	public 		static	GameObject		puntoSangrePiedra;
	//Textos
	public 		static	Text					textoEtiqueta;
	public 		static	Text					textoInicioFin;
	public 		static	Text					textoTutorial;
	public 		static	Text					tiempo;
	public 		static	Text					valorNumeroCajasTocadas;
	public 		static	Text					valorNumeroGolpesCabeza;
	public 		static	Text					valorNumeroGolpesTorso;
	public 		static	Text					valorNumeroGolpesPiernas;
	public 		static	Text					valorNumeroPuntosObtenidos;
	//Imagenes
	public		static	Image					tablaTiempo;
	public 		static	Image					tablaGolpes;
	public 		static	Image					tablaCajasTocadas;
	//Textos informativos 
	public 		static	Text					textoInformativo1;
	public 		static	Text					textoInformativo2;
	public 		static	Text					textoInformativo3;
	public 		static	Text					textoInformativo4;
	public 		static	Text					textoInformativo5;
	public 		static	Text					textoInformativo6;
	public 		static	Text					textoInformativo7;
	public 		static	Text					textoInformativo8;
	public 		static	Text					textoInformativo9;
	public		static	Text					textoInformativo10;
	//Floats
	public 						float					posFinX;
	public 						float					tamFinW;
	public 		static	float					timer2;
	public 						float					tiempo2;
	public 						float					tiempoAlpha;
	public 						float					suavidadLookAtFlechaOrientacion;
	public 						float					t;

	
	/// <summary>
	/// Read from PlayerPrefs in Awake, before the character is spawned. Used as 0, 1 or 2; any other
	/// value spawns no character and looks up no personal weapon.
	/// </summary>
	public 		static	int						personajeSeleccinado;																		//Dice que personaje esta actualmente jugando. (Mecanico, Policía o Modelo). 
	/// <summary>
	/// InstaciarPersonaje sets this to 1 once a prefab is spawned and writes it to PlayerPrefs
	/// under "instanciateIsTrue". For an index outside 0–2 it keeps its current value, and that
	/// value is still written.
	/// </summary>
	public 						int						instanciateIsTrue;
	
	/// <summary>
	/// Both the spawn position and the rotation of the cloned character come from this transform.
	/// </summary>
	public 						Transform				posicionPersonaje;																			// Transform que determina la posición del personaje en la escena.
	/// <summary>
	/// The prefab cloned by InstaciarPersonaje for index 0; policia is used for index 1 and modelo
	/// for index 2.
	/// </summary>
	public 						GameObject				mecanico;																			//	Referencia de la clase Mecanico.
	public 						GameObject				policia;																				//	Referencia de la clase Policía.
	public 						GameObject				modelo;																				//	Referencia de la clase Modelo.
	
	/// <summary>
	/// Start plays "Inicio Escena Cortina" on its Animator, and CortinaReproduciendose reads that
	/// Animator's layer 0.
	/// </summary>
	public 		static 	Image 					cortina;																						//	la cortina de la escena, una imagen negra (La cortina se abre al iniciar escena).
	/// <summary>
	/// Found by name in Start. While puedeDisminuir is false, Update passes it every frame to
	/// Libreria.AumentarDisminuirSonido with the scene's value.
	/// </summary>
	public 		static 	GameObject 				sonidoAmbiente;
	/// <summary>
	/// Found and started only in "Tutorial Movimientos 2". Update passes it to
	/// AumentarDisminuirSonido only in that scene.
	/// </summary>
	public 		static 	GameObject 				sonidoCajasMovimientos2;
	/// <summary>
	/// Start resets this to false. While it stays false, Update keeps calling the "Aumentar Sonido"
	/// routine every frame, so something else has to set it true to stop those calls.
	/// </summary>
	public 		static	bool					puedeDisminuir;
	//Colores
	public 						Color					colorConAlpha;																				//Color base con valor 1 de Alpha.
	public 						Color					colorSinAlpha;																				//Color base con valor 0 de Alpha para desaparecer Image "Cortina".

	//Sprites
	public 						Sprite 					botonAceptarPulsadoPergaminoESP;													    //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonAceptar" en ESP.
	public 						Sprite 					botonAceptarSinPulsarPergaminoESP;											                //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonAceptar" en ESP.
	public 						Sprite 					botonSiguientePulsadoPergaminoESP;											            //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonSiguiente" en ESP.
	public 						Sprite 					botonSiguienteSinPulsarPergaminoESP;											        //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonSiguiente" en ESP.
	public 						Sprite 					botonReinicioPulsadoPergaminoESP;											            //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonReinicar" en ESP.
	public 						Sprite 					botonReinicioSinPulsarPergaminoESP;											            //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonReinicar" en ESP.

	public 						Sprite 					botonAceptarPulsadoPergaminoING;												        //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonAceptar" en ING.
	public 						Sprite 					botonAceptarSinPulsarPergaminoING;											            //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonAceptar" en ING.           
	public 						Sprite 					botonSiguientePulsadoPergaminoING;											            //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonSiguiente" en ING.
	public 						Sprite 					botonSiguienteSinPulsarPergaminoING;											        //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonSiguiente" en ING.
	public 						Sprite 					botonReinicioPulsadoPergaminoING;											            //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonReinicar" en ING.
	public 						Sprite 					botonReinicioSinPulsarPergaminoING;											            //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonReinicar" en ING.

	public 						Sprite 					botonAceptarPulsadoPergaminoFRA;												        //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonAceptar" en FRA.
	public 						Sprite 					botonAceptarSinPulsarPergaminoFRA;											            //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonAceptar" en FRA.
	public 						Sprite 					botonSiguientePulsadoPergaminoFRA;											            //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonSiguiente" en FRA.
	public 						Sprite 					botonSiguienteSinPulsarPergaminoFRA;											        //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonSiguiente" en FRA.
	public 						Sprite 					botonReinicioPulsadoPergaminoFRA;											            //Sprite que modifica la Image "BotonAceptar" al estar pulsado el "BotonReinicar" en FRA.
	public 						Sprite 					botonReinicioSinPulsarPergaminoFRA;											            //Sprite que modifica la Image "BotonAceptar" al no estar pulsado el "BotonReinicar" en FRA.

	//Metodos
	public static Vector3 DamePuntoSangreArma(string nombreArma){
		// Holds only the transform found in the matching case. Every case returns straight away,
		// so the variable is never read after the switch.
		Transform puntoSangreSeleccionado = null;
		//Armas
		switch (nombreArma) {
			
			case "Llave Tubular(Clone)":
				// GameObject.Find returns null when no active object has that name, and calling
				// GetComponent on that null reference throws. So each blood point must exist and
				// be active when this runs.
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Llave Tubular").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Tacon(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Tacon").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Porra(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Porra").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Baston Ligero(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Baston Ligero").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Cuchillo Corto Ligero(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Cuchillo Corto Ligero").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Cuchillo Largo Ligero(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Cuchillo Largo Ligero").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Hoz Ligera(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Hoz Ligera").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Hacha Corta Ligera(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Hacha Corta Ligera").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Alabarba Larga Ligera(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Alabarba Larga Ligera").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Alabarba Corta Ligera(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Alabarba Corta Ligera").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Martillo Ligero(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Martillo Ligero").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Piedra(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Piedra").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Alabarba Japonesa SemiPesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Alabarba Japonesa SemiPesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Acero Doble SemiPesado(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Acero Doble SemiPesado").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Hacha Barbara SemiPesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Hacha Barbara SemiPesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Palo con Clavos SemiPesado(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Palo con Clavos SemiPesado").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Maza SemiPesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Maza SemiPesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Hacha Larga SemiPesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Hacha Larga SemiPesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Guadana SemiPesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Guadana SemiPesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Guillotina SemiPesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Guillotina SemiPesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Maza Pesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Maza Pesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Martillo Pesado(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Martillo Pesado").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
			
			case "Hacha Pesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Hacha Pesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;

			case "Espada Pesada(Clone)":
				puntoSangreSeleccionado = GameObject.Find("Punto Sangre Espada Pesada").GetComponent(typeof(Transform)) as Transform;
				return puntoSangreSeleccionado.position;
						
		}
		// Fallback for unknown weapon names; callers get the origin rather than null.
		return new Vector3 ();
	}
	
	/// <summary>
	/// Gives the three scroll buttons the sprites for the language index. The idle image and the
	/// highlighted and disabled states use the "SinPulsar" sprite, and the pressed state uses the
	/// "Pulsado" sprite. An index outside 0–2 matches no case and leaves the current sprites in
	/// place. Start calls this right after finding the buttons, so botonInicio, botonSiguiente and
	/// botonReinicio must already be set.
	/// </summary>
	public virtual void CargarIdiomaBotonesPergaminoTutorial(int indiceIdioma){
		switch (indiceIdioma) {
			
		case 0:
			
			//ESPAÑOL
			botonInicio.image.sprite = botonAceptarSinPulsarPergaminoESP;
			// SpriteState is a struct, so the property returns a copy. Edits to that copy reach
			// the button only when it is assigned back to spriteState, which is why each change is
			// followed by an assignment.
			SpriteState spriteTempBotonInicio = botonInicio.spriteState;
			spriteTempBotonInicio.highlightedSprite = botonAceptarSinPulsarPergaminoESP;
			botonInicio.spriteState = spriteTempBotonInicio;
			spriteTempBotonInicio.pressedSprite = botonAceptarPulsadoPergaminoESP;
			botonInicio.spriteState = spriteTempBotonInicio;
			spriteTempBotonInicio.disabledSprite = botonAceptarSinPulsarPergaminoESP;
			botonInicio.spriteState = spriteTempBotonInicio;
			
			botonSiguiente.image.sprite = botonSiguienteSinPulsarPergaminoESP;
			SpriteState spriteTempBotonSiguiente = botonSiguiente.spriteState;
			spriteTempBotonSiguiente.highlightedSprite = botonSiguienteSinPulsarPergaminoESP;
			botonSiguiente.spriteState = spriteTempBotonSiguiente;
			spriteTempBotonSiguiente.pressedSprite = botonSiguientePulsadoPergaminoESP;
			botonSiguiente.spriteState = spriteTempBotonSiguiente;
			spriteTempBotonSiguiente.disabledSprite = botonSiguienteSinPulsarPergaminoESP;
			botonSiguiente.spriteState = spriteTempBotonSiguiente;
			
			botonReinicio.image.sprite = botonReinicioSinPulsarPergaminoESP;
			SpriteState spriteTempBotonReinicio = botonReinicio.spriteState;
			spriteTempBotonReinicio.highlightedSprite = botonReinicioSinPulsarPergaminoESP;
			botonReinicio.spriteState = spriteTempBotonReinicio;
			spriteTempBotonReinicio.pressedSprite = botonReinicioPulsadoPergaminoESP;
			botonReinicio.spriteState = spriteTempBotonReinicio;
			spriteTempBotonReinicio.disabledSprite = botonReinicioSinPulsarPergaminoESP;
			botonReinicio.spriteState = spriteTempBotonReinicio;
			
			break;
			
		// Same steps as case 0, using the …ING sprites.
		case 1:
			
			//INGLES
			botonInicio.image.sprite = botonAceptarSinPulsarPergaminoING;
			SpriteState spriteTempBotonInicio2 = botonInicio.spriteState;
			spriteTempBotonInicio2.highlightedSprite = botonAceptarSinPulsarPergaminoING;
			botonInicio.spriteState = spriteTempBotonInicio2;
			spriteTempBotonInicio2.pressedSprite = botonAceptarPulsadoPergaminoING;
			botonInicio.spriteState = spriteTempBotonInicio2;
			spriteTempBotonInicio2.disabledSprite = botonAceptarSinPulsarPergaminoING;
			botonInicio.spriteState = spriteTempBotonInicio2;
			
			botonSiguiente.image.sprite = botonSiguienteSinPulsarPergaminoING;
			SpriteState spriteTempBotonSiguiente2 = botonSiguiente.spriteState;
			spriteTempBotonSiguiente2.highlightedSprite = botonSiguienteSinPulsarPergaminoING;
			botonSiguiente.spriteState = spriteTempBotonSiguiente2;
			spriteTempBotonSiguiente2.pressedSprite = botonSiguientePulsadoPergaminoING;
			botonSiguiente.spriteState = spriteTempBotonSiguiente2;
			spriteTempBotonSiguiente2.disabledSprite = botonSiguienteSinPulsarPergaminoING;
			botonSiguiente.spriteState = spriteTempBotonSiguiente2;
			
			botonReinicio.image.sprite = botonReinicioSinPulsarPergaminoING;
			SpriteState spriteTempBotonReinicio2 = botonReinicio.spriteState;
			spriteTempBotonReinicio2.highlightedSprite = botonReinicioSinPulsarPergaminoING;
			botonReinicio.spriteState = spriteTempBotonReinicio2;
			spriteTempBotonReinicio2.pressedSprite = botonReinicioPulsadoPergaminoING;
			botonReinicio.spriteState = spriteTempBotonReinicio2;
			spriteTempBotonReinicio2.disabledSprite = botonReinicioSinPulsarPergaminoING;
			botonReinicio.spriteState = spriteTempBotonReinicio2;
			
			break;
			
		// Same steps as case 0, using the …FRA sprites.
		case 2:
			
			//FRANCES
			botonInicio.image.sprite = botonAceptarSinPulsarPergaminoFRA;
			SpriteState spriteTempBotonInicio3 = botonInicio.spriteState;
			spriteTempBotonInicio3.highlightedSprite = botonAceptarSinPulsarPergaminoFRA;
			botonInicio.spriteState = spriteTempBotonInicio3;
			spriteTempBotonInicio3.pressedSprite = botonAceptarPulsadoPergaminoFRA;
			botonInicio.spriteState = spriteTempBotonInicio3;
			spriteTempBotonInicio3.disabledSprite = botonAceptarSinPulsarPergaminoFRA;
			botonInicio.spriteState = spriteTempBotonInicio3;
			
			botonSiguiente.image.sprite = botonSiguienteSinPulsarPergaminoFRA;
			SpriteState spriteTempBotonSiguiente3 = botonSiguiente.spriteState;
			spriteTempBotonSiguiente3.highlightedSprite = botonSiguienteSinPulsarPergaminoFRA;
			botonSiguiente.spriteState = spriteTempBotonSiguiente3;
			spriteTempBotonSiguiente3.pressedSprite = botonSiguientePulsadoPergaminoFRA;
			botonSiguiente.spriteState = spriteTempBotonSiguiente3;
			spriteTempBotonSiguiente3.disabledSprite = botonSiguienteSinPulsarPergaminoFRA;
			botonSiguiente.spriteState = spriteTempBotonSiguiente3;
			
			botonReinicio.image.sprite = botonReinicioSinPulsarPergaminoFRA;
			SpriteState spriteTempBotonReinicio3 = botonReinicio.spriteState;
			spriteTempBotonReinicio3.highlightedSprite = botonReinicioSinPulsarPergaminoFRA;
			botonReinicio.spriteState = spriteTempBotonReinicio3;
			spriteTempBotonReinicio3.pressedSprite = botonReinicioPulsadoPergaminoFRA;
			botonReinicio.spriteState = spriteTempBotonReinicio3;
			spriteTempBotonReinicio3.disabledSprite = botonReinicioSinPulsarPergaminoFRA;
			botonReinicio.spriteState = spriteTempBotonReinicio3;
			
			break;

		}
		
	}
	
	/// <summary>
	/// Caches the blood-point objects by name. The personal weapon's point depends on the selected
	/// character: 0 looks up Llave Tubular, 1 Porra and 2 Tacon. Any other index skips all three.
	/// The shared points are looked up whatever the index. GameObject.Find returns null for names
	/// that are missing or inactive, and those fields are left null.
	/// </summary>
	public virtual void BuscarPuntosSangre(){
		if (personajeSeleccinado == 0) {
			puntoSangreLLaveTubular = GameObject.Find("Punto Sangre Llave Tubular");
		} else if (personajeSeleccinado == 1) {
			puntoSangrePorra = GameObject.Find("Punto Sangre Porra");
		} else if (personajeSeleccinado == 2) {
			puntoSangreTacon = GameObject.Find("Punto Sangre Tacon");
		}
		
		puntoSangreAceroDoble = GameObject.Find ("Punto Sangre Acero Doble");
		puntoSangrePaloConClavos = GameObject.Find ("Punto Sangre Palo Con Clavos");
		puntoSangreGuillotina = GameObject.Find ("Punto Sangre Guillotina");
		puntoSangreMaza = GameObject.Find ("Punto Sangre Maza");
		puntoSangreHacha = GameObject.Find ("Punto Sangre Hacha");
		puntoSangreMachete = GameObject.Find ("Punto Sangre Machete");
		puntoSangreMataZombies = GameObject.Find ("Punto Sangre Mata Zombies");
		puntoSangreMartilloDePiedra = GameObject.Find ("Punto Sangre Martillo Piedra");
		puntoSangreBaston = GameObject.Find ("Punto Sangre Baston");
		puntoSangreHachaBarbara = GameObject.Find ("Punto Sangre Hacha Barbara");
		puntoSangrePiedra = GameObject.Find ("Punto Sangre Piedra");
		
	}
	
	/// <summary>
	/// Sets the three tutorial-phase flags from the scene name. The movement scenes set both
	/// movement and hits true, the hits scenes set only hits, and "Tutorial Final" clears all
	/// three. Static fields keep their values across scene loads, so an unmatched name leaves the
	/// previous scene's flags in place.
	/// </summary>
	public virtual void DimeEnQueEscenaEsta(string nombreEscena){
		switch(nombreEscena){
		case "Tutorial Movimientos 1":
			
			estaEnTutorialMovimientos = true;
			estaEnTutorialGolpes = true;
			estaEnTutorialInteraccionObjectos = false;
			
			break;
			
		case "Tutorial Movimientos 2":
			
			estaEnTutorialMovimientos = true;
			estaEnTutorialGolpes = true;
			estaEnTutorialInteraccionObjectos = false;
			
			break;
			
		case "Tutorial Golpes 1":
			
			estaEnTutorialMovimientos = false;
			estaEnTutorialGolpes = true;
			estaEnTutorialInteraccionObjectos = false;
			
			break;
			
		case "Tutorial Golpes 2":
			
			estaEnTutorialMovimientos = false;
			estaEnTutorialGolpes = true;
			estaEnTutorialInteraccionObjectos = false;
			
			break;
			
		case "Tutorial Final":
			
			estaEnTutorialMovimientos = false;
			estaEnTutorialGolpes = false;
			estaEnTutorialInteraccionObjectos = false;
			
			break;
		}
	}
	
	/// <summary>
	/// The parameter shadows the static field of the same name, so the caller's argument decides
	/// which personal weapon is hidden, not the stored selection. Index 0 hides llaveTubular, 1
	/// porra and 2 tacon. The shared weapons are hidden for any index, so each one needs a value
	/// first.
	/// </summary>
	public virtual void ponerArmasTutorialMovimientos(int personajeSeleccinado){

		if (personajeSeleccinado == 0) {
			llaveTubular.active = false;
		} else if (personajeSeleccinado == 1) {
			porra.active = false;
		} else if (personajeSeleccinado == 2) {
			tacon.active = false;
		}
		aceroDoble.active = false;
		martilloPiedra.active = false;
		hoz.active = false;
		hozGrande.active = false;
		hacha.active = false;
		hachaBarbara.active = false;
		lanza.active = false;
		paloConClavos.active = false;
		baston.active = false;
		guillotina.active = false;
		machete.active = false;
		maza.active = false;
		mataZombies.active = false;
		arco.active = false;
		flecha.active = false;
		piedra.active = false;
		
	}	
	
	/// <summary>
	/// Clones the prefab that matches the static personajeSeleccinado at posicionPersonaje. Indices
	/// 0, 1 and 2 choose mecanico, policia and modelo. Any other value spawns nothing and leaves
	/// instanciateIsTrue unchanged.
	/// </summary>
	public virtual void InstaciarPersonaje(){
		switch(personajeSeleccinado){
			
		case 0:
			
			//Instanciar prefab personaje mecanico.
			Instantiate(mecanico, posicionPersonaje.position, posicionPersonaje.rotation);
			
			instanciateIsTrue = 1;
			
			break;
			
		case 1:
			
			//Instanciar prefab personaje policía.
			Instantiate(policia, posicionPersonaje.position, posicionPersonaje.rotation);
			
			instanciateIsTrue = 1;
			
			break;
			
		case 2:
			
			//Instanciar prefab personaje modelo.
			Instantiate(modelo, posicionPersonaje.position, posicionPersonaje.rotation);
			
			instanciateIsTrue = 1;
			
			break;
			
			//Fin switch case.
			
		}
		
		// This runs after the switch whether or not a character was spawned, so PlayerPrefs always
		// ends up with the current instanciateIsTrue.
		PlayerPrefs.SetInt("instanciateIsTrue", instanciateIsTrue);
	}
	
	/// <summary>
	/// Looks up the scene's own UI objects and hides them so the tutorial can reveal them step by
	/// step. "Tutorial Movimientos 1" and unlisted scenes match no case and look up nothing.
	/// GameObject.Find skips inactive objects, so every object is found while still active and then
	/// deactivated. The reference kept in a static field is the only way to reach it again later.
	/// </summary>
	public virtual void BucarElemtosEscena(string nombreEscena){
		switch (nombreEscena) {
			
		case "Tutorial Movimientos 2":
			
			tiempo = GameObject.Find("Tiempo").GetComponent(typeof(Text)) as Text;
			valorNumeroCajasTocadas = GameObject.Find("Numero Cajas Tocadas").GetComponent(typeof(Text)) as Text;
			
			// The legacy .active setter on a component switches its whole GameObject.
			tiempo.active = false;
			valorNumeroCajasTocadas.active = false;
			
			tablaTiempo = GameObject.Find("Fondo Tiempo").GetComponent(typeof(Image)) as Image;
			tablaCajasTocadas = GameObject.Find("Fondo Cajas Tocadas").GetComponent(typeof(Image)) as Image;
			
			tablaTiempo.active = false;
			tablaCajasTocadas.active = false;
			
			break;
			
		case "Tutorial Golpes 1":
			
			collTutoAccion = GameObject.Find("collTutoAccion");
			collTutoGolpes = GameObject.Find("collTutoGolpes");

			// GetComponent(typeof(T)) as T yields null if the object lacks that component, and the
			// .active calls below would then throw. Each named object needs the expected
			// component.
			etiquetaInformativa = GameObject.Find("Etiqueta Informativa").GetComponent(typeof(Image)) as Image;
			textoEtiqueta = GameObject.Find("Texto Etiqueta").GetComponent(typeof(Text)) as Text;
			ManoIndicadora1 = GameObject.Find ("Mano Indicadora 1").GetComponent(typeof(Image)) as Image;
			joystickBaseTutorial = GameObject.Find("Joystick tutorial Base").GetComponent(typeof(Image)) as Image;
			joystickPalancaTutorial = GameObject.Find("Joystick Tutorial Palanca").GetComponent(typeof(Image)) as Image;
			canvasTutoGolpe1 = GameObject.Find("Canvas Tutorial Golpes");

			ManoIndicadora1.active = false;
			joystickBaseTutorial.active = false;
			joystickPalancaTutorial.active = false;
				
			baseGolpe = GameObject.Find("Base Golpe").GetComponent(typeof(Button)) as Button;
			
			etiquetaInformativa.active = false;
			textoEtiqueta.active = false;

			
			break;
			
		case "Tutorial Golpes 2":
			
			etiquetaInformativa = GameObject.Find("Etiqueta Informativa").GetComponent(typeof(Image)) as Image;
			textoEtiqueta = GameObject.Find("Texto Etiqueta").GetComponent(typeof(Text)) as Text;

			baseGolpe = GameObject.Find("Base Golpe").GetComponent(typeof(Button)) as Button;

			etiquetaInformativa.active = false;
			textoEtiqueta.active = false;
				
			tiempo = GameObject.Find("Tiempo").GetComponent(typeof(Text)) as Text;
			valorNumeroGolpesCabeza = GameObject.Find("Numero Golpes Cabeza").GetComponent(typeof(Text)) as Text;
			valorNumeroGolpesTorso = GameObject.Find("Numero Golpes Torso").GetComponent(typeof(Text)) as Text;
			valorNumeroGolpesPiernas = GameObject.Find("Numero Golpes Piernas").GetComponent(typeof(Text)) as Text;
			
			tiempo.active = false;
			valorNumeroGolpesCabeza.active = false;
			valorNumeroGolpesTorso.active = false;
			valorNumeroGolpesPiernas.active = false;
			
			tablaTiempo = GameObject.Find("Fondo Tiempo").GetComponent(typeof(Image)) as Image;
			tablaGolpes = GameObject.Find("Fondo Numeros Golpes").GetComponent(typeof(Image)) as Image;
			
			tablaTiempo.active = false;
			tablaGolpes.active = false;
			
			break;
			
		case "Tutorial Final":
			
			//Panel Botones Informacion Personaje
			etiquetaInformativa = GameObject.Find("Etiqueta Informativa").GetComponent(typeof(Image)) as Image;
			textoEtiqueta = GameObject.Find("Texto Etiqueta").GetComponent(typeof(Text)) as Text;
			baseGolpe = GameObject.Find("Base Golpe").GetComponent(typeof(Button)) as Button;
			
			etiquetaInformativa.active = false;
			textoEtiqueta.active = false;
			
			// The later "Tutorial Final" lookups use gameObject.SetActive(false), which switches
			// the same GameObject as the .active setter used in the other branches.
			barraVidaPersonaje = GameObject.Find("Botones Barra Vida");
			resaltarVida = GameObject.Find("Resaltar Vida").GetComponent(typeof(Image)) as Image;
			resaltarVida.gameObject.SetActive(false);
			
			resaltarFlechasEquipos = GameObject.Find ("Resaltar Flechas Equipos").GetComponent(typeof(Image)) as Image;
			resaltarFlechasEquipos.gameObject.SetActive(false);
			
			resaltarEquipoArmas = GameObject.Find ("Resaltar Equipo Armas").GetComponent(typeof(Image)) as Image;
			resaltarEquipoArmas.gameObject.SetActive(false);
			
			resaltarFlechaEquipoArmas = GameObject.Find ("Resaltar Flecha Equipo Armas").GetComponent(typeof(Image)) as Image;
			resaltarFlechaEquipoArmas.gameObject.SetActive(false);
			
			resaltarBarraVidaArmayBotonArmaSeleccionada = GameObject.Find ("Resaltar Barra Vida Arma y Boton Arma Seleccionada").GetComponent(typeof(Image)) as Image;
			resaltarBarraVidaArmayBotonArmaSeleccionada.gameObject.SetActive(false);
			
			resaltarBarraExperiencia = GameObject.Find("Resaltar Barra Experiencia").GetComponent(typeof(Image)) as Image;
			resaltarBarraExperiencia.gameObject.SetActive(false);
			
			resaltarBotonEstadisticasPersonaje = GameObject.Find ("Resaltar Boton Estadisticas Personaje").GetComponent(typeof(Image)) as Image;
			resaltarBotonEstadisticasPersonaje.gameObject.SetActive(false);
			
			manoIndicadoraSwipe = GameObject.Find ("Mano Indicadora Swipe").GetComponent(typeof(Image)) as Image;
			manoIndicadoraSwipe.gameObject.SetActive(false);
			
			estadisticasPersonaje = GameObject.Find ("Estadisticas Personaje");
			
			textoInformativo1 = GameObject.Find ("Texto Informativo 1").GetComponent(typeof(Text)) as Text;
			textoInformativo2 = GameObject.Find ("Texto Informativo 2").GetComponent(typeof(Text)) as Text;
			textoInformativo3 = GameObject.Find ("Texto Informativo 3").GetComponent(typeof(Text)) as Text;
			textoInformativo4 = GameObject.Find ("Texto Informativo 4").GetComponent(typeof(Text)) as Text;
			textoInformativo5 = GameObject.Find ("Texto Informativo 5").GetComponent(typeof(Text)) as Text;
			textoInformativo6 = GameObject.Find ("Texto Informativo 6").GetComponent(typeof(Text)) as Text;
			textoInformativo7 = GameObject.Find ("Texto Informativo 7").GetComponent(typeof(Text)) as Text;
			textoInformativo8 = GameObject.Find ("Texto Informativo 8").GetComponent(typeof(Text)) as Text;
			textoInformativo9 = GameObject.Find ("Texto Informativo 9").GetComponent(typeof(Text)) as Text;
			textoInformativo10 = GameObject.Find ("Texto Informativo 10").GetComponent(typeof(Text)) as Text;
			
			textoInformativo1.gameObject.SetActive(false);
			textoInformativo2.gameObject.SetActive(false);
			textoInformativo3.gameObject.SetActive(false);
			textoInformativo4.gameObject.SetActive(false);
			textoInformativo5.gameObject.SetActive(false);
			textoInformativo6.gameObject.SetActive(false);
			textoInformativo7.gameObject.SetActive(false);
			textoInformativo8.gameObject.SetActive(false);
			textoInformativo9.gameObject.SetActive(false);
			textoInformativo10.gameObject.SetActive(false);
			// This has to come after the ten textoInformativo lookups above, because it writes to
			// the text property of each one.
			CambiarIdiomaTextosInformativos(SeleccionDeIdiomas.indiceIdioma);
			
			canvasElementosTutorialFinal = GameObject.Find("Canvas Elementos Tutorial Final");
			fondoTextoInformativos = GameObject.Find ("Fondo Texto Informativos");
			
			// Deactivating these two last means the earlier Find calls in this branch cannot miss
			// objects placed under them, since GameObject.Find does not return inactive objects.
			fondoTextoInformativos.SetActive(false);
			canvasElementosTutorialFinal.SetActive(false);
			
			break;
		}
	}
	
	/// <summary>
	/// A coroutine that turns off root motion on SeltanixPersoanje's Animator for 0.5 seconds and
	/// then turns it back on. While it is off, animations play without moving the character.
	/// Because it is static, a caller has to run it with StartCoroutine on some active
	/// MonoBehaviour. The wait counts scaled time, which Start sets back to a scale of 1.
	/// </summary>
	public static IEnumerator MantenerImovil(){

		SeltanixPersoanje.animPersonaje.applyRootMotion = false;
	yield return new WaitForSeconds(0.5f);
		SeltanixPersoanje.animPersonaje.applyRootMotion = true;

	}
	
	public virtual void CortinaReproduciendose(){
		// nameHash is the hash of the full state path, so the comparison uses "Base Layer.New
		// State" and not the bare state name. For example, while "Inicio Escena Cortina" plays,
		// the hashes differ and the flag is true. Once layer 0 is in "New State", the flag becomes
		// false.
		if (((Animator)cortina.GetComponent(typeof(Animator))).GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.New State")) {
			cortinaReproduciendose = false;
		}else {
			cortinaReproduciendose = true;
		}
	}
	
	/// <summary>
	/// Fills the ten informative texts with fixed strings. Index 0 uses Spanish, 1 English and 2
	/// French. Any other index leaves the texts as they were. The fields must already hold the
	/// "Tutorial Final" objects, so this is called only from that branch of BucarElemtosEscena.
	/// </summary>
	public virtual void CambiarIdiomaTextosInformativos(int indiceIdioma){
		switch (indiceIdioma) {  
		case 0:
			textoInformativo1.text = "Esta es la barra de herramientas de tu personaje.";
			
			textoInformativo2.text = "Esta barra representa la vida de tu personaje.\nDirígete  hacia el siguiente punto.";
			
			textoInformativo3.text = "Estas flechas se ultilizan para desplegar los menus de equipos:\n-El que esta situadoa la izquierda contiene las armas y el de la derecha los objetos.\n-Los dos menus funcionan de la misma forma.";
			
			textoInformativo4.text = "Pulsa en la flecha izquierda para desplegar el menu de armas.";
			
			textoInformativo5.text = "Esta es la barra que te indicara la duración del arma.";
			
			textoInformativo6.text = "Con los golpes también ganaras puntos y podrás ver tu progreso en la barra de experiencia";
			
			textoInformativo7.text = "Según donde golpees al enemigo obtendrás una bonificación de puntos de experiencia:\n- Golpes cabeza +50\n- Golpes torso +30\n- Golpes piernas +10";
			
			textoInformativo8.text = "Como habrás podido comprobar al rellenarse la barra de experiencia tu nivel ha subido.";
			
			textoInformativo9.text = "Pulsa el botón resaltado para acceder a la información y estadísticas de tu personaje.";
			
			textoInformativo10.text = "Para desplazarse por el menu de armas, pulsa en cualquier parte de el y arrastra hacia derecha o izquierda.\n\nPulsa en el arma recogida para equiparla.";
			
			break;
		case 1:
			textoInformativo1.text = "This is your character's toolbar.";
			
			textoInformativo2.text = "This bar stands for your character's life.\nGo to next point.";
			
			textoInformativo3.text = "These arrows are used to display the equip menus:\n-The one on the left includes the weapons and on the rigth the objects.\n-Both of them work in the same way.";
			
			textoInformativo4.text = "Click on the left arrow to display weapons menu.";
			
			textoInformativo5.text = "This is the bar that will indicate the length of the weapon.";
			
			textoInformativo6.text = "With the hits you will also win points and you can see your progress\nin the experience bar.";
			
			textoInformativo7.text = "According to where you hit the enemy you will be given more points of experience:\n- Hit on the head +50.\n- Hit on the torso +30.\n- Hit on the legs +10.";
			
			textoInformativo8.text = "As you may have seen when the bar of experience is filled bar your level has risen.";
			
			textoInformativo9.text = "Click the button highlighted to access your character's information and statistics .";
			
			textoInformativo10.text = "To move through the menu, click anywhere of the menu and drag your finger left or right.\nClick to the weapon collection to fit out it.";
			
			break;
		case 2:
			textoInformativo1.text = "Ceci est la Barre d'Outils de ton personnage.";
			
			textoInformativo2.text = "Cette barre represente la vie de ton personnage.\nDiriges-toi au point suivant.";
			
			textoInformativo3.text = "Ces fleches s´utilisent pour déployer les menus d´equipe:\n-Celui de la gauche contient les armes et celui de la droite les objets.\n-Les deux functionent de la même manière.";
			
			textoInformativo4.text = "Cliques sur la fleche de la droite pour déployer le menu d´armes.";
			
			textoInformativo5.text = "Ceci est la barre qui t´indiquera la durée de l´arme.";
			
			textoInformativo6.text = "Avec les coups tu pourras aussi accumuler des points et suivre ta progression dans la barre d´experience.";
			
			textoInformativo7.text = "Selon où tu frappes ton ennemi tu obtiendras une bonification de points d´experience:\n- Coups a la Tête +50.\n- Coups au Torse + 30.\n- Coups aux jambes + 10.";
			
			textoInformativo8.text = "Comme tu pourras verifier, en remplissant la barre d´experience ton niveau aura augmenté.";
			
			textoInformativo9.text = "Cliques le bouton lumineux pour accéder aux statistiques du personnage.";
			
			textoInformativo10.text = "Pour te deplacer à travers du menú, cliques sur n´importe quel endroit de celui-ci et deplaces ton  doigt vers la gauche ou la droite.\n\nAppuis sur l´arme ramassée pour l´equiper.";
			
			break;
		}
	}
	
	/// <summary>
	/// Passes a value that depends on the scene to Libreria.AumentarDisminuirSonido with the
	/// "Aumentar Sonido" mode: 0.5 for the movement scenes, 0.3 for the hits scenes and 0.1 for
	/// "Tutorial Final". Unlisted scene names do nothing. Update calls this every frame while
	/// puedeDisminuir is false.
	/// </summary>
	public virtual void CuantoSubirVolumenAmbienteSegunEscena(string escena){
		switch (escena) {
		case "Tutorial Movimientos 1":
			Libreria.AumentarDisminuirSonido (sonidoAmbiente, "Aumentar Sonido", 0.5f);			
			break;
		case "Tutorial Movimientos 2":
			Libreria.AumentarDisminuirSonido(sonidoAmbiente, "Aumentar Sonido", 0.5f);
			break;
		case "Tutorial Golpes 1":
			Libreria.AumentarDisminuirSonido(sonidoAmbiente, "Aumentar Sonido", 0.3f);
			break;
		case "Tutorial Golpes 2":
			Libreria.AumentarDisminuirSonido(sonidoAmbiente, "Aumentar Sonido", 0.3f);
			break;
		case "Tutorial Final":
			Libreria.AumentarDisminuirSonido(sonidoAmbiente, "Aumentar Sonido", 0.1f);
			break;
			
		}
	}
	
	/// <summary>
	/// Awake runs before Start on every object in the scene, so the character already exists when
	/// any Start method looks for it. GetInt returns 0 when the key is missing, so with no saved
	/// choice the index 0 prefab, mecanico, is spawned.
	/// </summary>
	public virtual void Awake(){
		personajeSeleccinado = PlayerPrefs.GetInt ("indicePersonaje");
		InstaciarPersonaje();	
	}
	
	public virtual void Start(){
		
		// Reads the same key again. The static value may have been changed by other code between
		// Awake and Start.
		personajeSeleccinado = PlayerPrefs.GetInt ("indicePersonaje");

		// Time.timeScale is global and persists across scene loads, so this restores normal speed
		// whatever an earlier scene left it at.
		Time.timeScale = 1f;
		puedeDisminuir = false;
		
		cortina = GameObject.Find("Cortina").GetComponent(typeof(Image)) as Image;
		sonidoAmbiente = GameObject.Find("Sonido Ambiente");
		// Application.loadedLevelName is the name of the scene that was last loaded; this name
		// selects every scene-specific branch in the class.
		if (Application.loadedLevelName == "Tutorial Movimientos 2") {
			sonidoCajasMovimientos2 = GameObject.Find ("Sonido Caja");
			sonidoCajasMovimientos2.audio.Play ();
		}
		
		((Animator)cortina.GetComponent(typeof(Animator))).Play("Inicio Escena Cortina");
		// Set only after the curtain animation has been started, so CortinaReproduciendose never
		// polls an animator that has not begun its intro.
		entraEnCortina = true;
		
		pantallaTutorial = GameObject.Find("Pantalla Tutorial").GetComponent(typeof(Image)) as Image;
		botonInicio = GameObject.Find ("Boton Aceptar Pergamino").GetComponent(typeof(Button)) as Button;
		botonReinicio = GameObject.Find ("Boton Reiniciar Pergamino").GetComponent(typeof(Button)) as Button;
		botonSiguiente = GameObject.Find ("Boton Siguiente Pergamino").GetComponent(typeof(Button)) as Button;
		textoInicioFin = GameObject.Find ("Texto InicioFin").GetComponent(typeof(Text)) as Text;
		textoTutorial = GameObject.Find("Texto Tutorial").GetComponent(typeof(Text)) as Text;
		rotarCamara = GameObject.Find ("Rotar Camara").GetComponent(typeof(Button)) as Button;
		palancaJoystick = GameObject.Find ("Palanca Joystick").GetComponent(typeof(GUITexture)) as GUITexture;
		
		// Applied while the button images are still enabled. The next lines only disable the Image
		// components, and Update turns them back on when the activar… flags are raised.
		CargarIdiomaBotonesPergaminoTutorial(SeleccionDeIdiomas.indiceIdioma);
		
		botonInicio.image.enabled = false;
		botonReinicio.image.enabled = false;
		botonSiguiente.image.enabled = false;
		pantallaTutorial.active = false;
		textoInicioFin.active = false;
		textoTutorial.active = false;
		
		estaEnTutoFinalizado = false;
		
		// Runs after the shared lookups. Tutorial Final's branch also relies on
		// SeleccionDeIdiomas.indiceIdioma for its texts.
		BucarElemtosEscena(Application.loadedLevelName);
		
		mainCamara = GameObject.Find("Main Camera");
		camPosNormal = GameObject.Find("CamPosNormal");
		
		DimeEnQueEscenaEsta(Application.loadedLevelName);
		// Deferring this setup to the first Update means it runs after every Start of that frame
		// has completed.
		asignarArmas = true;
		
	}
	
	public virtual void Update(){
		// One-time setup: hide the special-moves button, the joystick and the action button. In
		// "Tutorial Final" it also collapses the interface and hides both equipment menus.
		// asignarArmas is cleared at the end so this block does not repeat.
		if (asignarArmas) {

			Jugabilidad.botonMovimientosEspeciales.image.enabled = false;
			Jugabilidad.palancaJoystick.enabled = false;
			Jugabilidad.baseJoystick.enabled = false;

			if(Application.loadedLevelName == "Tutorial Final"){

				// Uses the legacy Animation component on the interface canvas, not an Animator.
				Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
				Jugabilidad.conjuntoMenuEquipoArmas.SetActive(false);
				Jugabilidad.conjuntoMenuEquipoObjetos.SetActive(false);

			}
			if (Application.loadedLevelName == "Tutorial Movimientos 1") {
				collEntrada = GameObject.Find("collEntrada");
			}

			rotarCamara.image.enabled = false;
			Jugabilidad.botonAccion.active = false;

			asignarArmas = false;
		}
		
		if(entraEnCortina == true){
			CortinaReproduciendose();	
		}
		
		if (puedeDisminuir == false) {
			// print writes to the Unity console every frame that this branch runs.
			print ("entra en aumentar");
			CuantoSubirVolumenAmbienteSegunEscena(Application.loadedLevelName);
		}

		if (Application.loadedLevelName == "Tutorial Movimientos 2" && puedeDisminuir == false) {
			Libreria.AumentarDisminuirSonido (sonidoCajasMovimientos2, "Aumentar Sonido", 0.4f);
		}

		// The scene check comes first, and && short-circuits, so ManoIndicadora1, which is
		// assigned only in "Tutorial Golpes 1", is not read in other scenes. Playing on layer 0 at
		// normalized time 0 restarts each appear animation from the beginning, and clearing the
		// flag limits this to once per request.
		if (Application.loadedLevelName == "Tutorial Golpes 1" && ManoIndicadora1.active == true && activarManoIndicadora1 == true) {
			
			((Animator)ManoIndicadora1.GetComponent (typeof(Animator))).Play ("Animacion Aparecer Elementos", 0, 0);
			((Animator)joystickPalancaTutorial.GetComponent (typeof(Animator))).Play ("Animacion Aparecer Elementos", 0, 0);
			((Animator)joystickBaseTutorial.GetComponent (typeof(Animator))).Play ("Animacion Aparecer Elementos", 0, 0);
			((Animator)canvasTutoGolpe1.GetComponent (typeof(Animator))).Play (nombreAnimacionManoIndicadora1);
			activarManoIndicadora1 = false;
			
		}
		
		// These three checks only switch images on. Once shown, a button stays visible even if its
		// flag is cleared.
		if(activarBotonInicio == true){
			botonInicio.image.enabled = true;
		}
		
		if(activarBotonReinicio == true){
			botonReinicio.image.enabled = true;
		}
		
		if(activarBotonSiguiente == true){
			botonSiguiente.image.enabled = true;
		}
		
		if(activarRotarCamara == true){
			rotarCamara.image.enabled = true;	
		}else {
			rotarCamara.image.enabled = false;	
		}
		
		if(activarJoystickMovimientos == true){
			Jugabilidad.palancaJoystick.enabled = true;
			Jugabilidad.baseJoystick.enabled = true;
		}
		
		// The scroll opens only when three things hold: it has been reactivated, its legacy
		// animation is not already playing, and a request is pending. The character's Animator
		// also gets "mostrarBanner" set to true, and the request is cleared so the animation
		// starts only once.
		if(pantallaTutorial.active == true && pantallaTutorial.animation.isPlaying == false && abrirPergamino == true){
			pantallaTutorial.animation.Play("Abrir Pergamino");
			Jugabilidad.animPersonaje.SetBool("mostrarBanner", true);
			abrirPergamino = false;

		}
		
		// In the final tutorial, after a zombie is hit, the label tells the player what to do
		// next. The first prompt shows when the weapon state is " Una Mano" or the selected bag
		// slot's sprite is named "Vacio Bolsa". The second prompt shows when the state is " Dos
		// Manos". The comparisons are exact, leading space included. The bag slot is indexed only
		// when the first comparison fails. For a language index outside 0–2, the label is shown
		// with whatever text it already had.
		if(Application.loadedLevelName == "Tutorial Final" && sincronizarEquipo.golpeaZombieTutorialFinal == true ){
			if(Jugabilidad.estadoArmaSeleccionada == " Una Mano" || sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Vacio Bolsa"){	
				etiquetaInformativa.active = true;
				textoEtiqueta.active = true;
				switch(SeleccionDeIdiomas.indiceIdioma){
				case 0:
					textoEtiqueta.text = "¡Selecciona el Arma Recogida!";
					break;
		
				case 1:
					textoEtiqueta.text = "¡Select the Colleted Weapon!";
					break;
				
				case 2:
					textoEtiqueta.text = "¡Selectionner l´arme Ramasser!";
					break;
				}
			}else if(Jugabilidad.estadoArmaSeleccionada == " Dos Manos"){
				etiquetaInformativa.active = true;
				textoEtiqueta.active = true;
				switch(SeleccionDeIdiomas.indiceIdioma){
				case 0:
					textoEtiqueta.text = "¡Golpea al Zombie!";
					break;
					
				case 1:
					textoEtiqueta.text = "¡Hit the Zombie!";
					break;
					
				case 2:
					textoEtiqueta.text = "¡Frappe le Zombie!";
					break;
				}
			}			
		}
		
		
	}
}
