using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Colosseum selection trigger and menu. The static flags are shared by every instance, and Update
/// drives opening and closing from them.
/// </summary>
[System.Serializable]
public class SeleccionColiseo : MonoBehaviour
{
	//ID Para saber si esta dentro del collider de la seleccion de coliseo
	public static bool enCollSeleccionColiseo;
	/// <summary>
	/// Set before the opening wait and cleared only after the closing wait, so OnTriggerEnter
	/// ignores the trigger for the whole time the menu is on screen or animating.
	/// </summary>
	public static bool estaDentroMenuSeleccionColiseo;
	/// <summary>
	/// A one-shot request: the back button sets it and Update clears it after starting
	/// SalirDelSeleccionColiseo.
	/// </summary>
	public static bool pulsaEnBotonAtrasSeleccionColiseo;
	
	//Posiciones para el spot de la camara y del menu
	public Transform posicionCamaraSeleccionColiseo;
	public Transform lookAtSeleccionColiseo;
	
	//Texturas
	public Sprite texturaSinBloqueoPequeno;
	public Sprite texturaSinBloqueoMediano;
	public Sprite texturaSinBloqueoGrande;
	public Sprite texturaBloqueoMediano;
	public Sprite texturaBloqueoGrande;
	
	//Porcentajes Cada Coliseo
	public Text textoPorcentageColiseoPequeno;
	public Text textoPorcentageColiseoMediano;
	public Text textoPorcentageColiseoGrande;

	//Menu
	public GameObject menuSeleccionColiseo;
	public GameObject cortinaMenuSeleccionColiseo;
	
	//HUD
	public Text nombreSeleccionColiseo;
	
	//Coliseo Seleccion Imagenes
	public Image[] imagenesColiseo;
	
	//Nivel Requerido
	public Text[] nivelRequerido;

	//Nombre de los Coliseos
	public Text[] nombresColiseo;

	//Botones Flechas
	public RectTransform conjuntoSeleccionColiseo;
	public GameObject flechaIzquierdaSeleccionColiseo;
	public GameObject flechaDerechaSeleccionColiseo;

	//Imagen Cargando
	public Sprite imagenCargandoEsp;
	public Sprite imagenCargandoIng;
	public Sprite imagenCargandoFra;
	public Image imagenCargando;

	//Cortina de control de escenas
	public GameObject cortina;

	//Direccion donde guardar datos en la BBDD
	private string paginaGuadarDatosEnBaseDeDatos = "http://partidas.example/GuardarDatosPatida.php";
	
	//Coleccion de caracteres para la seguridad antes de resivir los datos
	private string seguridad = "CLAVE_SEGURIDAD_PLACEHOLDER";
	
	//Variables que resiben las cadenas convertidas en string para poder resivir en Php
	private string armasEquipo,
	               vidaArmasEquipo,
	               objetosEquipo,
	               objetosEstanteria,
	               armasArmeroDeArmasLigeras,
	               vidaArmasLigerasArmero,
				   armasArmeroDeArmasSemiPesadas,
				   vidaArmasSemiPesadasArmero,
				   armasArmeroDeArmasPesadas,
				   vidaArmasPesadasArmero;
	
	public string url;

