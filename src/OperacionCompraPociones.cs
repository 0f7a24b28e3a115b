/*
 * Runs the potion shop's buy and sell menu. Static references to the menu's UI, filled by
 * BuscarElemntosMenuVentaObjetos, are shared with other classes, while Start builds the ten
 * browsable shop items, their camera points and a static copy of the item sprites. The entry
 * handlers switch between buy mode and sell mode through estaEnMenuComprar and estaEnMenuVender,
 * and the arrows move contObjetos over the items. Update reads that index every frame to steer the
 * camera, refresh the price and health text, and tint the money background. A purchase or sale
 * changes dineroActualEnCompraVenta at once, then a coroutine counts aux toward it for display,
 * while the back handler unwinds the menus one level at a time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Most state is static so other scripts and the static helpers can read it; only the sprites, the
/// two transforms, the menu backgrounds and aux belong to the instance.
/// </summary>
public  class OperacionCompraPociones : MonoBehaviour{

	public static Text textoComprarVender;
	public static Image imagenObjeto;
	public static  Text dineroActual;
	public static  Text precioCompraVenta;
	public static  Button botonComprarVender;
	public static  Button botonCancelar;
	public   static Text botonEntrarComprar;
	public   static Text botonEntrarVender;
	public static  Button botonAtrasMenu;
	public static  Button flechaIzquierdaMenu;
	public static  Button flechaDerechaMenu;
	public static  Button botonExaminarObjeto;
	public static  Image fondoDineroActual;
	public static  Image fondoMenuCompraVentaObjetos;
	public static  Text valorRestablecerSalud;
	public static Text textoNombreTiendaObjeto;
	public static int diferenciaDinero;

	/// <summary>
	/// Sprites assigned on the component; Start copies them into the static texturasObjetosVenta so
	/// that static lookups such as dameTexturaObjetoVenta can reach them.
	/// </summary>
	public   Sprite[] arraytexturasObjetosVenta;
	public static  Sprite[] texturasObjetosVenta;


	/// <summary>
	/// Shop items in browsing order, indexed by contObjetos; each object's name is the key used for
	/// prices, health values and sprites.
	/// </summary>
	public static GameObject[] arrayObjetosCompra;
	/// <summary>
	/// Camera target objects, matched by index with arrayObjetosCompra, so item i is viewed from
	/// "Transform Compra i".
	/// </summary>
	public static GameObject[] arrayTransformObjetosCompra;
	public static GameObject tarjetaCompraVentaObjetos;
	/// <summary>
	/// Bag slot and item name chosen for selling; the sell and cancel handlers read them, but
	/// nothing in this class sets them.
	/// </summary>
	public static int posObjetoSeleccionadoVenta;
	public static string nombreObjetoSeleccionadoVenta;
	public static bool estaEnMenuVender;
	public static bool estaEnMenuComprar;
	public static bool haPulsadoEnAtrasMenuObjetos;
	public static bool permiteMoverCamaraMenuCompra;
	public static bool HaPulsadoEnBotonCompraVenta;
	/// <summary>
	/// While true, any running money count stops at its next step; the back handler sets it and
	/// both entry handlers clear it.
	/// </summary>
	public static bool salirEfectoDinero;
	public static bool estaEnExaminarObjeto;
	/// <summary>
	/// The player's balance while in the shop; it changes at once on each purchase or sale, while
	/// aux trails behind for the on-screen count.
	/// </summary>
	public static int dineroActualEnCompraVenta;
	/// <summary>
	/// Value currently shown by the money counter; the entry handlers reset it to the balance and
	/// the count coroutine moves it in steps of 5.
	/// </summary>
	public int aux;
	public  Transform posicionPocionTiendaPociones;
	public  Transform rotacionPocionTiendaPociones;
	public Sprite fondoMenuComprar;
	public Sprite fondoMenuVender;
	/// <summary>
	/// Set to 10 in Start; it sizes both item arrays and bounds contObjetos to 0..9.
	/// </summary>
	public static int numeroMaximoObjetoParaVender;
	public static int contObjetos;
	public static GameObject fondoOscurecidoBotonesComprarVenderObjetos;
	public static GameObject cortinaMenuTiendaPociones;

	public    void HaPulsadoEnFlechaDerechaMenu () {
		// The delayed step checks the bound again, keeping contObjetos below numeroMaximoObjetoParaVender; Update
		// reads both arrays with it every frame.
		if(CollTiendaPociones.enCollTiendaPociones ==true)
			if(contObjetos<numeroMaximoObjetoParaVender-1)
				StartCoroutine(esperarAumentarIndiceFlechaDerecha());	
			else
				StartCoroutine(esperarAumentarIndiceFlechaDerecha2());	
	}
	
	/// <summary>
	/// Mirrors the right arrow. Above 0 the delayed step moves back one item; at 0 it wraps to the
	/// last item, index 9 with ten items.
	/// </summary>
	public    void HaPulsadoEnFlechaIzquierdaMenu () {
		if(CollTiendaPociones.enCollTiendaPociones ==true)
			if(contObjetos>0)
				StartCoroutine(esperarAumentarIndiceFlechaIzquierda());	
			else
				StartCoroutine(esperarAumentarIndiceFlechaIzquierda2());	
	}
	
	/// <summary>
	/// Plays the card's press animation first and changes the index 0.12 seconds later, so the item
	/// switch lands after the press. The bound is checked again because another press can start a
	/// second coroutine during the wait.
	/// </summary>
	public    IEnumerator esperarAumentarIndiceFlechaIzquierda () {
		( (Animator)tarjetaCompraVentaObjetos.GetComponent(typeof(Animator)) ).Play("Pulsa Flecha Izquierda Tiendas");
		yield return new WaitForSeconds(0.12f);
		if(contObjetos>0)
			contObjetos--;
		else
			contObjetos = numeroMaximoObjetoParaVender-1;
	}
	
	
	/// <summary>
	/// Started when the press came at index 0; after the wait it jumps to the last item, whatever
	/// the index became in the meantime.
	/// </summary>
	public    IEnumerator esperarAumentarIndiceFlechaIzquierda2 () {
		( (Animator)tarjetaCompraVentaObjetos.GetComponent(typeof(Animator)) ).Play("Pulsa Flecha Izquierda Tiendas");
		yield return new WaitForSeconds(0.12f);
		contObjetos = numeroMaximoObjetoParaVender-1;
	}
	
	
	
	/// <summary>
	/// Same timing as the left step. Below the last index it advances, otherwise it wraps to 0, so
	/// contObjetos never reaches numeroMaximoObjetoParaVender.
	/// </summary>
	public    IEnumerator esperarAumentarIndiceFlechaDerecha () {
		( (Animator)tarjetaCompraVentaObjetos.GetComponent(typeof(Animator)) ).Play("Pulsa Flecha Derecha Tiendas");
		yield return new WaitForSeconds(0.12f);
		if(contObjetos<numeroMaximoObjetoParaVender-1)
			contObjetos++;
		else
			contObjetos =0;
	}
	

	/// <summary>
	/// Started when the press came at the last index; after the wait it sets the index to 0
	/// unconditionally.
	/// </summary>
	public    IEnumerator esperarAumentarIndiceFlechaDerecha2 () {
		( (Animator)tarjetaCompraVentaObjetos.GetComponent(typeof(Animator)) ).Play("Pulsa Flecha Derecha Tiendas");
		yield return new WaitForSeconds(0.12f);
		contObjetos =0;
	}

	/// <summary>
	/// Confirm button, shared by both modes. In buy mode a full bag is checked before money, so the
	/// no-space message wins even if the player could pay. In sell mode the chosen bag item's price
	/// is credited.
	/// </summary>
	public    void HaPulsadoEnComprarVender () {
		if(estaEnMenuComprar ==true)
			if(pulsaEnBotonPocion.BolsaLlena()!=true)
				if(dineroActualEnCompraVenta>0 && (dineroActualEnCompraVenta >= DamePrecioCompraVentaElementoBolsa(arrayObjetosCompra[contObjetos].name,"Compra")))
				{
					pulsaEnBotonPocion.PonerObjetoBolsa(arrayObjetosCompra[contObjetos].name);
					ControlTablaEstadisticas.dineroGastado+=DamePrecioCompraVentaElementoBolsa(arrayObjetosCompra[contObjetos].name,"Compra");

					// With 1,000 money and a Pocion Roja at 300, the item goes into the bag, the
					// spent total grows by 300, the balance drops to 700, and the coroutine then
					// counts the display down from aux to 700.
					dineroActualEnCompraVenta-=DamePrecioCompraVentaElementoBolsa(arrayObjetosCompra[contObjetos].name,"Compra");
					StartCoroutine(SubirOBajarProgresivoDineroDisponible("Restar",dineroActual , dineroActualEnCompraVenta));
				}
				else
				{
					// Reached when the balance is zero or below the current item's buy price.
					Jugabilidad.textoCuadroInformativo.text=	LibreriaTextos.DameTextosVentanaEmegenteObjetosIdiomas("No Tiene Dinero",SeleccionDeIdiomas.indiceIdioma);
					Jugabilidad.MostrarVentanaEmergente();
				}
			else
			{
				Jugabilidad.textoCuadroInformativo.text=	LibreriaTextos.DameTextosVentanaEmegenteObjetosIdiomas("No Tiene Espacio",SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.MostrarVentanaEmergente();
			}
		else if(estaEnMenuVender ==true)
		{
			// Credits the sell price first, then clears the card and lets the player tap the bag
			// again, so another item can be chosen before the count finishes.
			dineroActualEnCompraVenta+=DamePrecioCompraVentaElementoBolsa(nombreObjetoSeleccionadoVenta,"Venta");
			botonAtrasMenu.image.enabled=true;
			imagenObjeto.sprite=dameTexturaObjetoVenta("Vacio Bolsa");
			precioCompraVenta.text=string.Empty;
			valorRestablecerSalud.text=string.Empty;
			pulsaEnBotonPocion.permitirPulsarObjetoBolsa=true;
			botonComprarVender.image.enabled=false;
			botonCancelar.image.enabled=false;
			StartCoroutine(SubirOBajarProgresivoDineroDisponible("Sumar",dineroActual , dineroActualEnCompraVenta));
		}
	}
	
	/// <summary>
	/// Hides the card and closes the curtain while allowing camera movement, so Update moves the
	/// camera toward the current item's transform; estaEnExaminarObjeto lets the back handler undo
	/// this.
	/// </summary>
	public    void PulsaEnBotonExaminarObjeto () {
		permiteMoverCamaraMenuCompra =true;
		estaEnExaminarObjeto=true;
		(cortinaMenuTiendaPociones.GetComponent(typeof(Animator)) as Animator ).Play("Cerrar Cortina Menus");
		tuneles.conjuntoEquipoObjetos.animation.Play("Recoger Conjunto Menu Equipo Objetos");
		tarjetaCompraVentaObjetos.SetActive(false);
		
	}
	/// <summary>
	/// Back button. Branches are checked in order, from outermost to innermost: the buy/sell
	/// chooser, examine view, buy menu, then sell menu. Only the first matching level is left per
	/// press.
	/// </summary>
	public    void HaPulsadoEnAtrasMenu () {
		if(CollTiendaPociones.estaDentroCompraVentaPociones==true)
		{
			// At the chooser this method does not close the shop itself; it only raises
			// haPulsadoEnAtrasMenuObjetos and resets camera movement and the index.
			haPulsadoEnAtrasMenuObjetos=true;
			permiteMoverCamaraMenuCompra=false;
			contObjetos=0;
		}
		
		else if(estaEnExaminarObjeto==true)
		{
			// Restores the card and curtain hidden by PulsaEnBotonExaminarObjeto;
			// estaEnMenuComprar stays true, so the next back press leaves the buy menu.
			permiteMoverCamaraMenuCompra=false;
			tarjetaCompraVentaObjetos.SetActive(true);
			(cortinaMenuTiendaPociones.GetComponent(typeof(Animator)) as Animator ).Play("Abrir Cortina Menus");
			tuneles.conjuntoEquipoObjetos.animation.Play("Desplegar Conjunto Menu Equipo Objetos");
			estaEnExaminarObjeto=false;
		}
		else if(estaEnMenuComprar ==true)
		{
			// Returns from buying to the chooser. Raising salirEfectoDinero stops any running
			// count, and the text is written straight from the final balance so the display is not
			// left mid-count.
			tuneles.menuComprarVenderObjetos.animation.Play("Desplegar Compra-Venta Objetos");
			tuneles.conjuntoEquipoObjetos.animation.Play("Recoger Conjunto Menu Equipo Objetos");
			(cortinaMenuTiendaPociones.GetComponent(typeof(Animator)) as Animator ).Play("Cerrar Cortina Menus");
			( fondoOscurecidoBotonesComprarVenderObjetos.GetComponent(typeof(Animator)) as Animator ).Play("Abrir Cortina Menus");
			
			tarjetaCompraVentaObjetos.SetActive(false);
			salirEfectoDinero=true;
			dineroActual.text=string.Empty + dineroActualEnCompraVenta.ToString("n0");
			
			permiteMoverCamaraMenuCompra=false;
			fondoDineroActual.color=Color.white;
			// Marks the chooser as the current level, so the next back press takes the first
			// branch.
			CollTiendaPociones.estaDentroCompraVentaPociones=true;
			estaEnMenuComprar=false;
			contObjetos=0;
		}
		else if(estaEnMenuVender)
		{
			// Same unwinding as the buy branch, for sell mode.
			tuneles.menuComprarVenderObjetos.animation.Play("Desplegar Compra-Venta Objetos");
			tuneles.conjuntoEquipoObjetos.animation.Play("Recoger Conjunto Menu Equipo Objetos");
			(cortinaMenuTiendaPociones.GetComponent(typeof(Animator)) as Animator ).Play("Cerrar Cortina Menus");
			( fondoOscurecidoBotonesComprarVenderObjetos.GetComponent(typeof(Animator)) as Animator ).Play("Abrir Cortina Menus");
			
			permiteMoverCamaraMenuCompra=false;
			salirEfectoDinero=true;
			dineroActual.text=string.Empty + dineroActualEnCompraVenta.ToString("n0");
			tarjetaCompraVentaObjetos.SetActive(false);
			fondoDineroActual.color=Color.white;
			CollTiendaPociones.estaDentroCompraVentaPociones=true;
			estaEnMenuVender=false;
			contObjetos=0;
		}
	}
	
	/// <summary>
	/// Puts the chosen item's own sprite back on its bag slot at posObjetoSeleccionadoVenta, then
	/// clears the card and hides confirm and cancel without changing the balance.
	/// </summary>
	public    void HaPulsadoEnCancelarVender () {
		pulsaEnBotonPocion.elementosMenuBolsa[posObjetoSeleccionadoVenta ].image.sprite=pulsaEnBotonPocion.DameTexturaObjetoBolsa(nombreObjetoSeleccionadoVenta);
		pulsaEnBotonPocion.permitirPulsarObjetoBolsa=true;
		botonAtrasMenu.image.enabled=true;
		imagenObjeto.sprite=dameTexturaObjetoVenta("Vacio Bolsa");
		precioCompraVenta.text=string.Empty;

		valorRestablecerSalud.text=string.Empty;
		botonComprarVender.image.enabled=false;
		botonCancelar.image.enabled=false;
	}

	/// <summary>
	/// Opens buy mode only while enCollTiendaPociones is true. The arrows, examine button and
	/// confirm button are shown, and cancel stays hidden because buying has no pending choice.
	/// </summary>
	public    void HaPulsadoEnEntrarComprar () {
		if(CollTiendaPociones.enCollTiendaPociones ==true)
		{
			textoComprarVender.text=LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma,"Comprar");
			estaEnMenuVender=false;
			CollTiendaPociones.estaDentroCompraVentaPociones=false;
			flechaIzquierdaMenu.image.enabled=true;
			flechaDerechaMenu.image.enabled=true;
			botonExaminarObjeto.gameObject.SetActive(true);
			tarjetaCompraVentaObjetos.SetActive(true);
			botonComprarVender.image.enabled=true;
			botonCancelar.image.enabled=false;
			
			fondoMenuCompraVentaObjetos.sprite=fondoMenuComprar;
			estaEnMenuComprar=true;
			salirEfectoDinero=false;
			// The count starts from the current balance, so the first purchase animates from what
			// was shown on entry.
			aux =  dineroActualEnCompraVenta;
			tuneles.conjuntoEquipoObjetos.SetActive(true);
			tuneles.conjuntoEquipoObjetos.animation.Play("Desplegar Conjunto Menu Equipo Objetos");
			tuneles.menuComprarVenderObjetos.animation.Play("Recoger Comprar-Vender Objetos");
			(fondoOscurecidoBotonesComprarVenderObjetos.GetComponent(typeof(Animator)) as Animator ).Play("Cerrar Cortina Menus");
			(cortinaMenuTiendaPociones.GetComponent(typeof(Animator)) as Animator ).Play("Abrir Cortina Menus");
		}
	}
	
	/// <summary>
	/// Opens sell mode, where items come from the bag, so the arrows and examine button are hidden.
	/// Confirm and cancel stay off until MostrarDatosSegunTipoObjeto shows a chosen item.
	/// </summary>
	public    void HaPulsadoEnEntrarVender () {
		if(CollTiendaPociones.enCollTiendaPociones ==true)
		{
			textoComprarVender.text= LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma,"Vender");
			estaEnMenuVender=true;
			CollTiendaPociones.estaDentroCompraVentaPociones=false;
			fondoMenuCompraVentaObjetos.sprite=fondoMenuVender;
			estaEnMenuComprar=false;
			valorRestablecerSalud.text=string.Empty;
			flechaIzquierdaMenu.image.enabled=false;
			flechaDerechaMenu.image.enabled=false;
			botonComprarVender.image.enabled=false;
			botonCancelar.image.enabled=false;
			botonExaminarObjeto.gameObject.SetActive(false);
			tarjetaCompraVentaObjetos.SetActive(true);
			imagenObjeto.sprite=dameTexturaObjetoVenta("Vacio Bolsa");
			precioCompraVenta.text=string.Empty;
			
			salirEfectoDinero=false;
			aux =  dineroActualEnCompraVenta;
			tuneles.conjuntoEquipoObjetos.SetActive(true);
			tuneles.conjuntoEquipoObjetos.animation.Play("Desplegar Conjunto Menu Equipo Objetos");
			tuneles.menuComprarVenderObjetos.animation.Play("Recoger Comprar-Vender Objetos");
			(fondoOscurecidoBotonesComprarVenderObjetos.GetComponent(typeof(Animator)) as Animator ).Play("Cerrar Cortina Menus");
			(cortinaMenuTiendaPociones.GetComponent(typeof(Animator)) as Animator ).Play("Abrir Cortina Menus");
		}
	}

	

	
	/// <summary>
	/// Needs an array of at least ten slots, which Start allocates first. This order fixes the
	/// browsing order, and each name must match a case in the price and health tables.
	/// </summary>
	public    void RellearArrayObjectoCompra () {
		arrayObjetosCompra[0]=GameObject.Find("Pocion Azul");
		arrayObjetosCompra[1]=GameObject.Find("Pocion Roja");
		arrayObjetosCompra[2]=GameObject.Find("Pocion Verde");
		arrayObjetosCompra[3]=GameObject.Find("Pocion Marron");
		arrayObjetosCompra[4]=GameObject.Find("Pocion Amarilla");
		arrayObjetosCompra[5]=GameObject.Find("Pera");
		arrayObjetosCompra[6]=GameObject.Find("Manzana");
		arrayObjetosCompra[7]=GameObject.Find("Naranja");
		arrayObjetosCompra[8]=GameObject.Find("Platano");
		arrayObjetosCompra[9]=GameObject.Find("Sandia");
	}
	public    void RellearArrayTransformObjectoCompra () {
		// GameObject.Find does not return inactive objects, so "Transform Compra 0" to "Transform
		// Compra 9" must be active when this runs; each is disabled right after it is found.
		for (int i = 0; i < arrayTransformObjetosCompra.Length; i++) {
			arrayTransformObjetosCompra[i]=GameObject.Find("Transform Compra "+i);
			arrayTransformObjetosCompra[i].SetActive(false);
		}
	}
	/// <summary>
	/// Any action other than "Activar" or "Desactivar" does nothing.
	/// </summary>
	public static void ActivarDescativarObjectoCompra (string nombreAccion) {
		switch (nombreAccion)
		{
			case "Activar":
			{
				for (int i = 0; i < arrayObjetosCompra.Length; i++) {
					arrayObjetosCompra[i].SetActive(true);
				}
				break;
			}
			case "Desactivar":
			{
				for (int i = 0; i < arrayObjetosCompra.Length; i++) {
					arrayObjetosCompra[i].SetActive(false);
				}
				break;
			}
		}
	}
	

	/// <summary>
	/// Needs texturasObjetosVenta to be allocated with at least as many slots, which Start does
	/// before calling this.
	/// </summary>
	public    void VolcarTexturasObjetosVenta () {
		for(int i=0 ; i<arraytexturasObjetosVenta.Length ; i++)
			texturasObjetosVenta[i]=arraytexturasObjetosVenta[i];
	}
	

	/// <summary>
	/// Linear search by sprite name; the first match wins, and an unknown name returns null, which
	/// clears an Image's sprite.
	/// </summary>
	public static Sprite dameTexturaObjetoVenta (string nombre) {
		for(int i =0; i<texturasObjetosVenta.Length;i++)
		{
			if(texturasObjetosVenta[i].name==nombre)
			{
				return texturasObjetosVenta[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Steps aux by 5 every 0.01 seconds toward the target and writes it to the given text each
	/// step. It stops when the target is reached or passed, or when salirEfectoDinero is raised.
	/// From 1,000 to 700 that is 60 steps; a gap that is not a multiple of 5 ends past the target
	/// by up to 4.
	/// </summary>
	public  IEnumerator SubirOBajarProgresivoDineroDisponible(string accion,Text dineroDisponible ,int dineroActualEnCompraVenta) {
		switch(accion)
		{
			case "Sumar":
			{
				while(aux <dineroActualEnCompraVenta && salirEfectoDinero!=true)
				{
					aux+=5;
					dineroDisponible.text= string.Empty + aux.ToString("n0");
					yield return new WaitForSeconds(0.01f);
				}
				
				if(aux==dineroActualEnCompraVenta)
					dineroActualEnCompraVenta=aux;
			}
				break;
				
			case "Restar":
			{
				while(aux >dineroActualEnCompraVenta && salirEfectoDinero !=true)
				{
					aux-=5;
					dineroDisponible.text=string.Empty + aux.ToString("n0");
					yield return new WaitForSeconds(0.01f);
				}
				
				if(aux==dineroActualEnCompraVenta)
					dineroActualEnCompraVenta=aux;
			}
				break;
		}
	}
	/// <summary>
	/// Static lookup of the shop's UI by object name. It must run while these objects are active,
	/// because Find skips inactive ones; afterwards it hides the buttons, the card and the shop
	/// canvas.
	/// </summary>
	public static void BuscarElemntosMenuVentaObjetos () {
		textoComprarVender=(Text)GameObject.Find("Texto Comprar Vender Objetos").GetComponent(typeof(Text));
		imagenObjeto=(Image)GameObject.Find("Imagen Objetos").GetComponent(typeof(Image));
		fondoDineroActual=(Image)GameObject.Find("Fondo Dinero Disponible Objetos").GetComponent(typeof(Image));
		dineroActual=(Text)GameObject.Find("Dinero Actual Objetos").GetComponent(typeof(Text));
		precioCompraVenta=(Text)GameObject.Find("Precio Compra Venta Objetos").GetComponent(typeof(Text));
		botonComprarVender=(Button)GameObject.Find("Boton Comprar Vender Objetos").GetComponent(typeof(Button));
		botonCancelar=(Button)GameObject.Find("Boton Cancelar Objetos").GetComponent(typeof(Button));
		botonEntrarComprar=(Text)GameObject.Find("Boton Entrar Comprar Objetos").GetComponent(typeof(Text));
		botonEntrarVender=(Text)GameObject.Find("Boton Entrar Vender Objetos").GetComponent(typeof(Text));
		botonAtrasMenu=(Button)GameObject.Find("Boton Atras Menu Objetos").GetComponent(typeof(Button));
		flechaIzquierdaMenu =(Button)GameObject.Find("Flecha Izquierda Menu Objetos").GetComponent(typeof(Button));
		flechaDerechaMenu =(Button)GameObject.Find("Flecha Derecha Menu Objetos").GetComponent(typeof(Button));
		fondoOscurecidoBotonesComprarVenderObjetos= GameObject.Find("Fondo Oscurecido Botones Comprar-Vender Objetos");
		cortinaMenuTiendaPociones=  GameObject.Find("Cortina Menu Tienda Pociones");
		tarjetaCompraVentaObjetos =GameObject.Find("Tarjeta Compra-Venta Objetos");
		botonExaminarObjeto =(Button)GameObject.Find("Boton Examinar Pocion").GetComponent(typeof(Button));
		fondoMenuCompraVentaObjetos=(Image)GameObject.Find("Fondo Menu Compra-Venta Objetos").GetComponent(typeof(Image));
		valorRestablecerSalud=(Text)GameObject.Find("Valor Restablecer Salud").GetComponent(typeof(Text));
		textoNombreTiendaObjeto=(Text)GameObject.Find("Nombre Tienda Objetos").GetComponent(typeof(Text));
		botonEntrarComprar.enabled =false;
		botonEntrarVender.enabled=false;
		botonComprarVender.image.enabled=false;
		botonCancelar.image.enabled=false;
		tuneles.tarjetaCompraVentaObjetos.SetActive(false);
		tuneles.canvasMenuTiendaPociones.SetActive(false);
	}

	/// <summary>
	/// Buy and sell prices are the same table. An unknown name or an action other than "Compra" or
	/// "Venta" returns 0; for example ("Pocion Amarilla", "Compra") returns 1000.
	/// </summary>
	public static  int DamePrecioCompraVentaElementoBolsa (string tipoObjecto , string nombreAccion) {
		if(nombreAccion == "Compra")
		{
			switch(tipoObjecto)
			{
				case "Pocion Roja":
					return 300;
					
					
				case "Pocion Azul":
					return 100;
					
				case "Pocion Verde":
					return 200;
					
				case "Pocion Marron":
					return 500;
					
				case "Pocion Amarilla":
					return 1000;
					
				case "Manzana":
					return 20;
					
				case "Pera":
					return 30;
					
				case "Platano":
					return 40;
					
				case "Naranja":
					return 25;
					
				case "Sandia":
					return 50;
			}
		}
		else if(nombreAccion == "Venta")
		{
			switch(tipoObjecto)
			{
				case "Pocion Roja":
					return 300;
					
					
				case "Pocion Azul":
					return 100;
					
				case "Pocion Verde":
					return 200;
					
				case "Pocion Marron":
					return 500;
					
				case "Pocion Amarilla":
					return 1000;
					
				case "Manzana":
					return 20;
					
				case "Pera":
					return 30;
					
				case "Platano":
					return 40;
					
				case "Naranja":
					return 25;
					
				case "Sandia":
					return 50;
			}
		}
		return 0;
	}

	/// <summary>
	/// Health given per item; the values equal the prices, and an unknown name returns 0.
	/// </summary>
	public static int DameVidaQueAportaCadaObjeto (string tipoObjecto) {
		switch(tipoObjecto)
		{
			case "Pocion Roja":
				return 300;
				
				
			case "Pocion Azul":
				return 100;
				
			case "Pocion Verde":
				return 200;
				
			case "Pocion Marron":
				return 500;
				
			case "Pocion Amarilla":
				return 1000;
				
			case "Manzana":
				return 20;
				
			case "Pera":
				return 30;
				
			case "Platano":
				return 40;
				
			case "Naranja":
				return 25;
				
			case "Sandia":
				return 50;
		}
		return 0;
	}

	/// <summary>
	/// Fills the card for one item. Buy mode prefixes the health value with "+", while sell mode
	/// shows it bare and enables confirm and cancel. An unknown name or action leaves the card
	/// unchanged.
	/// </summary>
	public static void MostrarDatosSegunTipoObjeto (string tipoObjeto , string nombreAccion) {
		if(nombreAccion == "Compra")
		{
			switch(tipoObjeto)
			{
				case "Pocion Roja":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Pocion Azul":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Pocion Verde":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Pocion Marron":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Pocion Amarilla":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Manzana":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Pera":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Platano":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
					
				case "Naranja":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto);
					break;
					
				case "Sandia":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Compra").ToString("n0");
					valorRestablecerSalud.text="+" + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					break;
			}
		}
		else if(nombreAccion == "Venta")
		{
			switch(tipoObjeto)
			{
				case "Pocion Roja":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Pocion Azul":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Pocion Verde":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Pocion Marron":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Pocion Amarilla":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Manzana":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Pera":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Platano":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty + DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Naranja":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty +DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
					
				case "Sandia":
					imagenObjeto.sprite=dameTexturaObjetoVenta(tipoObjeto);
					precioCompraVenta.text=string.Empty +DamePrecioCompraVentaElementoBolsa(tipoObjeto,"Venta").ToString("n0");
					valorRestablecerSalud.text=string.Empty +DameVidaQueAportaCadaObjeto(tipoObjeto); 
					botonComprarVender.image.enabled=true;
					botonCancelar.image.enabled=true;
					break;
			}
		}
	}

	/// <summary>
	/// Order matters: the size is set before the arrays are allocated, and both arrays exist before
	/// the fill methods index into them.
	/// </summary>
	public    void Start () {
		contObjetos=0;
		estaEnMenuVender=false;
		estaEnMenuComprar=false;
		
		numeroMaximoObjetoParaVender=10;

		texturasObjetosVenta=new Sprite[arraytexturasObjetosVenta.Length];

		arrayObjetosCompra=new GameObject[numeroMaximoObjetoParaVender];

		arrayTransformObjetosCompra=new GameObject[numeroMaximoObjetoParaVender];

		RellearArrayObjectoCompra();
		RellearArrayTransformObjectoCompra();

		VolcarTexturasObjetosVenta();
	}

	/// <summary>
	/// Runs every frame. In buy mode it refreshes the card for arrayObjetosCompra[contObjetos], so
	/// the index must stay within 0..9.
	/// </summary>
	public    void Update () {
		if(estaEnMenuComprar ==true)
		{
			if(permiteMoverCamaraMenuCompra ==true)
			{
				// Moves a share of the remaining distance each frame, at deltaTime times 2, toward
				// the target's world position, writing it as the camera's local position. The
				// rotation below snaps at once instead.
				Jugabilidad.camaraPersonaje.transform.localPosition=	Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition,arrayTransformObjetosCompra[contObjetos].transform.position,Time.deltaTime*2);
				
				Jugabilidad.camaraPersonaje.transform.localRotation= arrayTransformObjetosCompra[contObjetos].transform.rotation;
			}
			MostrarDatosSegunTipoObjeto(	arrayObjetosCompra[contObjetos].name,"Compra");
		}
		
		
		if(estaEnMenuComprar ==true)
		{
			// Green means the balance can pay for the current item and red means it cannot, using
			// the same test as the buy button; sell mode stays white.
			if((dineroActualEnCompraVenta>0) && (dineroActualEnCompraVenta >= DamePrecioCompraVentaElementoBolsa(arrayObjetosCompra[contObjetos].name,"Compra")))
				fondoDineroActual.color=Color.green;
			
			else
				fondoDineroActual.color=Color.red;
		}
		else if(estaEnMenuVender ==true)
		{
			fondoDineroActual.color=Color.white;
		}
	}

}
