using UnityEngine;
using System.Collections; 		//Esto sirve para poder utilizar el system.collections y poder utilizar IEnumerator y poder poner en espera las corrutinas de una manera sencilla 
using UnityEngine.UI; 

[System.Serializable]
public class entrarEnColliderGuardar : MonoBehaviour {

//Variables para poder gestionar la base de datos
	private string paginaGuadarDatosEnBaseDeDatos = "http://partidas.example/GuardarDatosPatida.php";
	private string paginaBorrarDatosEnBaseDeDatos = "http://partidas.example/BorrarDatosPartida.php";

	private string seguridad = "YOUR_API_KEY";

	/// <summary>
	/// Static, so every instance shares one flag. Update only reacts to the action button while it
	/// is true, and the last trigger entered or exited decides its value.
	/// </summary>
	public static bool enCollGuardar = false;					//Esta variable sirve para dependiendo de si esta en algun collider de puerta al recibir un hit actuar dependiendo de lo que diga esta variable

	public bool mostrarMenuGuardar;							//Esta varible sirve para comprobar si se pulsa el boton de accion y si esta en algun collider de alguna tienda que muestre la interfaz de la tienda correspondiente				
	public bool puedoGuardar;									//Variable booleana para ver si puede guardar

	public bool moverCamaraAGuardar;							//Variable que me indica si debe mover la camara a la tienda de pociones
	public bool resetearJoystick;								//Cuando resetearJoystick sea true, quiere decir que hay que quitar los movimientos especiales si ya ha salido de la tienda
	public bool haPulsadoEnBotonAtrasMenuGuardar;				//Esta variable es la encargada de mnos gestionar si debe reproducirse la animacion de volver al principio del juego cuando se esta en la escena principal
	/// <summary>
	/// Remembers which action the confirmation menu refers to: true for save, false for delete.
	/// HaPulsadoEnSi, HaPulsadoEnNo and mostrarDatosGuardadosBorrados all branch on it, so it must
	/// be set before the confirm menu is shown.
	/// </summary>
	public bool estaEnMenuGuardarPartida;						//Esta variable sirve para saber si estas en el botones de guardar partida de guardado

	public GameObject menuGuardarOBorrar;						//Variable que tiene el canvas del menu de guardar o borrar partida en guardado
	public GameObject menuConfirmarGuardarOBorrar;				//Esta variable sirve para ve un menu de confirmacion de guardar o gorrar partida

	public GameObject virus;										//Variable que tiene el panel por donde se mueve el virus
	public UnityEngine.UI.Image imagenGuardando;					//Variable con la imagen de guardando o borrando
	public GameObject pergamino;									//Variable que contendra el panel del pergamino en español donde estan las preguntas y respuestas y los datos del jugador en la parte derecha de la escena

	public Sprite imagenGuardandoEsp;							//Esta variable sirve para gestionar el sprite que tendra guardando en el idioma Español
	public Sprite imagenGuardandoIng;							//Esta variable sirve para gestionar el sprite que tendra guardando en el idioma Inglés
	public Sprite imagenGuardandoFra;							//Esta variable sirve para gestionar el sprite que tendra guardando en el idioma Frances

	public Sprite imagenBorrandoEsp;								//Esta variable sirve para gestionar el sprite que tendra borrando en el idioma Español
	public Sprite imagenBorrandoIng;								//Esta variable sirve para gestionar el sprite que tendra borrando en el idioma Inglés
	public Sprite imagenBorrandoFra;								//Esta variable sirve para gestionar el sprite que tendra borrando en el idioma Frances


	public UnityEngine.UI.Text textoGuardar;						//Esta variable sirve para gestionar el sprite que tendra guardando en el idioma seleccionado
	public UnityEngine.UI.Text textoBorrar;						//Esta variable sirve para gestionar el sprite que tendra borrando en el idioma seleccionado

	public UnityEngine.UI.Button botonAtrasMenuGuardar;			//Esta variable sirve para accedes a la imagen del boton

	public UnityEngine.UI.Image fondoBotonAtrasMenuGuardar;		//Esta variable sirve para gestionar la imagen del boton de volver a menus atras del menu de la tienda de pociones despues de pulsar en el y volverlo a mostrar
	public UnityEngine.UI.Text textoConfirmarGuardarOBorrar;		//Esta variable sirve para cambiar el texto de la confirmacion de guardar o borrar la partida
	public UnityEngine.UI.Text textoPartidaGuardadaCorrectamente;//Esta variable sirve para mostrar un texto cuando se a guardado la partida o se ha borrado

	public Transform posicionCamaraGuardar;						//Esta variable sirve para gestionar la posicion de la camara de la tienda de objetos
	public Transform lookAtGuardar;								//Esta variables sirve para gestionar el lookAt de la camara de la tienda de objetos

	public float valor_vida;  				//variable para implementar a php para enviar al jugador 

	public int juego_iniciado;

	/// <summary>
	/// These list strings are filled in mostrarDatosGuardadosBorrados just before the save request
	/// is started. Until then they are null.
	/// </summary>
	private string armasEquipo;
	private string vidaArmasEquipo;
	private string objetosEquipo;
	private string objetosEstanteria;
	private string armasArmeroDeArmasLigeras;
	private string vidaArmasLigerasArmero;
	private string armasArmeroDeArmasSemiPesadas;
	private string vidaArmasSemiPesadasArmero;
	private string armasArmeroDeArmasPesadas;
	private string vidaArmasPesadasArmero;