	/// <summary>
	/// Sends the whole save state as one GET request, with every value in the query string of
	/// paginaGuadarDatosEnBaseDeDatos. The string fields must be filled first, as
	/// PulsaEnAlgunColiseo does. If one is still null, its Replace throws before any request
	/// starts. Only spaces are escaped, as %20, and list values keep their commas, so the server
	/// has to split them on ','.
	/// </summary>
	public virtual IEnumerator GuardarDatosEnBaseDeDatos(int cod_usuario)
	{
		//La variable formulario es donde se almancenaran los datos que se resibe en la base de datos
		string formulario = (	paginaGuadarDatosEnBaseDeDatos + "?" + "cod_usuario=" + cod_usuario +
		               		 	//Variable de ecriptador de seguridad
		                    	"&key=" + seguridad +
		                    	//Datos de Armas en el Equipo
		                     	"&tamanoMaximoArmasEquipo=" + sincronizarEquipo.armasEquipoGuardadas.Length + 
		                     	"&tamanoMaximoBolsaArmas=" + sincronizarEquipo.bolsaArmas.rect.width+ 
		                     	"&armaSeleccionado=" + sincronizarEquipo.armaSeleccionado + 
		                     	"&armasEquipo=" + armasEquipo.Replace(" ", "%20")+
		                     	"&vidaArmasEquipo=" + vidaArmasEquipo.Replace(" ", "%20")+
		                     
		                    	//Datos de Equipo de Objetos
		                     	"&tamanoMaximoObjetosEquipo=" + pulsaEnBotonPocion.objetosEquipoGuardadas.Length + 
		                     	"&tamanoMaximoBolsaObjetos=" + pulsaEnBotonPocion.bolsaObjetos.rect.width+ 
		                     	"&objetosEquipo=" + objetosEquipo.Replace(" ", "%20") +
		                     
		                     	//Datos de la Estanteria de la Casa
		                     	"&tamanoMaximoObjetosEstanteria=" + pocionesEstanteria.objetosGuardadoEstanteria.Length + 
		                    	"&objetosEstanteria=" + objetosEstanteria.Replace(" ", "%20") +
		                     
		                     	//Datos de las Areas del Armero de la Casa
		                     	"&tamanoMaximoArmeroArmasLigeras=" + menuArmero.armasLigerasGuardadasArmero.Length + 
		                     	"&armasArmeroDeArmasLigeras=" + armasArmeroDeArmasLigeras.Replace(" ", "%20") +
		                     	"&vidaArmasLigerasArmero=" + vidaArmasLigerasArmero.Replace(" ", "%20") +
		                     
		                     	"&tamanoMaximoArmeroArmasSemiPesadas=" + menuArmero.armasSemiPesadasGuardadasArmero.Length + 
		                     	"&armasArmeroDeArmasSemiPesadas=" + armasArmeroDeArmasSemiPesadas.Replace(" ", "%20") +
		                     	"&vidaArmasSemiPesadasArmero=" + vidaArmasSemiPesadasArmero.Replace(" ", "%20") +
		                     
		                     	"&tamanoMaximoArmeroArmasPesadas=" + menuArmero.armasPesadasGuardadasArmero.Length + 
		                     	"&armasArmeroDeArmasPesadas=" + armasArmeroDeArmasPesadas.Replace(" ", "%20") +
		                     	"&vidaArmasPesadasArmero=" + vidaArmasPesadasArmero.Replace(" ", "%20") +
		    
		                     	//Datos de la Tienda de la Casa
		    					"&numSlotEquipo=" + tiendaAmpliables.numSlotEquipo +
								"&numSlotObjetos=" + tiendaAmpliables.numSlotObjetos +
								"&numSlotLigeroArmero=" + tiendaAmpliables.numSlotLigeraArmero +
								"&numSlotSemiPesadaArmero=" + tiendaAmpliables.numSlotSemiPesadaArmero +
								"&numSlotPesadaArmero=" + tiendaAmpliables.numSlotPesadaArmero +
								"&numSlotEstanteria=" + tiendaAmpliables.numSlotEstanteria +
								"&haCompradoCamaMediana=" + ConvertirBooleanToString(tiendaAmpliables.haCompradoCamaMediana) +
								"&haCompradoCamaGrande=" + ConvertirBooleanToString(tiendaAmpliables.haCompradoCamaGrande) +
								"&haCompradoEstanteriaMediana=" + ConvertirBooleanToString(tiendaAmpliables.haCompradoEstanteriaMediana) +
								"&haCompradoEstanteriaGrande=" + ConvertirBooleanToString(tiendaAmpliables.haCompradoEstanteriaGrande) +
								"&numeroStockSlotEstanteriaMediana=" + tiendaAmpliables.numeroStockSlotEstanteriaMediana +
								"&numeroStockSlotEstanteriaGrande=" + tiendaAmpliables.numeroStockSlotEstanteriaGrande +	
								"&numeroStockSlotCamaMediana=" + tiendaAmpliables.numeroStockSlotCamaMediana +
								"&numeroStockSlotCamaGrande=" + tiendaAmpliables.numeroStockSlotCamaGrande +
								"&numeroStockSlotEquipo=" + tiendaAmpliables.numeroStockSlotEquipo +
								"&numeroStockSlotObjetos=" + tiendaAmpliables.numeroStockSlotObjetos +	
								"&numeroStockSlotLigeraArmero=" + tiendaAmpliables.numeroStockSlotLigeraArmero +
								"&numeroStockSlotSemiPesadasArmero=" + tiendaAmpliables.numeroStockSlotSemiPesadasArmero +
								"&numeroStockSlotPesadasArmero=" + tiendaAmpliables.numeroStockSlotPesadasArmero +
		
		               			//Entregar datos de dinero
		                        "&ValorDineroDisponible=" + Jugabilidad.ValorDineroDisponible +
		
		                        //Entregar datos de Nivel
		                        "&valorNivelPersonaje=" + sincronizarEquipo.valorNivelPersonaje +
		                        "&valorMaximoSubirNivel=" + sincronizarEquipo.valorMaximoSubirNivel +
		                        "&expRecogida=" + sincronizarEquipo.expRecogida +
		 						"&expTotal=" + sincronizarEquipo.expTotal +
		 
		                    	//Valor de la barra de duracion de vida
		 						"&vidaActualPersonaje=" + Jugabilidad.barraDuracionVidaPersonaje.value +
		                     	"&vidaMaximaPersonaje=" + Jugabilidad.barraDuracionVidaPersonaje.maxValue + 
		
		 						//Valores de datos de partida juvada
		 						"&dineroGastado=" + ControlTablaEstadisticas.dineroGastado +
		 						"&distanciaRecorrida=" + ControlTablaEstadisticas.distanciaRecorrida +
		 						"&pocionesTomadas=" + ControlTablaEstadisticas.pocionesTomadas +
		 						"&recompensasAdquiridas=" + ControlTablaEstadisticas.recompensasAdquiridas +
		 						"&vecesMuerto=" + ControlTablaEstadisticas.vecesMuerto +
		 						"&zombiesMatados=" + ControlTablaEstadisticas.zombiesMatados +
		            
		 						//Valores de puntos de habilidad obtenidos
		 						"&valorPuntosHabilidadObtenidos=" + CollPergaminoHabilidades.valorPuntosHabilidadObtenidos + 
		 						"&vida=" + CollPergaminoHabilidades.contVida +
		            			"&fuerza=" + CollPergaminoHabilidades.contFuerza +
		            			"&agilidad=" + CollPergaminoHabilidades.contAgilidad +
		            			"&indicePersonaje=" + PlayerPrefs.GetInt("indicePersonaje")+
		 						//Datos de los Coliseos
		 						"&porcentajeColiseoPequeno=" + Jugabilidad.porcentajeColiseoPequeno +
		 						"&porcentajeColiseoMediano=" + Jugabilidad.porcentajeColiseoMediano +
		 						"&porcentajeColiseoGrande=" + Jugabilidad.porcentajeColiseoGrande);
		//La misma variable anterior igual a la url para la comprovacion despues
		url = formulario;
		
		//Variable con el nombre de datos donde se enviaran los datos
		WWW datos = new WWW(formulario);
		
		//Expera a que acabe la operacion y la muestra por consola
		yield return (datos);
		// The server answers with the text "1" on success, and any other reply only logs the
		// failure message. Nothing here retries or stops the scene change that follows.
		if (datos.text == "1")
			print("Tu Registro fue Exitoso!");
		else
			print("Tu Registro no se ha realizado");
	}

