using UnityEngine;
using System.Collections;

/// <summary>
/// Trigger zone for the weapons shop: it shows the shop name and action button while the player is
/// inside, and its coroutines open and close the buy/sell menu.
/// </summary>
public class CollTiendaArmas : MonoBehaviour {

	static public bool enCollTiendaArmas;
	/// <summary>
	/// Static, unlike the same flag in CollTiendaAmpliables, so every weapons-shop instance shares
	/// one camera-transition state.
	/// </summary>
	static public bool moverCamaraATiendaArmas;
	/// <summary>
	/// Only true between the end of the opening animation and the start of closing.
	/// </summary>
	public bool puedoSalir;
	public bool haPulsadoEnBotonAccion;
	public bool haPulsadoEnBotonOk;
	static public bool estaDentroCompraVentaArmas;
	public GUITexture botonAccion;
	public GUITexture botonOk;
	public GameObject botonComprar;
	public GameObject botonVender;
	public GameObject trianguloComprar;
	public GameObject trianguloVender;
	public Transform posicionCamaraTiendaArmas;
	public Transform rotacionCamaraTiendaArmas;
	public Transform lookAtTiendaArmas;

	public void Start () {
		enCollTiendaArmas = false; //Nos movemos en una tienda de armas
		moverCamaraATiendaArmas = false; //No movemos la camara hacia la tienda de armas
		puedoSalir = false;
	}
	
	public void OnTriggerEnter(Collider collplayer) { //Al llegar al collider de la tienda de armas
		if(collplayer.gameObject.tag == "Player"){ //Tocado por el jugador
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Armas", SeleccionDeIdiomas.indiceIdioma); //Sustituimos el nombre en castellano por el del idioma que toque
			Jugabilidad.fondoCuadroInformativo.SetActive(true); //Le damos al fondo del cuadro informativo visibilidad
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			enCollTiendaArmas = true; //Nos movemos en una tienda en la que podemos pulsar en el boton de accion
			Jugabilidad.enAlgunCollider = true;
			// Lets the curtain events accept the action button only while the player is inside the
			// zone; exiting turns this off again.
			EventosCortinasMenus.puedeActivarBotonAccion = true; //Dando paso a que se admita la pulsación en el botonAccion
			Jugabilidad.botonAccion.gameObject.SetActive(true); //Le damos visiblidad al botonAccion
			}
	}

	public void OnTriggerExit(Collider collplayer) { //Al salir del collider de la tienda de armas
		if(collplayer.gameObject.tag == "Player"){ //Tocado por el jugador
		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		enCollTiendaArmas = false; //Nos movemos en una tienda en la que no podemos pulsar en el boton de accion
		Jugabilidad.enAlgunCollider = false;
		EventosCortinasMenus.puedeActivarBotonAccion = false; //Dando paso a que no se admita la pulsación en el botonAccion
		Jugabilidad.botonAccion.gameObject.SetActive(false); //Le quitamos visiblidad al botonAccion
		}
	}
	