	public string url;



	public void Start () {
	  	enCollGuardar = false;										//Al principio no estaremos en el collider de la puerta del castillo
	  	puedoGuardar = false;										//Variable booleana para ver si puede guardar
	  	moverCamaraAGuardar = false;								//Al principio no debe mover la camara al collider de la tienda de objetos

	  	menuGuardarOBorrar.SetActive(false);						//Al principio desactivamos el menu de guardar o borrar
	  	menuConfirmarGuardarOBorrar.SetActive(false);				//Al principio desactivamos el menu de confirmar guardar o borrar
	  	textoPartidaGuardadaCorrectamente.gameObject.SetActive(false);//Al principio desactivamos el texto de partida guardada o borrada

	  	textoGuardar.text = LibreriaTextos.DameTextosMenuGuardarBorrarPartidaIdiomas
	  		("Texto Guardar",SeleccionDeIdiomas.indiceIdioma);
	  	textoBorrar.text = LibreriaTextos.DameTextosMenuGuardarBorrarPartidaIdiomas
	  		("Texto Borrar",SeleccionDeIdiomas.indiceIdioma);

	  	resetearJoystick = false;
	}


	/// <summary>
	/// Sends every saved value as query parameters in one GET URL. It must run only after the list
	/// strings above have been built; while they are null, the Replace calls throw
	/// NullReferenceException.
	/// </summary>
	public IEnumerator GuardarDatosEnBaseDeDatos(int cod_usuario) {

		string formulario =
			paginaGuadarDatosEnBaseDeDatos+"?"
			+"cod_usuario="+cod_usuario					
			+"&key="+seguridad							

			+"&tamanoMaximoArmasEquipo="+sincronizarEquipo.armasEquipoGuardadas.Length
			+"&tamanoMaximoBolsaArmas="+sincronizarEquipo.bolsaArmas.rect.width
			+"&armaSeleccionado="+sincronizarEquipo.armaSeleccionado

			+"&armasEquipo="+armasEquipo.Replace(" ", "%20")
			+"&vidaArmasEquipo="+vidaArmasEquipo.Replace(" ", "%20")

			+"&tamanoMaximoObjetosEquipo="+pulsaEnBotonPocion.objetosEquipoGuardadas.Length
			+"&tamanoMaximoBolsaObjetos="+pulsaEnBotonPocion.bolsaObjetos.rect.width

			+"&objetosEquipo="+objetosEquipo.Replace(" ", "%20")

			+"&tamanoMaximoObjetosEstanteria="+pocionesEstanteria.objetosGuardadoEstanteria.Length
			+"&objetosEstanteria="+objetosEstanteria.Replace(" ", "%20")
//.............Armas ligeras en Armero
			+"&tamanoMaximoArmeroArmasLigeras="+menuArmero.armasLigerasGuardadasArmero.Length
			+"&armasArmeroDeArmasLigeras="+armasArmeroDeArmasLigeras.Replace(" ", "%20")
			+"&vidaArmasLigerasArmero="+vidaArmasLigerasArmero.Replace(" ", "%20")
//.............Armas SemiPesadas en Armero
			+"&tamanoMaximoArmeroArmasSemiPesadas="+menuArmero.armasSemiPesadasGuardadasArmero.Length
			+"&armasArmeroDeArmasSemiPesadas="+armasArmeroDeArmasSemiPesadas.Replace(" ", "%20")
			+"&vidaArmasSemiPesadasArmero="+vidaArmasSemiPesadasArmero.Replace(" ", "%20")

//.............Armas Pesadas en Armero
			+"&tamanoMaximoArmeroArmasPesadas="+menuArmero.armasPesadasGuardadasArmero.Length
			+"&armasArmeroDeArmasPesadas="+armasArmeroDeArmasPesadas.Replace(" ", "%20")
			+"&vidaArmasPesadasArmero="+vidaArmasPesadasArmero.Replace(" ", "%20")
//...................
			+"&numSlotEquipo="+tiendaAmpliables.numSlotEquipo				//Seria el numero de armas manejables en el jugador
			+"&numSlotObjetos="+tiendaAmpliables.numSlotObjetos				//Seria el numero de objetos manejables en el jugador
			+"&numSlotLigeroArmero="+tiendaAmpliables.numSlotLigeraArmero			//Seria el numero de objetos manejables en el jugador
			+"&numSlotSemiPesadaArmero="+tiendaAmpliables.numSlotSemiPesadaArmero			//Seria el numero de objetos manejables en el jugador
			+"&numSlotPesadaArmero="+tiendaAmpliables.numSlotPesadaArmero			//Seria el numero de objetos manejables en el jugador
			+"&numSlotEstanteria="+tiendaAmpliables.numSlotEstanteria		//Seria el tama;o de la estanteria de la de la tienda de objetos
			+"&haCompradoCamaMediana="+ConvertirBooleanToString(tiendaAmpliables.haCompradoCamaMediana)	//Variable que me dice si has comprado la cama mediana
			+"&haCompradoCamaGrande="+ConvertirBooleanToString(tiendaAmpliables.haCompradoCamaGrande)	//Variable que me dice si has comprado la cama grande
			+"&haCompradoEstanteriaMediana="+ConvertirBooleanToString(tiendaAmpliables.haCompradoEstanteriaMediana)	//Variable que me dice si has comprado la estanteria de objetos mediana
			+"&haCompradoEstanteriaGrande="+ConvertirBooleanToString(tiendaAmpliables.haCompradoEstanteriaGrande)	//Variable que me dice si has comprado la estanteria de objetos grande
			+"&numeroStockSlotEstanteriaMediana="+tiendaAmpliables.numeroStockSlotEstanteriaMediana	//Variable para saber cuantos slots libres me han quedado de estanteria mediana
			+"&numeroStockSlotEstanteriaGrande="+tiendaAmpliables.numeroStockSlotEstanteriaGrande	//Variable para saber cuantos slots libres me han quedado de estanteria grande
			+"&numeroStockSlotCamaMediana="+tiendaAmpliables.numeroStockSlotCamaMediana		//Variable para saber cuantos slots libres me han quedado de cama Mediana
			+"&numeroStockSlotCamaGrande="+tiendaAmpliables.numeroStockSlotCamaGrande		//Variable para saber cuantos slots libres me han quedado de cama Grande
			+"&numeroStockSlotEquipo="+tiendaAmpliables.numeroStockSlotEquipo				//Variable para saber cuantos slots libres me han quedado en equipo
			+"&numeroStockSlotObjetos="+tiendaAmpliables.numeroStockSlotObjetos				//Variable para saber cuantos slots libres me han quedado en objetos
			+"&numeroStockSlotLigeraArmero="+tiendaAmpliables.numeroStockSlotLigeraArmero
			+"&numeroStockSlotSemiPesadasArmero="+tiendaAmpliables.numeroStockSlotSemiPesadasArmero
			+"&numeroStockSlotPesadasArmero="+tiendaAmpliables.numeroStockSlotPesadasArmero
			+"&ValorDineroDisponible="+Jugabilidad.ValorDineroDisponible			//Variable que me diga cuanto dinero disponible tiene el jugeador

			+"&valorNivelPersonaje="+sincronizarEquipo.valorNivelPersonaje			//Esta variable sirve para tener guardado el valor del nivel del personaje
			+"&valorMaximoSubirNivel="+sincronizarEquipo.valorMaximoSubirNivel			//Esta variable sirve para tener guardado el valor del nivel maximo que puede subir el jugador
			+"&expRecogida="+sincronizarEquipo.expRecogida					//Esta variable sirve para tener guardado la exp recogida hasta el momento del jugador
			+"&expTotal="+sincronizarEquipo.expTotal						//Esta variable sirve para tener guardado la exp Total que llevaria el jugador para pasar de nivel

			+"&vidaActualPersonaje="+Jugabilidad.barraDuracionVidaPersonaje.value		//Esta variable sirve para tener guardado la vida actual del personaje
			+"&vidaMaximaPersonaje="+Jugabilidad.barraDuracionVidaPersonaje.maxValue		//Esta variable sirve para tener guardado la vida maxima del personaje

//Variables para los datos del jugador de la parte derecha de la pantalla

			+"&dineroGastado="+ControlTablaEstadisticas.dineroGastado		
			+"&distanciaRecorrida="+ControlTablaEstadisticas.distanciaRecorrida
			+"&pocionesTomadas="+ControlTablaEstadisticas.pocionesTomadas
			+"&recompensasAdquiridas="+ControlTablaEstadisticas.recompensasAdquiridas
			+"&vecesMuerto="+ControlTablaEstadisticas.vecesMuerto
			+"&zombiesMatados="+ControlTablaEstadisticas.zombiesMatados

//Variables para el pergamino de habilidades

			+"&valorPuntosHabilidadObtenidos="+CollPergaminoHabilidades.valorPuntosHabilidadObtenidos
			+"&vida="+CollPergaminoHabilidades.contVida
			+"&fuerza="+CollPergaminoHabilidades.contFuerza
			+"&agilidad="+CollPergaminoHabilidades.contAgilidad


			+"&indicePersonaje="+PlayerPrefs.GetInt("indicePersonaje")			//Variable para guardar el numero de personaje que el jugador a seleccionado para cagar su avatar en próximos login
//...............Gestionar % Coliseo

			+"&porcentajeColiseoPequeno="+Jugabilidad.porcentajeColiseoPequeno
			+"&porcentajeColiseoMediano="+Jugabilidad.porcentajeColiseoMediano
			+"&porcentajeColiseoGrande="+Jugabilidad.porcentajeColiseoGrande;

		// Keeps the last query built in a public field.
		url = formulario;
	
		//El WWW it es una grandisima variable que conjuga el concepto de Browser y HTTP GET y POST
		WWW datos = new WWW(formulario);
		// Yielding the WWW suspends this coroutine until the request ends. Only a reply of exactly
		// "1" counts as success; an error or any other text takes the failure branch. Either way,
		// only a log message results.
		yield return datos;
		if (datos.text =="1") 
			print ("Tu Registro fue Exitoso!");
		else
			print ("Tu Registro no se ha realizado");
 
 //...........Fin Gestionar BBDD  

	}