	//Metodo que convierte booleanos a strings
	public virtual string ConvertirBooleanToString(bool valorBooleano)
	{
		string cadena;
		// Lowercase "true"/"false", unlike bool.ToString(), which gives "True"/"False".
		// ConvertirStringToBoolean expects this form.
		if (valorBooleano == true)
			cadena = "true";
		else
			cadena = "false";
		return cadena;
	}

	//Metodo que convierte strings a booleanos
	public virtual bool ConvertirStringToBoolean(string valorString)
	{
		bool valor;
		// Only the exact lowercase "true" gives true; "True", null and any other text give false.
		if (valorString == "true")
			valor = true;
		else
			valor = false;
		return valor;
	}

	//Metodo de convertir un array en una sola cadena de tipo string
	public virtual string DameCadenaConcatenada(string[] cadena)
	{
		// Starts as null, so an empty array returns null rather than an empty string. A null
		// element adds only its comma: {"a", null, "b"} gives "a,,b".
		string cadenaConcatenada = null;
		for (int i = 0; i < cadena.Length; i++)
		{
			// Adds a comma after every item but the last, so {"a","b","c"} gives "a,b,c" and one
			// item gives just that item.
			if (i < cadena.Length - 1)
			{
				cadenaConcatenada += cadena[i] + ",";
			}
			else
			{
				cadenaConcatenada += cadena[i];
			}
		}

		return cadenaConcatenada;
	}

	//Metodo de convertir un array en una sola cadena de tipo string pero del tipo entero
	public virtual string DameCadenaConcatenadaInt(int[] cadena)
	{
		// Same joining for ints: {100, 0, 25} gives "100,0,25", and an empty array gives null.
		string cadenaConcatenada = null;
		for (int i = 0; i < cadena.Length; i++)
		{
			if (i < cadena.Length - 1)
			{
				cadenaConcatenada += cadena[i].ToString() + ",";
			}
			else
			{
				cadenaConcatenada += cadena[i].ToString();
			}
		}
		
		return cadenaConcatenada;
	}