	/// <summary>
	/// Copies the money into the menu and applies the localized button and category labels. It then
	/// locks movement, removes the shown weapon and plays the opening animations.
	/// </summary>
	public IEnumerator EntrarEnTiendaArmas () { //Entramos en la tienda de armas
		// Purchases change only the copy; SalirTiendaArmas writes it back to the player's total.
		tiendaArmas.dineroActualEnCompraVenta = Jugabilidad.ValorDineroDisponible; //Igualamos el dinero hipotetico del menu de compra venta de armas al dinero actual
		tiendaArmas.dineroActual.text = string.Empty + Jugabilidad.ValorDineroDisponible.ToString ("n0"); //Reseteamos el dinero hipotetico del menu de compra venta de armas
		
		OperacionCompraPociones.botonEntrarComprar.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Comprar"); //Damos el texto del idioma que toque 'comprar'
		OperacionCompraPociones.botonEntrarVender.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Vender"); //Damos el texto del idioma que toque 'vender'
		
		CamaraPersonaje.perseguirPersonaje = false; //Dejamos de perseguir al personaje moviendo la camara

		moverCamaraATiendaArmas = true; //La camara se mueve hacia el menu de compra venta de armas
		estaDentroCompraVentaArmas = true;
			
		Jugabilidad.botonAccion.gameObject.SetActive(false); //No le damos visiblidad al botonAccion ya que estamos dentro de un tienda
		Jugabilidad.palancaJoystick.enabled = false; //Desactivamos la palanca para mover al personaje
		Jugabilidad.baseJoystick.enabled = false; //Desactivamos la base de la palanca para mover al personaje
		Jugabilidad.botonMovimientosEspeciales.active=false; //Desactivamos el botón de movimientos especiales

		//Damos el texto en el idioma seleccionado en los textos de la izquierda 
		tiendaArmas.botonComprarArmasLigeras.text = LibreriaTextos.DameTextosMenuCompraVentaArmaIdiomas (SeleccionDeIdiomas.indiceIdioma, "Ligeras"); //Damos el texto del idioma que toque a la categoria de armas ligeras
		tiendaArmas.botonComprarArmasSemiPesadas.text = LibreriaTextos.DameTextosMenuCompraVentaArmaIdiomas (SeleccionDeIdiomas.indiceIdioma, "SemiPesadas"); //Damos el texto del idioma que toque a la categoria de armas semi pesadas
		tiendaArmas.botonComprarArmasPesadas.text = LibreriaTextos.DameTextosMenuCompraVentaArmaIdiomas (SeleccionDeIdiomas.indiceIdioma, "Pesadas"); //Damos el texto del idioma que toque a la categoria de armas pesadas
		
		tiendaArmas.valorDanoArma.text = LibreriaTextos.DameTextosMenuCompraVentaArmaIdiomas (SeleccionDeIdiomas.indiceIdioma, "Dano"); //Damos el texto del idioma que toque a la cantidad de daño base de un arma
		tiendaArmas.valorPesoArma.text = LibreriaTextos.DameTextosMenuCompraVentaArmaIdiomas (SeleccionDeIdiomas.indiceIdioma, "Peso"); //Damos el texto del idioma que toque al peso de un arma
		tiendaArmas.valorDuracionArma.text = LibreriaTextos.DameTextosMenuCompraVentaArmaIdiomas (SeleccionDeIdiomas.indiceIdioma, "Duracion"); //Damos el texto del idioma que toque a la cantidad de daño que le quita a un objeto un arma
		if( sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active=false;
		
		// The weapon object is found by the name "sprite name + (Clone)"; the exit coroutine
		// creates it again from the same sprite name.
		Destroy (GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)")); //Destruimos el arma actualmente seleccionada al entrar en el menu de compra venta de armas
		
		tuneles.canvasMenuTiendaArmas.SetActive (true); //Activamos el canvas de la tienda de compra/venta armas
		tuneles.menuComprarVenderArmas.SetActive(true);
		if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas == true){ //Recogemos el menú equipo armas si esta desplegado
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false; //Ya no esta desplegado el menú equipo armas
		}
		if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos == true){ //Recogemos el menú equipo objetos si esta desplegado
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false; //Ya no esta desplegado el menú equipo objetos
		}
		pulsaEnBotonPocion.activarCronometro = false; //Desactivamos el cronometro para que no se active la doble pulsacion
		pulsaEnBotonPocion.timer = 0; //Inicializamos el temporizador para que no se active la doble pulsacion
		sincronizarEquipo.activarCronometro = false; //Desactivamos el cronometro para que no se active la doble pulsacion
		sincronizarEquipo.timer2 = 0; //Inicializamos el temporizador para que no se active la doble pulsacion
	
		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		
		tiendaArmas.textoNombreTiendaArma.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Armas", SeleccionDeIdiomas.indiceIdioma); //Sustituimos el nombre en castellano por el del idioma que toque
		Jugabilidad.canvasInterfazPersonaje.animation.Play ("Recoger Interfaz"); //Recogemos las estadisticas del personaje y el dinero disponible
		tuneles.canvasMenuTiendaArmas.GetComponent<Animator>().Play("Desplegar Menu Tienda Armas"); //Esperamos a que salga el menú de la tienda y reproducimos la animación para desplegar el cartel de la tienda
		// This wait matches the length of the menu's opening animation; the curtain opens
		// afterwards.
		yield return new WaitForSeconds (1.2f); // Esperamos el tiempo de la animacion para desplegar el menu de la tienda
		tiendaArmas.fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Abrir Cortina Menus");
		tuneles.menuComprarVenderArmas.animation.Play("Entrar En Compra-Venta Armas");
		puedoSalir = true;
		}

	/// <summary>
	/// Plays the three closing animations together, then after 1.2 s clears the buy and sell modes
	/// and commits the money. It also unlocks movement and restores the weapon.
	/// </summary>
	public IEnumerator SalirTiendaArmas () { //Salimos de la tienda de armas
		tiendaArmas.fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Cerrar Cortina Menus");
		tuneles.canvasMenuTiendaArmas.GetComponent<Animator>().Play("Recoger Menu Tienda Armas"); //Reproducimos la animacion que recoge el cartel de la tienda de armas
		tuneles.menuComprarVenderArmas.animation.Play("Pincha En Atras Desde Comprar-Venta Armas");
		yield return new WaitForSeconds (1.2f); //Esperamos el tiempo de la animacion que recoge el cartel de la tienda de armas
		Jugabilidad.canvasInterfazPersonaje.animation.Play ("Desplegar Interfaz"); //Desplegamos las estadisticas del personaje y el dinero disponible
		// Clears both modes, so the next visit does not open in buy or sell mode.
		tiendaArmas.vendiendoArma = false;
		tiendaArmas.comprandoArma = false;
		Jugabilidad.fondoCuadroInformativo.SetActive (false); //Quitamos el cuadro informativo

		moverCamaraATiendaArmas = false; //No podemos mover la camara a la tienda de armas
		CamaraPersonaje.perseguirPersonaje = true; //Damos la orden para que la camara se situe detras del personaje
		estaDentroCompraVentaArmas = false;
		tuneles.menuComprarVenderArmas.SetActive(false);
			
		// This is the only place where weapon purchases reach the player's money.
		Jugabilidad.ValorDineroDisponible = tiendaArmas.dineroActualEnCompraVenta; //Igualamos el dinero actual al dinero hipotetico del menu de compra venta de armas
		Jugabilidad.dineroDisponible.text = string.Empty + Jugabilidad.ValorDineroDisponible.ToString ("n0"); //Reseteamos el dinero actual del menu de compra venta de armas
		puedoSalir = false;
		Jugabilidad.botonAccion.gameObject.SetActive(true); //Le damos visiblidad al botonAccion ya que estamos dentro de un tienda
		Jugabilidad.palancaJoystick.enabled = true; //Activamos la palanca para movernos en el juego
		Jugabilidad.baseJoystick.enabled = true; //Activamos la base de la palanca para movernos en el juego
		Jugabilidad.botonMovimientosEspeciales.active=true; //Activamos el botón de movimientos especiales
		if( sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active=true;
		
		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Armas", SeleccionDeIdiomas.indiceIdioma); //Sustituimos el nombre en castellano por el del idioma que toque
		Jugabilidad.fondoCuadroInformativo.SetActive (true); //Le damos al fondo del cuadro informativo visibilidad
		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");

		//Instanciamos (renderizamos) la ultima arma que estabamos utilizando antes de entrar en el menú compra/venta
		((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma((sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name)); //Dar orden para que se instancie el arma actualmente seleccionada

	}
	
	/// <summary>
	/// Runs every frame. It eases the camera toward the shop while the transition flag is set, and
	/// it turns action and back presses into the entry and exit coroutines.
	/// </summary>
	public void Update () {
		
		//**TRANSICION DE CAMARA
		if(moverCamaraATiendaArmas == true && tiendaArmas.permiteMoverCamaraMenuCompra == false || //La camara se mueve hacia el menu compra/venta armas, y no se puede mover hacia los objetos de la tienda 
			tiendaArmas.estaEnMenuComprarArmas == true && tiendaArmas.permiteMoverCamaraMenuCompra == false){ //La camara ya esta en el menú compra/venta de armas, y no se puede mover hacia los objetos de la tienda 
		   	// Lerp with factor deltaTime*1 closes a fixed share of the remaining gap each frame,
		   	// about 1.7% at 60 fps, so the camera approaches the target without ever reaching it
		   	// exactly.
		   	Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraTiendaArmas.transform.position, Time.deltaTime * 1); //Movemos la camara hacia la posición dada
			Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(lookAtTiendaArmas.transform.position - Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 4); //Rotamos la camara hacia la posición dada
		}
		
		//**PULSACIÓN EN BOTÓN ACCIÓN
		if(enCollTiendaArmas == true){
			// Unlike the expandables shop, this does not check the pause menu, so a press is used
			// even while paused.
			if(PulsarEnBotonAccion.haPulsadoEnBotonAccion == true) {//Pulsamos al boton de accion
				Jugabilidad.moverPersonaje = false; //El personaje deja de moverse
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
				StartCoroutine(EntrarEnTiendaArmas()); //Entramos a la tienda de armas
			}
			// Exit only happens from the top level of the shop. A back press made inside the buy
			// submenu stays pending until that submenu is closed.
			if(tiendaArmas.haPulsadoEnAtrasMenuArmas == true && estaDentroCompraVentaArmas == true && tiendaArmas.estaEnMenuComprarArmas == false){
				Jugabilidad.moverPersonaje = true; //El personaje puede moverse
				tiendaArmas.haPulsadoEnAtrasMenuArmas = false;
				StartCoroutine(SalirTiendaArmas()); //Salimos de la tienda de armas
			}
		}
	}
}