	/// <summary>
	/// Same request pattern as the save, with only the user code and the key.
	/// </summary>
	public IEnumerator BorrarDatosEnBaseDeDatos(int cod_usuario) {

		string formulario_ =
			paginaBorrarDatosEnBaseDeDatos+"?"
			+"cod_usuario="+cod_usuario					
			+"&key="+seguridad;						

		//El WWW it es una grandisima variable que conjuga el concepto de Browser y HTTP GET y POST
		WWW datos = new WWW(formulario_);
		yield return datos;
		if (datos.text =="1") 
			print ("Se ha borrado el registro");
		else
			print ("No Se ha borrado el registro");
 
 //...........Fin Gestionar BBDD  

	}


	/// <summary>
	/// Always lowercase, to match what ConvertirStringToBoolean accepts back.
	/// </summary>
	public string ConvertirBooleanToString(bool valorBooleano){			//Estos datos son para la base de datos en el servidor

	    if(valorBooleano==true){

	        return "true";        
	    }else{

	        return "false";  
	    }
	}

	/// <summary>
	/// Only the exact string "true" gives true; "True", null or anything else gives false.
	/// </summary>
	public bool ConvertirStringToBoolean(string valorString){				//Estos datos son para cuando accedes a los menus despues de autenticarte

	    if(valorString=="true"){
	        return true;
	    }else{
	        return false;
	    }
	}