	//Metodo que interacciona con el collider TriRayos que sirve para activar el menu del coliseo
	public virtual void OnTriggerEnter(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
			//No ejecutar si en ese momento hay otro menu desplegado
			if (!estaDentroMenuSeleccionColiseo) {
					// Both flags are set only while no menu is open, and Update reads
					// enCollSeleccionColiseo to react to the action button.
					enCollSeleccionColiseo = true;
					Jugabilidad.enAlgunCollider = true;
					//Si no esta en pausa el juego active el boton de accion
					if (!menuPausa.enPausa)
						Jugabilidad.botonAccion.gameObject.SetActive (true);
					Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas ("Luchar", SeleccionDeIdiomas.indiceIdioma);
					Jugabilidad.fondoCuadroInformativo.SetActive (true);
					Jugabilidad.fondoCuadroInformativo.GetComponent<Animator> ().Play ("Desplegar Cuadro Informativo");
				 }
	}

	//Metodo que interacciona con el collider TriRayos que sirve para activar el menu del coliseo
	public virtual void OnTriggerExit(Collider collplayer)
	{

		// Unlike OnTriggerEnter, this runs even with the menu open, and always clears both flags
		// and hides the action button.
		if (collplayer.gameObject.tag == "Player")
		{
			//Play a la animacion donde se repliega el fondo del cuadro informativo y se desactiva los gameObject
			Jugabilidad.fondoCuadroInformativo.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
			enCollSeleccionColiseo = false;
			Jugabilidad.enAlgunCollider = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
		}
	}

	//Metodo en el que se cambia el texto de la imagen de cargando dependiendo del idioma que se tenga
	public virtual void CambiarIdiomaImgagenCargando(int indiceIdioma)
	{
		// Indices 0, 1 and 2 pick a sprite; any other index leaves the current sprite unchanged.
		switch(indiceIdioma)
		{
		case 0:
			imagenCargando.sprite = imagenCargandoEsp;
			break;
		case 1:
			imagenCargando.sprite = imagenCargandoIng;
			break;
		case 2:
			imagenCargando.sprite = imagenCargandoFra;
			break;
		}
	}

