using UnityEngine;
using System.Collections;

/// <summary>
/// Trigger zone for the expandables shop: it shows the shop name and action button while the player
/// is inside, and its coroutines move the player into and out of the buy/sell menu.
/// </summary>
public class CollTiendaAmpliables : MonoBehaviour {
	
	/// <summary>
	/// Static, so every instance of this component shares one flag; Update only reacts to the
	/// action button while it is true.
	/// </summary>
	static public bool enCollTiendaAmpliables;
	public Transform posicionCamaraTiendaAmpliable;
	public Transform rotacionCamaraTiendaAmpliable;
	public Transform lookAtTiendaAmpliables;
	public Transform  posicionPersonajeTiendaAmpliable;
	public Transform  rotacionPersonajeTiendaAmpliable;
	public bool moverCamaraAMenuAmpliables;
	/// <summary>
	/// Set for the whole time the menu is open, from the first line of EntrarEnAmpliables until
	/// SalirDeAmpliables has waited out its closing animation.
	/// </summary>
	static public bool estaEnTiendaAmpliables;
	/// <summary>
	/// Set to 1 once the menu card is shown and back to 0 when the back button is handled.
	/// </summary>
	static public int k;
	
	/// <summary>
	/// Only objects tagged "Player" count, so other colliders crossing the zone leave the interface
	/// alone.
	/// </summary>
	public void OnTriggerEnter(Collider collplayer) { //Al llegar al collider de la tienda ampliables
		if(collplayer.gameObject.tag == "Player"){ //Tocado por el jugador
			Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Ampliables", SeleccionDeIdiomas.indiceIdioma); //Sustituimos el nombre en castellano por el del idioma que toque
			Jugabilidad.fondoCuadroInformativo.SetActive(true); //Le damos al fondo del cuadro informativo visibilidad
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Desplegar Cuadro Informativo");
			enCollTiendaAmpliables = true; //Nos movemos en una tienda en la que podemos pulsar en el boton de accion
			Jugabilidad.enAlgunCollider = true;
			Jugabilidad.botonAccion.gameObject.SetActive(true); //Le damos visiblidad al botonAccion
			}
	}
	