	/// <summary>
	/// Joins the items with commas and no trailing comma, e.g. {"Espada","Arco","Escudo"} gives
	/// "Espada,Arco,Escudo". The buffer starts as null, so an empty array returns null, not an
	/// empty string. A null item adds nothing, leaving two commas in a row, and a null array
	/// throws.
	/// </summary>
	public string DameCadenaConcatenada(string[] cadena) {

		string bufferCadena = null;
        for(int i=0;i<(cadena.Length);i++){
        	if(i<cadena.Length-1){
        		bufferCadena = bufferCadena+cadena[i]+",";
        	}else{
        		bufferCadena = bufferCadena+cadena[i];
        	}
        }
        return bufferCadena;
	}

	/// <summary>
	/// Integer version of the same join, e.g. {100,75,0} gives "100,75,0". An empty array also
	/// returns null here.
	/// </summary>
	public string DameCadenaConcatenadaInt(int[] cadena) {

		string bufferCadena = null;
        for(int i=0;i<(cadena.Length);i++){
        	if(i<cadena.Length-1){
        		bufferCadena = bufferCadena+cadena[i].ToString()+",";
        	}else{
        		bufferCadena = bufferCadena+cadena[i].ToString();
        	}
        }
        return bufferCadena;
	}



	/// <summary>
	/// Both actions write to the same imagenGuardando. An action name other than
	/// "Guardando"/"Borrando", or an index outside 0 to 2, leaves the current sprite unchanged.
	/// </summary>
	public void CambiarIdiomaImgagenGuardadoBorrado(string nombreAccion,int indiceIdioma){		//Esta funcion sirve para cambiar la imagen de guardando a la correspondiente en el idioma seleccionado

		//Esta variable selecciona el nombre del canvas correspondiente a cambiar de idioma
		switch(nombreAccion){
			//En caso de que sea guardando partida...........
			case "Guardando":

				//En esta variable se aplican los cambios al texto correspondiente en el volor seleccionado en SeleccionDeIdiomas.indiceIdioma
				switch(indiceIdioma){					
					case 0: //Español
						imagenGuardando.sprite = imagenGuardandoEsp;
					break;

					case 1://Ingles
						imagenGuardando.sprite = imagenGuardandoIng;
					break;	

					case 2://Frances
						imagenGuardando.sprite = imagenGuardandoFra;
					break;	
				}
			break;

			//En caso de que sea borrando partida.........
			case "Borrando":

				//En esta variable se aplican los cambios al texto correspondiente en el volor seleccionado en SeleccionDeIdiomas.indiceIdioma
				switch(indiceIdioma){				
					case 0: //Español
						imagenGuardando.sprite = imagenBorrandoEsp;
					break;

					case 1://Ingles
						imagenGuardando.sprite = imagenBorrandoIng;
					break;	

					case 2://Frances
						imagenGuardando.sprite = imagenBorrandoFra;
					break;	
				}
			break;
		}
	}




	/// <summary>
	/// Only objects tagged "Player" count. The shared flags set here are what Update and the action
	/// button check afterwards.
	/// </summary>
	public void OnTriggerEnter(Collider collplayer){

//Hemos ido a la tienda de objetos	
		if(collplayer.gameObject.tag=="Player"){								//Si el el player quien colisiona con el personaje que se pong amadre (Invisible)

			Jugabilidad.fondoCuadroInformativo.SetActive(true);					//Activamos el gameObject fondoCuadro Informativo que es el panel que da informacio sobre donde estoy
	  		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas
	  			("Guardar Partida",SeleccionDeIdiomas.indiceIdioma);				//Cogele del componente Text el texto que corresponda de la lista de textos en la variable LibreriaTextos
	  		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");			//Reproduce la animacion de fondoCuadroInformativo de desplegar

	        enCollGuardar = true;						//Activamos la variable pork estamos e un collider y podemos pulsar o no el gameObject de entrar a la tienda
	        Jugabilidad.enAlgunCollider = true;			//Activamos la variable para que pueda procesar el el script de los collider que pulse
	        // This is reset to false on exit, so the action button only opens this menu while the
	        // player is inside the trigger.
	        EventosCortinasMenus.puedeActivarBotonAccion = true;					//Activamos la variable para que se pueda volver a entrar por el botonAccion despues de desplegar boton atras en el menu
	        Jugabilidad.botonAccion.gameObject.SetActive(true);						//Activamos el botonAccion
	    }

	}