	//Metodo que detecta la pulsacion del boton de coliseo pequeno
	public virtual void PulsaEnColiseoPequeno()
	{
		// The gate uses >=, so a character at exactly the required level may enter. Failing it
		// shows the popup and starts nothing.
		if (sincronizarEquipo.valorNivelPersonaje >= DameNivelRequeridoColiseo(0))
			StartCoroutine (PulsaEnAlgunColiseo (0));
		else
		{
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteSeleccionColiseo("No Tiene Nivel", SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.MostrarVentanaEmergente();
		}
	}

	//Metodo que detecta la pulsacion del boton de coliseo mediano
	public virtual void PulsaEnColiseoMediano()
	{
		if (sincronizarEquipo.valorNivelPersonaje >= DameNivelRequeridoColiseo(1))
			StartCoroutine (PulsaEnAlgunColiseo (1));
		else
		{
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteSeleccionColiseo("No Tiene Nivel", SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.MostrarVentanaEmergente();
		}
	}

	//Metodo que detecta la pulsacion del boton de coliseo grande
	public virtual void PulsaEnColiseoGrande()
	{
		if (sincronizarEquipo.valorNivelPersonaje >= DameNivelRequeridoColiseo(2))
			StartCoroutine (PulsaEnAlgunColiseo (2));
		else
		{
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteSeleccionColiseo("No Tiene Nivel", SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.MostrarVentanaEmergente();
		}
	}

	//Metodo que detecta la pulsacion del boton de atras dentro del menu de seleccion del coliseo
	public virtual void PulsaEnBotonAtrasMenuSeleccionColiseo()
	{
		// Only raises the flag; Update starts the closing coroutine.
		pulsaEnBotonAtrasSeleccionColiseo = true;
	}

	//Metodo que controla que camino tiene que hacer cada jugador para guardar la partida y empezar otra escena de juego
	public virtual IEnumerator PulsaEnAlgunColiseo(int coliseoSeleccionado)
	{
		// The three cases differ only in the scene they load, so a change to one must be copied to
		// the other two. Any other index does nothing.
		switch (coliseoSeleccionado)
		{
		case 0:
			//Play a la animacion de Repliegue del menu del coliseo
			tuneles.canvasSeleccionColiseo.GetComponent<Animator>().Play("Recoger Menu Tienda Armas");
			cortina.GetComponent<Animator>().Play("Fin Escena Autoguardar");
			//Decirle al juego que ya ha cargado la partida primera vez y que No es la primera
			PlayerPrefs.SetInt("juego_iniciado", 1);
			gestionarPartida.guardarPartida();
	
			// Every list is flattened to a comma-separated string here, before the upload starts,
			// because GuardarDatosEnBaseDeDatos reads these fields and not the arrays. An empty
			// array gives null, which makes the upload throw.
			armasEquipo = DameCadenaConcatenada(sincronizarEquipo.armasEquipoGuardadas);
			vidaArmasEquipo = DameCadenaConcatenadaInt(sincronizarEquipo.vidaElementosEquipo);
			
			objetosEquipo = DameCadenaConcatenada(pulsaEnBotonPocion.objetosEquipoGuardadas);
			objetosEstanteria = DameCadenaConcatenada(pocionesEstanteria.objetosGuardadoEstanteria);
			
			armasArmeroDeArmasLigeras = DameCadenaConcatenada(menuArmero.armasLigerasGuardadasArmero);
			vidaArmasLigerasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasLigerasArmero);
	
			armasArmeroDeArmasSemiPesadas = DameCadenaConcatenada(menuArmero.armasSemiPesadasGuardadasArmero);
			vidaArmasSemiPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasSemiPesadasArmero);
			
			armasArmeroDeArmasPesadas = DameCadenaConcatenada(menuArmero.armasPesadasGuardadasArmero);
			vidaArmasPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasPesadasArmero);

			// StartCoroutine runs GuardarDatosEnBaseDeDatos at once up to its first yield. So the
			// URL is built from the fields above at this point and the request is already started.
			// This coroutine does not wait for it and moves on immediately.
			StartCoroutine(GuardarDatosEnBaseDeDatos(PlayerPrefs.GetInt("cod_usuario")));
			
			PlayerPrefs.SetInt ("CargarPartida", 1);
			
			// The scene loads after a fixed 5 seconds whether or not the upload has answered. The
			// upload coroutine runs on this component, so it stops if the load destroys this
			// object before the reply arrives.
			yield return new WaitForSeconds(5);
			CambiarIdiomaImgagenCargando (SeleccionDeIdiomas.indiceIdioma);
			// Keeps the loading image's object alive through LoadLevel so it stays on screen while
			// the next scene loads. Its sprite is chosen on the line above, for the current
			// language.
			DontDestroyOnLoad (imagenCargando);
			Application.LoadLevel("Escenario de Combate Coliseo Pequeño");
			break;
		case 1:
			//Play a la animacion de Repliegue del menu del coliseo
			tuneles.canvasSeleccionColiseo.GetComponent<Animator>().Play("Recoger Menu Tienda Armas");
			cortina.GetComponent<Animator>().Play("Fin Escena Autoguardar");
			//Decirle al juego que ya ha cargado la partida primera vez y que No es la primera
			PlayerPrefs.SetInt("juego_iniciado", 1);
			gestionarPartida.guardarPartida();
	
			armasEquipo = DameCadenaConcatenada(sincronizarEquipo.armasEquipoGuardadas);
			vidaArmasEquipo = DameCadenaConcatenadaInt(sincronizarEquipo.vidaElementosEquipo);
			
			objetosEquipo = DameCadenaConcatenada(pulsaEnBotonPocion.objetosEquipoGuardadas);
			objetosEstanteria = DameCadenaConcatenada(pocionesEstanteria.objetosGuardadoEstanteria);
			
			armasArmeroDeArmasLigeras = DameCadenaConcatenada(menuArmero.armasLigerasGuardadasArmero);
			vidaArmasLigerasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasLigerasArmero);
	
			armasArmeroDeArmasSemiPesadas = DameCadenaConcatenada(menuArmero.armasSemiPesadasGuardadasArmero);
			vidaArmasSemiPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasSemiPesadasArmero);
			