	public void OnTriggerExit(Collider collplayer) { //Al salir del collider de la tienda de ampliables
		if(collplayer.gameObject.tag == "Player"){ //Tocado por el jugador
			Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
			enCollTiendaAmpliables = false; //Nos movemos en una tienda en la que no podemos pulsar en el boton de accion
			Jugabilidad.enAlgunCollider = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false); //Le quitamos visiblidad al botonAccion
		}
	}
	
	/// <summary>
	/// Resets the static flag on every instance's Start, so a new scene never begins with the
	/// action button accepted.
	/// </summary>
	public void Start () {
		moverCamaraAMenuAmpliables = false; //No movemos a la cámara hacia el menu compra/venta ampliables
		enCollTiendaAmpliables = false; //Estamos fuera de la tienda de ampliables
	}
	
	/// <summary>
	/// The menu works on a copy of the money, and the change only reaches the player's total on
	/// exit. For example, with 1500 available, buying for 400 leaves the copy at 1100 and the total
	/// at 1500 until SalirDeAmpliables writes 1100 back.
	/// </summary>
	public IEnumerator EntrarEnAmpliables () { //Entramos en la tienda de ampliables
        estaEnTiendaAmpliables = true; //Ya no podemos pulsar en el boton accion
        tiendaAmpliables.dineroActualEnCompraVenta = Jugabilidad.ValorDineroDisponible; //Igualamos el dinero hipotetico del menu de compra venta de ampliables al dinero actual
        tiendaAmpliables.dineroActual.text = string.Empty + Jugabilidad.ValorDineroDisponible.ToString ("n0"); //Reseteamos el dinero hipotetico del menu de compra venta de ampliables
        // The auxiliary value starts equal to the copy, so it begins from the same amount.
        tiendaAmpliables.aux = tiendaAmpliables.dineroActualEnCompraVenta; // Igualamos el dinero hipotetico al auxiliar
		
		// Camera following has to stop before the transition flag is set; otherwise the following
		// logic and the Lerp in Update would both move the camera.
		CamaraPersonaje.perseguirPersonaje = false; //Dejamos de perseguir al personaje moviendo la camara
		moverCamaraAMenuAmpliables = true; //Comenzamos a mover la camara al menu compra/venta ampliables
		
		tuneles.canvasMenuTiendaAmpliables.gameObject.SetActive (true); //Activamos el canvas de la tienda de compra/venta ampliables

		pulsaEnBotonAtras.botonAtras.image.enabled = false; //Quitamos la visibilidad del boton 'atras'
		
		// Any open equipment menus are closed here, so they are not left open behind the shop
		// canvas.
		if(sincronizarEquipo.haPulsadoEnFlechaEquipoArmas == true){ //Recogemos el menú equipo armas si esta desplegado
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false; //Ya no esta desplegado el menú equipo armas
		}
		if(pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos == true){ //Recogemos el menú equipo objetos si esta desplegado
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false; //Ya no esta desplegado el menú equipo objetos
		}
		// The double-press timers are cleared, so a tap from before entering cannot count as the
		// second half of a double press inside the menu.
		pulsaEnBotonPocion.activarCronometro = false; //Desactivamos el cronometro para que no se active la doble pulsacion
		pulsaEnBotonPocion.timer = 0; //Inicializamos el temporizador para que no se active la doble pulsacion
		sincronizarEquipo.activarCronometro = false; //Desactivamos el cronometro para que no se active la doble pulsacion
		sincronizarEquipo.timer2 = 0; //Inicializamos el temporizador para que no se active la doble pulsacion
		
		Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
			
		// The arrow only belongs to the bow, so it is hidden together with the weapon.
		if( sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active=false;
		
		// The shown weapon is found by the naming convention "sprite name + (Clone)".
		// SalirDeAmpliables creates it again from the same sprite name.
		Destroy (GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)")); //Destruimos el arma actualmente seleccionada al entrar en el menu de compra venta de ampliables
		
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		Jugabilidad.palancaJoystick.enabled = false; //Desactivamos la palanca para mover al personaje
		Jugabilidad.baseJoystick.enabled = false; //Desactivamos la base de la palanca para mover al personaje
		Jugabilidad.botonMovimientosEspeciales.active=false; //Desactivamos el botón de movimientos especiales
		
		tiendaAmpliables.textoNombreTiendaAmpliables.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Ampliables", SeleccionDeIdiomas.indiceIdioma); //Sustituimos el nombre en castellano por el del idioma que toque

		Jugabilidad.canvasInterfazPersonaje.animation.Play ("Recoger Interfaz"); //Recogemos las estadisticas del personaje y el dinero disponible
		tuneles.canvasMenuTiendaAmpliables.GetComponent<Animator>().Play("Desplegar Menu Tienda Armas"); //Esperamos a que salga el menú de la tienda y reproducimos la animación para desplegar el cartel de la tienda
		// These waits match the animation lengths. If an animation's duration changes, the curtain
		// and the card will appear out of step with it.
		yield return new WaitForSeconds (1.2f); // Esperamos el tiempo de la animacion para desplegar el menu de la tienda
		tiendaAmpliables.cortinaMenuTiendaAmpliables.GetComponent<Animator>().Play("Abrir Cortina Menus");
		yield return new WaitForSeconds (0.5f); //Esperamos el tiempo de la animación de la cortina
		tiendaAmpliables.tarjetaCompraVentaAmpliables.SetActive (true);
		
		k = 1;
	}
	
	/// <summary>
	/// Returns the money copy to the player, undoes every lock set in EntrarEnAmpliables, and shows
	/// the action button again because the player is still inside the trigger.
	/// </summary>
	public IEnumerator SalirDeAmpliables () { //Salimos de la tienda de ampliables
		tuneles.canvasMenuTiendaAmpliables.GetComponent<Animator>().Play("Recoger Menu Tienda Armas"); //Reproducimos la animacion que recoge el cartel de la tienda de ampliables
		tiendaAmpliables.cortinaMenuTiendaAmpliables.GetComponent<Animator>().Play("Cerrar Cortina Menus");
		yield return new WaitForSeconds (1.2f); //Esperamos el tiempo de la animacion que recoge el cartel de la tienda de ampliables
		Jugabilidad.canvasInterfazPersonaje.animation.Play ("Desplegar Interfaz"); //Desplegamos las estadisticas del personaje y el dinero disponible
		
		// Only here is the money from the menu committed. Leaving any other way never changes the
		// player's money.
		Jugabilidad.ValorDineroDisponible = tiendaAmpliables.dineroActualEnCompraVenta; //Igualamos el dinero actual al dinero hipotetico del menu de compra venta de ampliables
		Jugabilidad.dineroDisponible.text = string.Empty + Jugabilidad.ValorDineroDisponible.ToString ("n0"); //Reseteamos el dinero actual del menu de compra venta de ampliables
		moverCamaraAMenuAmpliables = false; //Dejamos de mover la camara al menu compra/venta ampliables
		estaEnTiendaAmpliables = false; //Ya podemos pulsar en el boton accion
		
		pulsaEnBotonAtras.botonAtras.image.enabled = true; //Volvemos a visualizar el boton 'atras'

		Jugabilidad.fondoCuadroInformativo.SetActive (false); //Quitamos el cartel pertinente
		tuneles.canvasMenuTiendaAmpliables.gameObject.SetActive (false); //Desactivamos el canvas de la tienda de compra/venta ampliables
		CamaraPersonaje.perseguirPersonaje = true; //Damos la orden para que la camara se situe detras del personaje
		
		// This runs without checking whether the player is still in the trigger. The player cannot
		// move while in the menu, so they normally are.
		Jugabilidad.botonAccion.gameObject.SetActive(true); //Le damos visiblidad al botonAccion ya que estamos dentro de un collider de una tienda
		Jugabilidad.palancaJoystick.enabled = true; //Activamos la palanca para movernos en el juego
		Jugabilidad.baseJoystick.enabled = true; //Activamos la base de la palanca para movernos en el juego
		Jugabilidad.botonMovimientosEspeciales.active=true; //Activamos el botón de movimientos especiales
		
		if( sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
			sincronizarEquipo.flecha.active=true;
		
		Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Tienda Ampliables", SeleccionDeIdiomas.indiceIdioma); //Sustituimos el nombre en castellano por el del idioma que toque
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
		if(moverCamaraAMenuAmpliables == true && tiendaAmpliables.permiteMoverCamaraObjetosAmpliables == false ){ //La camara se mueve hacia el menu compra/venta ampliables, y no se puede mover hacia los objetos de la tienda
		   	// Lerp with factor deltaTime*1 covers a fixed fraction of the remaining distance each
		   	// frame. At 60 fps that is about 1.7%, so the camera slows down as it nears the target
		   	// and never quite reaches it. The target is a world position written into
		   	// localPosition, so the two only match when the camera has no parent offset.
		   	Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraTiendaAmpliable.transform.position, Time.deltaTime * 1); //Movemos la camara hacia la posición dada
			// Rotation uses a factor four times larger, so the camera faces the look-at point well
			// before it finishes moving.
			Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(lookAtTiendaAmpliables.transform.position - Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 4); //Rotamos la camara hacia la posición dada
		}
		
		//**PULSACIÓN EN BOTÓN ACCIÓN
		if(enCollTiendaAmpliables == true){
			// The press is only used, and reset, when the game is not paused. A press made during
			// pause stays set and fires once the pause ends.
			if(PulsarEnBotonAccion.haPulsadoEnBotonAccion == true && menuPausa.enPausa == false ) {//Pulsamos al boton de accion y no estamos el menu de pausa
				Jugabilidad.moverPersonaje = false; //El personaje deja de moverse
				StartCoroutine(EntrarEnAmpliables());
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
			}
			if(tiendaAmpliables.haPulsadoEnBotonAtrasTiendaAmpliables == true){ //La camara vuelve a su posición habitual
				Jugabilidad.moverPersonaje = true; //El personaje puede moverse
				tiendaAmpliables.haPulsadoEnBotonAtrasTiendaAmpliables = false;
				// Resets the menu's item counters, so the next visit starts on the first item.
				tiendaAmpliables.contAmpliables = 0;
				tiendaAmpliables.contAmpliablesAExaminar = 0;
				StartCoroutine(SalirDeAmpliables());
				k=0;
				}
		}
	}
}