	/// <summary>
	/// Undoes everything OnTriggerEnter turned on. It does not touch the save menu itself, which is
	/// closed through the back button.
	/// </summary>
	public void OnTriggerExit(Collider collplayer){

//Hemos salido de la tienda de objetos
		if(collplayer.gameObject.tag=="Player"){								//Si el player ha salido del personaje que se pone amadre (Collider invisible)

			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");			//Reproduce la animacion de fondoCuadroInformativo de recoger

	        enCollGuardar = false;						//Desactivamos la variable de estamos e el collider de la  tienda
	        Jugabilidad.enAlgunCollider = false;		//Desactivamos la variable de estamos e el collider de la  tienda
	        EventosCortinasMenus.puedeActivarBotonAccion = false;					//Activamos la variable que no puedes abrir la tienda mientras esta cerrandose el menu
	        Jugabilidad.botonAccion.gameObject.SetActive(false);					//Desactivamos el botonAccion
	    }

	}

	public void PulsaEnAtrasMenuGuardar(){
//Esta funcion sirve para cuando haya pulsado en el boton atras del panelMenu

		GameObject.Find("Sonido Atras").audio.Play();							//Reproducimos el sonido de boton atras
		// Only raises the flag. Update starts SalirDeGuardar on the next frame, and only while
		// enCollGuardar is true.
		haPulsadoEnBotonAtrasMenuGuardar = true;								//Activamos la variable de que he pulsado boton atras
	}



	/// <summary>
	/// Sets the flag to "save" before the confirmation appears. The back button is hidden so the
	/// menu can't be left while a confirmation is pending.
	/// </summary>
	public void PulsaEnGuardarPartida(){
//Esta funcion sirve para cuando haya pulsado en el boton de la foto de guardar

		GameObject.Find("Sonido Entrar").audio.Play();							//Reproducimos el sonido de boton atras
	  	textoConfirmarGuardarOBorrar.text = LibreriaTextos.DameTextosConfirmarMenuGuardarBorrarPartidaIdiomas
	  		("Confirmar Guardar",SeleccionDeIdiomas.indiceIdioma);	//Gestionamos el texto que tendra el menu de confirmar guradar o borrar en guardado

	  	menuGuardarOBorrar.SetActive(false);									//Desactivamos el menu de guardado
	  	menuConfirmarGuardarOBorrar.SetActive(true);							//Activamos el menu de confirmar guardado
	  	estaEnMenuGuardarPartida = true;										//Variable para guardar partida
	  	botonAtrasMenuGuardar.image.enabled=false;								//Desactivamos el boton de atras
	}

	/// <summary>
	/// Same as the save button but marks the pending action as "delete".
	/// </summary>
	public void PulsaEnBorrarPartida(){
//Esta funcion sirve para cuando haya pulsado en el boton de la foto de borrar

		GameObject.Find("Sonido Entrar").audio.Play();							//Reproducimos el sonido de boton atras
	  	textoConfirmarGuardarOBorrar.text = LibreriaTextos.DameTextosConfirmarMenuGuardarBorrarPartidaIdiomas
	  		("Confirmar Borrar",SeleccionDeIdiomas.indiceIdioma);	//Gestionamos el texto que tendra el menu de confirmar guradar o borrar en guardado

	  	menuGuardarOBorrar.SetActive(false);									//Desactivamos el menu de guardado
	  	menuConfirmarGuardarOBorrar.SetActive(true);							//Activamos el menu de confirmar guardado
	  	estaEnMenuGuardarPartida = false;										//Variable para borrar partida
	  	botonAtrasMenuGuardar.image.enabled=false;								//Desactivamos el boton de atras
	}


//Cuando has pulsado en si en el menu de confirmar guardar o borrar...........
	public void HaPulsadoEnSi(){
//Esta funcion sirve para cuando haya pulsado en el boton si del menu confirmar guradar o bor

		GameObject.Find("Sonido Entrar").audio.Play();							//Reproducimos el sonido de boton atras
	  	// Both branches hide the confirmation and start the same coroutine, which reads
	  	// estaEnMenuGuardarPartida again to choose what to do.
	  	if(estaEnMenuGuardarPartida){

	  		menuConfirmarGuardarOBorrar.SetActive(false);						//Desactivamos el menu de confirmar guardado
	  		StartCoroutine(mostrarDatosGuardadosBorrados())	;					//Llamamos a la senerada que mostrara el texto de que los datos se han guardado
		//En caso de borrar partida.........
	  	}else if(!estaEnMenuGuardarPartida){
	  		menuConfirmarGuardarOBorrar.SetActive(false);						//Desactivamos el menu de confirmar guardado
	  		// Reset before the delete runs so the skills scroll starts from its initial state.
	  		CollPergaminoHabilidades.guardadoProHabilidades=false;				//Si no has pulsado en guardar partida y has pulsado en si he hecho click en borrar partida y reseteo al estado inicial el pergamino de pro habilidades desde el principio
			StartCoroutine(mostrarDatosGuardadosBorrados())	;					//Llamamos a la senerada que mostrara el texto de que los datos se han borrador
	  	}
	}


//Cuando has pulsado en no en el menu de confirmar guardar o borrar...........
	public void HaPulsadoEnNo(){
//Esta funcion sirve para cuando haya pulsado en el boton no del menu confirmar guradar o bor

		GameObject.Find("Sonido Entrar").audio.Play();							//Reproducimos el sonido de boton atras
	  	//En caso de guardar partida...........
	  	if(estaEnMenuGuardarPartida){

	  		menuGuardarOBorrar.SetActive(true);									//Activamos el menu de guardado
	  		menuConfirmarGuardarOBorrar.SetActive(false);						//Desactivamos el menu de confirmar guardado
	  		botonAtrasMenuGuardar.image.enabled=true;							//Activamos el boton de atras
		//En caso de borrar partida.........
	  	}else if(!estaEnMenuGuardarPartida){
	  		menuGuardarOBorrar.SetActive(true);									//Activamos el menu de guardado
	  		menuConfirmarGuardarOBorrar.SetActive(false);						//Desactivamos el menu de confirmar guardado
	  		botonAtrasMenuGuardar.image.enabled=true;							//Activamos el boton de atras
	  	}
	}