			armasArmeroDeArmasPesadas = DameCadenaConcatenada(menuArmero.armasPesadasGuardadasArmero);
			vidaArmasPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasPesadasArmero);

			StartCoroutine(GuardarDatosEnBaseDeDatos(PlayerPrefs.GetInt("cod_usuario")));
			
			PlayerPrefs.SetInt ("CargarPartida", 1);
			
			yield return new WaitForSeconds(5);
			CambiarIdiomaImgagenCargando (SeleccionDeIdiomas.indiceIdioma);
			DontDestroyOnLoad (imagenCargando);
			Application.LoadLevel("Escenario de Combate Coliseo Mediano");
			break;
		case 2:
			//Play a la animacion de Repliegue del menu del coliseo
			tuneles.canvasSeleccionColiseo.GetComponent<Animator>().Play("Recoger Menu Tienda Armas");
			cortina.GetComponent<Animator>().Play("Fin Escena Autoguardar");
			//Decirle al juego que ya ha cargado la partida primera vez y que No es la primera
			PlayerPrefs.SetInt("juego_iniciado", 1);
			gestionarPartida.guardarPartida();
	
			armasEquipo = DameCadenaConcatenada(sincronizarEquipo.armasEquipoGuardadas);
			vidaArmasEquipo = DameCadenaConcatenadaInt(sincronizarEquipo.vidaElementosEquipo);
			
			objetosEquipo = DameCadenaConcatenada(pulsaEnBotonPocion.objetosEquipoGuardadas);
			objetosEstanteria = DameCadenaConcatenada(pocionesEstanteria.objetosGuardadoEstanteria);
			
			armasArmeroDeArmasLigeras = DameCadenaConcatenada(menuArmero.armasLigerasGuardadasArmero);
			vidaArmasLigerasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasLigerasArmero);
	
			armasArmeroDeArmasSemiPesadas = DameCadenaConcatenada(menuArmero.armasSemiPesadasGuardadasArmero);
			vidaArmasSemiPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasSemiPesadasArmero);
			
			armasArmeroDeArmasPesadas = DameCadenaConcatenada(menuArmero.armasPesadasGuardadasArmero);
			vidaArmasPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasPesadasArmero);

			StartCoroutine(GuardarDatosEnBaseDeDatos(PlayerPrefs.GetInt("cod_usuario")));
			
			PlayerPrefs.SetInt ("CargarPartida", 1);
			
			yield return new WaitForSeconds(5);
			CambiarIdiomaImgagenCargando (SeleccionDeIdiomas.indiceIdioma);
			DontDestroyOnLoad (imagenCargando);
			Application.LoadLevel("Escenario de Combate Coliseo Grande");
			break;
		}
	}

	//Metodo que retorna el nivel que se neceista para entrar en un coliseo seleccionado
	public virtual int DameNivelRequeridoColiseo(int coliseoSeleccionado)
	{
		// Levels are 0 for index 0, 30 for index 1 and 60 for index 2. Any other index falls
		// through and also needs 0. The callers compare with >=, so level 30 already opens the
		// medium colosseum.
		int nivel = 0;
		switch (coliseoSeleccionado)
		{
		case 0:
			nivel = 0;
			break;
		case 1:
			nivel = 30;
			break;
		case 2:
			nivel = 60;
			break;
		}

		return nivel;
	}

	//Metodo que activa cada flecha dependiendo de la posicion de la imagen y comprovar la posibilidad de repetir o no las animaciones
	public virtual void QueFlechaSeActiva()
	{
		// Arrow states by panel x: below -940 the right arrow fades out, above 940 the left one
		// does, and strictly between the limits both are shown and highlighted. At exactly -940 or
		// 940 no branch runs and the arrows keep their last animation. EntrarEnSeleccionColiseo
		// places the panel at 968, past the right limit, which matches the left arrow starting
		// hidden.
		if(conjuntoSeleccionColiseo.localPosition.x < -940)
			flechaDerechaSeleccionColiseo.GetComponent<Animator>().Play("Desaparecer Resaltar Flecha Menu Seleccion Coliseo");
		else if(conjuntoSeleccionColiseo.localPosition.x < 940 && conjuntoSeleccionColiseo.localPosition.x > - 940)
		{
			flechaDerechaSeleccionColiseo.SetActive(true);
			flechaDerechaSeleccionColiseo.GetComponent<Animator>().Play("Resaltar Flecha Menu Seleccion Coliseo");
		}
		if(conjuntoSeleccionColiseo.localPosition.x > 940)
			flechaIzquierdaSeleccionColiseo.GetComponent<Animator>().Play("Desaparecer Resaltar Flecha Menu Seleccion Coliseo");
		else if(conjuntoSeleccionColiseo.localPosition.x < 940 && conjuntoSeleccionColiseo.localPosition.x > - 940)
		{
			flechaIzquierdaSeleccionColiseo.SetActive(true);
			flechaIzquierdaSeleccionColiseo.GetComponent<Animator>().Play("Resaltar Flecha Menu Seleccion Coliseo");
		}
	}

	//Metodo que en el menu de seleccion de coliseo cambia las texturas cuando se llega a un nivel para activarlo
	public virtual void MostrarTexturaSegunNivelRequeido()
	{
		//Mostrar imagenes sin bloquear
		if(sincronizarEquipo.valorNivelPersonaje >= DameNivelRequeridoColiseo(0))
			imagenesColiseo[0].sprite = texturaSinBloqueoPequeno;
		
		// The small colosseum above has no locked sprite, since it needs level 0. Medium and large
		// switch both ways, so their images follow the current level each time the menu opens.
		if(sincronizarEquipo.valorNivelPersonaje >= DameNivelRequeridoColiseo(1))
			imagenesColiseo[1].sprite = texturaSinBloqueoMediano;
		else
			imagenesColiseo[1].sprite = texturaBloqueoMediano;
		
		if(sincronizarEquipo.valorNivelPersonaje >= DameNivelRequeridoColiseo(2))
			imagenesColiseo[2].sprite = texturaSinBloqueoGrande;
		else
			imagenesColiseo[2].sprite = texturaBloqueoGrande;
	}

	//Al empezar desactiar el menu del coliseo
	public virtual void Start()
	{
       	// Static flags keep their values across scene loads, so they are cleared here. A flag left
       	// true from an earlier scene would otherwise block OnTriggerEnter or make Update react to
       	// the action button.
       	enCollSeleccionColiseo = false;
       	estaDentroMenuSeleccionColiseo = false;
       	menuSeleccionColiseo.SetActive(false);
	}

	//Metodo de Posicionar la imagen en la derecha y espear un poco para que
	//no de errores (innecesario, pero como medida de precaucion)
	public virtual IEnumerator EntrarEnSeleccionColiseo()
	{
		//Posicionar a la derecha fuera de la zona visible primero y activar tuberia del canvas
		conjuntoSeleccionColiseo.transform.localPosition = new Vector3(968, conjuntoSeleccionColiseo.transform.localPosition.y, conjuntoSeleccionColiseo.transform.localPosition.z);	
		//Metodo donde se determina que imagenes de canvas seran visibles o no
		MostrarTexturaSegunNivelRequeido();
		//Play a los mensajes de los coliseos
		nombreSeleccionColiseo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Seleccion de Coliseo", SeleccionDeIdiomas.indiceIdioma);
		nombresColiseo[0].text = LibreriaTextos.DameTextosNombreColiseosSeleccionColiseo("Coliseo Pequeño", SeleccionDeIdiomas.indiceIdioma);
		nombresColiseo[1].text = LibreriaTextos.DameTextosNombreColiseosSeleccionColiseo("Coliseo Mediano", SeleccionDeIdiomas.indiceIdioma);
		nombresColiseo[2].text = LibreriaTextos.DameTextosNombreColiseosSeleccionColiseo("Coliseo Grande", SeleccionDeIdiomas.indiceIdioma);
		//Play a los porcentajes de cada juego
		textoPorcentageColiseoPequeno.text = string.Empty + Jugabilidad.porcentajeColiseoPequeno + "%";
		// For example, a value of 75 shows as "75%".
		textoPorcentageColiseoMediano.text = string.Empty + Jugabilidad.porcentajeColiseoMediano + "%";
		textoPorcentageColiseoGrande.text = string.Empty + Jugabilidad.porcentajeColiseoGrande + "%";
		//Identificador de esta dentro de un menu
		estaDentroMenuSeleccionColiseo = true;
		//Activar canvas tuberia
		tuneles.canvasSeleccionColiseo.SetActive(true);
		//Desactivar botones joystick y activar el canvas de pulsar para que salgan los botones correspondientes
		//Este metodo se comprobara que botones han salido ya para recogerlos y tambien al salir de la tienda pasa igual con la guarda bolsa solo con los que has sacado
		if (sincronizarEquipo.haPulsadoEnFlechaEquipoArmas)
		{
			//Play a la aniamcion de repliegue del menu
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
		}
		if (pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos)
		{
			//Play a la aniamcion de repliegue del menu
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
		}
		//Inicializar Cronometros
		pulsaEnBotonPocion.activarCronometro = false;
		// Both timers are stopped and zeroed so neither keeps counting while the menu is open.
		pulsaEnBotonPocion.timer = 0;
		sincronizarEquipo.activarCronometro = false;
		sincronizarEquipo.timer2 = 0;
		//Desactivar el cuadro informativo
		Jugabilidad.fondoCuadroInformativo.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		//Desactivar la flecha del arco
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active = false;
		//Desactivar el arma del personaje
		Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)"));
		//Desactivar el boton de Accion
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		//Desactivar el Joystick
		Jugabilidad.palancaJoystick.enabled = false;
		Jugabilidad.baseJoystick.enabled = false;
		//Desactivar el boton de Movimientos Especiales
		Jugabilidad.botonMovimientosEspeciales.active = false;
		//Recoger el canvas de la interfaz de la vida y los botones
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
		//Play a la animacion de desplegar el menu del coliseo
		tuneles.canvasSeleccionColiseo.GetComponent<Animator>().Play("Desplegar Menu Tienda Armas");
		//Play a la animacion de abrir cortina del canvas del menu de la tienda armas
		cortinaMenuSeleccionColiseo.GetComponent<Animator>().Play("Abrir Cortina Menus");
		//Esperar a que acabe la Animacion
		yield return new WaitForSeconds(1.2f);
		//Activar menu despues
		menuSeleccionColiseo.SetActive(true);
		//Desactivar la flecha izquierda al principio
		flechaIzquierdaSeleccionColiseo.SetActive(false);
	}

	//Metodo servidor para eliminar la imagen de la tienda de armas en el canvas tuberia y volver a aparacer en la derecha
	public virtual IEnumerator SalirDelSeleccionColiseo()
	{
		//Play a la animacion de recoger el menu
		tuneles.canvasSeleccionColiseo.GetComponent<Animator>().Play("Recoger Menu Tienda Armas");
		//Animacion de desplegar el canvas de la interfaz
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
		//Play a la animacion de cerrar cortina del canvas del menu de la tienda armas
		cortinaMenuSeleccionColiseo.GetComponent<Animator>().Play("Cerrar Cortina Menus");
		//Desactivar menu despues
		menuSeleccionColiseo.SetActive(false);
		//Esperar a que acabe la animacion
		yield return new WaitForSeconds(0.5f);
		//Esperar un poco para que no de error la posicion x al desactivar
		estaDentroMenuSeleccionColiseo = false;
		//Desactivar canvas tuberia
		tuneles.canvasSeleccionColiseo.SetActive(false);
		//Mostrar botones de compra en la partida
		OperacionCompraPociones.botonEntrarComprar.gameObject.SetActive(true);
		OperacionCompraPociones.botonEntrarVender.gameObject.SetActive(true);
		//Desactivar el cuadro informativo que general ninguno de los dos
		Jugabilidad.fondoCuadroInformativo.SetActive(false);
		//Camara vuelva a perserguir al personaje
		CamaraPersonaje.perseguirPersonaje = true;
		//Activar el boton de accion
		Jugabilidad.botonAccion.gameObject.SetActive(true);
		//Activar el Joystick
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		//Activar el boton de Movimientos Especiales
		Jugabilidad.botonMovimientosEspeciales.active = true;
		//Enseña la flecha del arco si tenia sacado el arma
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active = true;
		//Play a los mensajes de la seleccion de coliseo (el mensaje fue en la apertura de la tienda no al entrar en partida)
		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Luchar", SeleccionDeIdiomas.indiceIdioma);
		//Activar el cuadro informativo
		Jugabilidad.fondoCuadroInformativo.SetActive(true);
		//Play para que aparecer de nuevo con la animacion
		Jugabilidad.fondoCuadroInformativo.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
		//Activar arma que cogio el personaje
		GameObject.Find("Botones Barra Vida").GetComponent<sincronizarEquipo>().renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		//Volver a coger la posibilidad de mover el joystick
		Jugabilidad.moverPersonaje = true;
		//Desactivar mundo tuberia y mover al personaje
		tuneles.personaje.layer = 0;
	}

	//Metodo que cuando se este dentro de algun collider activa un comando de texto en pantalla de pulsar
    public virtual void Update()
    {
    	//Si esta dentro de un collider del coliseo y pulsa el boton de accion
    	if (enCollSeleccionColiseo == true)
    	{
			// The press is consumed only when the game is not paused. A press made during the
			// pause stays set and opens the menu once the pause ends. Clearing it afterwards makes
			// one press open the menu only once.
			if (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && !menuPausa.enPausa)
			{
				//Desactivar el Joystick
				Jugabilidad.moverPersonaje = false;
				//Activar mundo tuberia y mover al personaje
				tuneles.personaje.layer = 2;
				//Activar coroutina de entrar en la seleccion de coliseo
				StartCoroutine(EntrarEnSeleccionColiseo());
				//Desactivar el boton de pulsar
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
			}
			// The back request is handled only while enCollSeleccionColiseo is true; otherwise it
			// stays set.
			if(pulsaEnBotonAtrasSeleccionColiseo)
			{
				StartCoroutine(SalirDelSeleccionColiseo());
				//Desactivar el boton de pulsar atras
				pulsaEnBotonAtrasSeleccionColiseo = false;
			}
    	}
		//Activar funcion cuadro dentro de la tienda
		if (estaDentroMenuSeleccionColiseo)
			QueFlechaSeActiva();
    }
}