	/// <summary>
	/// Runs the chosen action and its on-screen feedback with fixed waits: 4 s of "saving/deleting"
	/// image, 2 s of result text. The waits do not depend on when the request started inside
	/// finishes.
	/// </summary>
	public IEnumerator mostrarDatosGuardadosBorrados() {		//Esta funcion sirve para mostrar al usuario los datos guardados o borrados

//En caso de que haya pulsado en guardar............
	  	if(estaEnMenuGuardarPartida==true){

	  		menuConfirmarGuardarOBorrar.SetActive(false);							//Desactivamos el menu de confirmar guardado

	  		virus.SetActive(true);													//Activamos el virus que estara comiendo los ultimos datos de la partida

	  		CambiarIdiomaImgagenGuardadoBorrado("Guardando",SeleccionDeIdiomas.indiceIdioma);//Esta variable cambia la imagen de guardando al idioma correspondiente

			imagenGuardando.gameObject.SetActive(true);								//Activamos el imagenGuardando

//Guardo los datos la primera vez
			gestionarPartida.guardarPartida();										//Llamamos a la funcion que gestionara los datos cuando lo vuelva a cargar en la escena principal
//...............Preparo los datos del servidor de mysql
			armasEquipo = DameCadenaConcatenada(sincronizarEquipo.armasEquipoGuardadas);
			vidaArmasEquipo = DameCadenaConcatenadaInt(sincronizarEquipo.vidaElementosEquipo);
		
			objetosEquipo = DameCadenaConcatenada(pulsaEnBotonPocion.objetosEquipoGuardadas);
			objetosEstanteria = DameCadenaConcatenada(pocionesEstanteria.objetosGuardadoEstanteria);

//.............Armas ligeras en Armero
			armasArmeroDeArmasLigeras = DameCadenaConcatenada(menuArmero.armasLigerasGuardadasArmero);
			vidaArmasLigerasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasLigerasArmero);

//.............Armas SemiPesadas en Armero
			armasArmeroDeArmasSemiPesadas = DameCadenaConcatenada(menuArmero.armasSemiPesadasGuardadasArmero);
			vidaArmasSemiPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasSemiPesadasArmero);

//.............Armas Pesadas en Armero
			armasArmeroDeArmasPesadas = DameCadenaConcatenada(menuArmero.armasPesadasGuardadasArmero);
			vidaArmasPesadasArmero = DameCadenaConcatenadaInt(menuArmero.vidaArmasPesadasArmero);
//....................
			StartCoroutine(GuardarDatosEnBaseDeDatos(PlayerPrefs.GetInt("cod_usuario")));

			// Fixed display time, independent of the request above.
			yield return new WaitForSeconds(4);										//Espero 4 segundos

			virus.SetActive(false);													//Desactivamos el virus que estara comiendo los ultimos datos de la partida
			imagenGuardando.gameObject.SetActive(false);							//Desactivamos el imagenGuardando

	  		textoPartidaGuardadaCorrectamente.gameObject.SetActive(true);			//Activamos el gameObject pesonaje textos interactivos				
	  		textoPartidaGuardadaCorrectamente.text = LibreriaTextos.DameTextosPartidaGuardadaOBorradaCorrectamente
	  		("Guardada",SeleccionDeIdiomas.indiceIdioma);

			yield return new WaitForSeconds(2);										//Espero 2 segundos

			textoPartidaGuardadaCorrectamente.gameObject.SetActive(false);			//Desactivamos el gameObject pesonaje textos interactivos				


			menuGuardarOBorrar.SetActive(true);										//Activamos el menu de guardado
			// Marks a saved game in PlayerPrefs: 1 after saving, 0 after deleting.
			juego_iniciado=1;
			PlayerPrefs.SetInt("juego_iniciado", juego_iniciado);
			botonAtrasMenuGuardar.image.enabled=true;								//Activamos el boton de atras


		}else if(!estaEnMenuGuardarPartida){

	  		menuConfirmarGuardarOBorrar.SetActive(false);							//Desactivamos el menu de confirmar guardado

	  		virus.SetActive(true);													//Activamos el virus que estara comiendo los ultimos datos de la partida

	  		CambiarIdiomaImgagenGuardadoBorrado("Borrando",SeleccionDeIdiomas.indiceIdioma);//Esta variable cambia la imagen de guardando al idioma correspondiente

			imagenGuardando.gameObject.SetActive(true);								//Activamos el imagenGuardando

			// cod_usuario is read now, as the argument. That is why the DeleteAll further down
			// does not affect this request's URL.
			StartCoroutine(BorrarDatosEnBaseDeDatos(PlayerPrefs.GetInt("cod_usuario")));

			yield return new WaitForSeconds(4);										//Espero 4 segundos

			virus.SetActive(false);													//Desactivamos el virus que estara comiendo los ultimos datos de la partida
			imagenGuardando.gameObject.SetActive(false);							//Desactivamos el imagenGuardando

	  		textoPartidaGuardadaCorrectamente.gameObject.SetActive(true);			//Activamos el gameObject pesonaje textos interactivos				
	  		textoPartidaGuardadaCorrectamente.text = LibreriaTextos.DameTextosPartidaGuardadaOBorradaCorrectamente
	  		("Borrada",SeleccionDeIdiomas.indiceIdioma);

			yield return new WaitForSeconds(2);										//Espero 2 segundos

			textoPartidaGuardadaCorrectamente.gameObject.SetActive(false);			//Desactivamos el gameObject pesonaje textos interactivos				

			juego_iniciado=0;
			PlayerPrefs.SetInt("juego_iniciado", juego_iniciado);

			// Clears every PlayerPrefs key, including cod_usuario, indicePersonaje and the
			// juego_iniciado value just written.
			PlayerPrefs.DeleteAll();

			// The curtain animation starts first. The 2-second wait lets it play before the scene
			// changes.
			tuneles.cortina.GetComponent<Animator>().Play("Fin Escena Cortina");				//Activamos la animacion del canvas de la portada

			yield return new WaitForSeconds(2);										//Espero 2 segundos

			Application.LoadLevel("Sesion Usuario");
		}
	}







	/// <summary>
	/// Order matters here. Camera follow is turned off before moverCamaraAGuardar, so Update alone
	/// moves the camera. Input is disabled so the player can't move or act during the transition.
	/// The menu is enabled only after the 1.5 s deploy animation.
	/// </summary>
	public IEnumerator EntrarEnGuardar(){


		CamaraPersonaje.perseguirPersonaje = false;								//Esta variable sirve para que el movimiento no siga la cabeza del jugador o personaje
		moverCamaraAGuardar=true;												//Activamos la variable para que se mueva la camara

		Jugabilidad.botonAccion.gameObject.SetActive(false);					//Desactivamos el boton de accion
		Jugabilidad.palancaJoystick.enabled=false;								//Desactivamos el joystick
		Jugabilidad.baseJoystick.enabled=false;									//Desactivamos la bas del joystick
		Jugabilidad.botonMovimientosEspeciales.active=false;					//Desactivamos el boton de movimientos especiales
		

	  	textoGuardar.text = LibreriaTextos.DameTextosMenuGuardarBorrarPartidaIdiomas
	  		("Texto Guardar",SeleccionDeIdiomas.indiceIdioma);
	  	textoBorrar.text = LibreriaTextos.DameTextosMenuGuardarBorrarPartidaIdiomas
	  		("Texto Borrar",SeleccionDeIdiomas.indiceIdioma);

		// With the bow equipped, the arrow is held in the hand, so it is hidden here.
		// SalirDeGuardar shows it again with the same test.
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name=="Arco"){						//En caso de estar equipado el arco quiere decir que la flechas estaran en la mano del personaje
				sincronizarEquipo.flecha.active=false;										//Desactivamos la flecha
		}
  		
  	
	  	// These menus can be open from a low-slot warning that opens them from Update. They are
	  	// closed here so they don't stay over the save menu.
	  	if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas){						//En caso de que esten abiertos los menus por el hecho de estar diciendo que tienes pocos slots se cierran los menus ya que se abren con el Update sin pulsar 
	  		Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");	
	  		sincronizarEquipo.haPulsadoEnFlechaEquipoArmas=false;
	  	}	
	  	if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos){					//En caso de que esten abiertos los menus por el hecho de estar diciendo que tienes pocos slots se cierran los menus ya que se abren con el Update sin pulsar 
	  		Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");	
	 		pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos=false;
	  	}
  
	  	// Stopping and zeroing both timers keeps the automatic menu-closing from firing while the
	  	// save menu is open.
	  	pulsaEnBotonPocion.activarCronometro=false;	
		pulsaEnBotonPocion.timer=0;												//Paramos el cronometro de cerrar los menus automáticos
		sincronizarEquipo.activarCronometro=false;	
		sincronizarEquipo.timer2=0;												//Paramos el cronometro de cerrar los menus automáticos


		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");			//Reproduce la animacion de fondoCuadroInformativo de recoger
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");

	    tuneles.canvasMenuGuardar.SetActive(true);								//Activamos el canvas del menu guardar
		tuneles.canvasMenuGuardar.GetComponent<Animator>().Play("Desplegar Menu Guardar");			//Reproduce la animacion de desplegar del canvas del menu guardar

		// Finds the weapon the player shows by sprite name plus "(Clone)", the name Unity gives
		// instantiated copies. SalirDeGuardar creates it again with renderizarArma.
		Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name+"(Clone)")); //Destruimos el arma que muestra el jugador para que no se active en esta escena
	

  	
	  	// Matches the deploy animation, so the menu and the back button only appear once the
	  	// canvas is in place.
	  	yield return new WaitForSeconds(1.5f);									//Espero la duracion de un segundo en  la animacion

	  	menuGuardarOBorrar.SetActive(true);										//Activamos el menu de guardado
	  	botonAtrasMenuGuardar.image.enabled=true;								//Activamos el boton de atras
	  	// puedoGuardar turns true only at the end of the entry sequence and false again on exit.
	  	puedoGuardar=true;//Variable booleana para ver si puede guardar

	}


	/// <summary>
	/// Reverses EntrarEnGuardar. The menu and its back button go first, then camera control returns
	/// to the player, then the interface and input come back after the 1.5 s close animation.
	/// </summary>
	public IEnumerator SalirDeGuardar(){
//Cuando vuelvo de la tienda de pociones a la escena principal..............

		botonAtrasMenuGuardar.image.enabled=false;								//Desactivamos el boton de atras

	  	menuGuardarOBorrar.SetActive(false);									//Desactivamos el menu de guardado
		moverCamaraAGuardar=false;												//Desactivamos la variable para que se mueva la camara
		CamaraPersonaje.perseguirPersonaje = true;								//Esta variable sirve para que el movimiento siga la cabeza del jugador o personaje 
		puedoGuardar=false;														//Variable booleana para ver si puede guardar

		tuneles.canvasMenuGuardar.GetComponent<Animator>().Play("Recoger Menu Guardar");			//Reproduce la animacion de recoger del canvas del menu guardar

		// Brings back the weapon destroyed on entry, looked up by the same sprite name.
		GameObject.Find("Botones Barra Vida").GetComponent<sincronizarEquipo>().renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);


		// The canvas is deactivated only after this wait. Deactivating it earlier would cut the
		// "Recoger Menu Guardar" animation.
		yield return new WaitForSeconds(1.5f);									//Espero la duracion de un segundo en  la animacion

		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");	//Reproduce la animacion de desplegar de CanvasInterfazPersonaje
		tuneles.canvasMenuGuardar.SetActive(false);							//Desactivamos el canvas del menu guardar
  	
	  	Jugabilidad.fondoCuadroInformativo.SetActive(true);									//Activamos el gameObject fondoCuadro Informativo que es el panel que da informacio sobre donde estoy
	  	Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas
	  		("Guardar Partida",SeleccionDeIdiomas.indiceIdioma);				//Cogele del componente Text el texto que corresponda de la lista de textos en la variable LibreriaTextos
	  	Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");					//Reproduce la animacion de fondoCuadroInformativo de desplegar

	  	Jugabilidad.botonAccion.gameObject.SetActive(true);						//Activamos el botonAccion
	    Jugabilidad.palancaJoystick.enabled=true;								//Activamos el joystick
		Jugabilidad.baseJoystick.enabled=true;									//Activamos la bas del joystick
		Jugabilidad.botonMovimientosEspeciales.active=true;						//Activamos el boton de movimientos especiales

		// Clears pending armoury selections so none carries over after leaving this menu.
		menuArmero.cogeArmaLigera=false;										//Desactivamos la variable que me dice que he pulsado en alguna arma(Si ya he pulsado en alguna otra esta variable estara desactivada
		menuArmero.estaEnSoltarArma=false;										//Desactivamos la variable de que estoy en le boton de pulsar donde esta el arma ligera en la esfera para soltarla

		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name=="Arco"){	//En caso de estar equipado el arco quiere decir que la flechas estaran en la mano del personaje
				sincronizarEquipo.flecha.active=true;								//Activamos la flecha
		}
  	
	}


	/// <summary>
	/// Moves the camera while moverCamaraAGuardar is true, and turns the action and back-button
	/// flags into the enter and exit coroutines.
	/// </summary>
	public void Update () { //Al pulsar el boton me dice que hay colisionas

		// The targets are read every frame, so the camera follows them if they move.
		Vector3 posicionCamaraGuardarUpdate = posicionCamaraGuardar.position;
		Vector3 lookAtGuardarUpdate = lookAtGuardar.position;


	  	if(moverCamaraAGuardar==true){
	  		// Lerp with Time.deltaTime*4 covers a fixed share of the remaining distance each
	  		// frame, about 0.067 at 60 fps. The camera slows as it closes in and stops only when
	  		// moverCamaraAGuardar is cleared.
	  		Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraGuardarUpdate,Time.deltaTime*4);
			// The look direction uses the camera's world position, even though the position above
			// is set in local space.
			Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(lookAtGuardarUpdate-Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 4);
	  	}


		if(enCollGuardar==true){

		  		if(PulsarEnBotonAccion.haPulsadoEnBotonAccion == true){			
				//ANIMACIONES DE ENTRAR EN LA TIENDA DE GUARDAR
	  				Jugabilidad.moverPersonaje=false;							//Desactivamos la variable para que se pueda mover el personaje
	  				// The flag is consumed at once, so one press starts EntrarEnGuardar only once.
	  				PulsarEnBotonAccion.haPulsadoEnBotonAccion=false;			//Desactiva la variable que indica si se a pulsado el boton de accion

	  				StartCoroutine(EntrarEnGuardar());							//Llamamos al senerado que desplegara el menu de guardar
				}

				if(haPulsadoEnBotonAtrasMenuGuardar==true){

					Jugabilidad.moverPersonaje=true;				//Esta variable me dice que el personaje se pueda mover otra vez

					StartCoroutine(SalirDeGuardar());				//Llamamos al senerado que desplegara todas las interfaces de nuevo
					// Cleared right after starting SalirDeGuardar, so the exit coroutine is not
					// started again on the next frame.
					haPulsadoEnBotonAtrasMenuGuardar=false;			//desactivamos esta variable para que no entre en el Update 

				}
		}

	}//Fin Update

}
