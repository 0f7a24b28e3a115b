/*
 * Runs a weapon shop menu. The player enters buy or sell mode, picks a category of light,
 * semi-heavy or heavy weapons, steps through its items with arrow buttons, can examine one up
 * close, and buys it into the bag or sells a bag item back. Nearly all state lives in static
 * fields, so the button handlers, Update and the static lookups share one mode, one item index
 * (contArmas) and one balance (dineroActualEnCompraVenta). Start and BuscarElemntosMenuVentaArmas
 * must run before any handler, because together they fill the arrays and UI references. In buy
 * mode, Update reads the selected item's texture name every frame and uses it as the key for the
 * price, stats, preview mesh and affordability colour. A coroutine shows each change of balance by
 * counting the displayed amount toward the new value in steps of 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.SerializableAttribute]
public class tiendaArmas : MonoBehaviour {
	public GameObject[] armas; 
	public GameObject[] armasVenta;
	public RaycastHit hit;
	public object ray; 

	/// <summary>
	/// These static UI references are filled by BuscarElemntosMenuVentaArmas, and the handlers
	/// below dereference them without null checks. Because they are static, every instance of this
	/// component shares them.
	/// </summary>
	public static Text textoComprarVender;
	public static Image imagenObjeto;
	public static Text dineroActual;
	public static Text precioCompraVenta;
	public static Button botonComprarVender;
	public static Button botonCancelar;
	public static Text botonEntrarComprar;
	public static Text botonEntrarVender;
	public static Text botonComprarArmasLigeras;
	public static Text botonComprarArmasSemiPesadas;
	public static Text botonComprarArmasPesadas;
	public static  Image fondoDineroActual;
	public static Image fondoMenuComprarVender;
	public static Text textoDanoArma;
	public static Text textoPesoArma;
	public static Text textoDuracionArma;
	public static Text textoNombreTiendaArma;
	public static Text valorDanoArma;
	public static Text valorPesoArma;
	public static Text valorDuracionArma;
	public static Button botonAtrasMenu;
	public static Button flechaIzquierdaMenu;
	public static Button flechaDerechaMenu;
	public static Button botonExaminarArma;
	public static int diferenciaDinero;
	/// <summary>
	/// Sprites assigned in the inspector for the item card. Start copies them into the static
	/// texturasObjetosVenta so that static methods such as dameTexturaArmaVenta can search them by
	/// name.
	/// </summary>
	public Sprite[] arraytexturasObjetosVenta;
	public static Sprite[] texturasObjetosVenta;
	/// <summary>
	/// Shelf objects for each buy category, found by name in RellearArraysArmasCompra. Start gives
	/// them 8, 8 and 4 slots. Those sizes must match the numeroMaximoObjetoParaVender value each
	/// entry method sets, or contArmas will index past the end. The name of each object's main
	/// texture is the weapon key used for the price, stat, mesh and texture lookups.
	/// </summary>
	public static GameObject[] arrayArmaLigerasCompra;
	public static GameObject[] arrayArmaSemiPesadasCompra;
	public static GameObject[] arrayArmaPesadasCompra;
	/// <summary>
	/// One preview object per category. CambiarMeshTexturasArmasAExaminar swaps its mesh, texture
	/// and pose to show the selected weapon, so no category needs a separate preview object for
	/// each weapon.
	/// </summary>
	public static GameObject transformRenderizaArmasLigeras;
	public static GameObject transformRenderizaArmasSemiPesadas;
	public static GameObject transformRenderizaArmasPesadas;
	/// <summary>
	/// Empty anchor objects, one per shelf slot. The pose of the anchor at contArmas is copied onto
	/// the category's preview object, so the preview appears where that shelf item stands.
	/// </summary>
	public static GameObject[] arrayTransformArmaLigerasCompra;
	public static GameObject[] arrayTransformArmaSemiPesadasCompra;
	public static GameObject[] arrayTransformArmaPesadasCompra;
	/// <summary>
	/// Camera target used in examine mode. Update eases the character camera toward this object's
	/// position and copies its rotation.
	/// </summary>
	public static GameObject transformExaminarArma;
	public static GameObject cortinaMenuTiendaArmas;
	public static GameObject fondoOscurecidoBotonesComprarVender;
	public static GameObject tarjetaCompraVentaArmas;
	/// <summary>
	/// Bag slot index and weapon key of the item picked for sale. The sell and cancel handlers read
	/// both to update that slot in sincronizarEquipo's arrays and to price the item.
	/// </summary>
	public static int posObjetoSeleccionadoVenta;
	public static string nombreObjetoSeleccionadoVenta;
	/// <summary>
	/// Mode flags. Each category entry method sets one estaEnComprar flag and clears the other two,
	/// so at most one is true. comprandoArma and vendiendoArma choose the branch taken by the
	/// buy/sell button, the back button and Update.
	/// </summary>
	public static bool estaEnMenuComprarArmas;
	public static bool haPulsadoEnAtrasMenuArmas;
	public static bool HaPulsadoEnBotonCompraVenta;
	public static bool estaEnComprarArmasLigeras;
	public static bool estaEnComprarArmasSemiPesadas;
	public static bool estaEnComprarArmasPesadas;
	public static bool estaEnExaminarArma;
	public static bool noPermitirActivarMenuTiposArmas;
	public static  bool comprandoArma;
	public static  bool vendiendoArma;
	/// <summary>
	/// True only while examining an item. Every back branch clears it, which stops Update from
	/// moving the camera.
	/// </summary>
	public static bool permiteMoverCamaraMenuCompra;
	/// <summary>
	/// Unlike the neighbouring flags, this one is per instance. The buy and sell back branches set
	/// it, and the money counter coroutine clears it in its final check.
	/// </summary>
	public bool haPulsadoBotonAtrasMenu;
	/// <summary>
	/// When true, the money counter loop exits at its next check. The back handler sets it and
	/// writes the final balance into the text itself, so the display never freezes partway through
	/// a count. The entry methods reset it so that later counts can run.
	/// </summary>
	public static bool salirEfectoDinero;
	/// <summary>
	/// The balance itself. A purchase subtracts and a sale adds here at once, while aux trails
	/// behind only for display.
	/// </summary>
	public static int dineroActualEnCompraVenta;
	/// <summary>
	/// The amount currently shown while counting. The entry methods copy the balance into it, so
	/// counting starts from the true value. For example, with a balance of 1000, buying Hoz Ligera
	/// (200) sets the balance to 800 at once, and aux then shows 995, 990 and so on down to 800
	/// over 40 steps.
	/// </summary>
	public static int aux;
	public Transform posicionPocionTiendaPociones;
	public Transform rotacionPocionTiendaPociones;
	public Texture[] texturasDeLasArmasArmeros;
	public Mesh[] meshArmasArmeroLigeras;
	public Mesh[] meshArmasArmeroSemiPesadas;
	public Mesh[] meshArmasArmeroPesadas;
	public Sprite texturaFondoVender;
	public Sprite texturaFondoComprar;
	/// <summary>
	/// Item count of the open category: 8 for light, 8 for semi-heavy, 4 for heavy. It is the wrap
	/// bound for contArmas in the arrow coroutines.
	/// </summary>
	public static int numeroMaximoObjetoParaVender;
	/// <summary>
	/// Index of the selected item in the open category, kept in the range 0 to
	/// numeroMaximoObjetoParaVender - 1. The arrow coroutines change it after a 0.12 s delay, and
	/// the back handler resets it to 0.
	/// </summary>
	public static int contArmas;
	/// <summary>
	/// Found by name in BuscarElemntosMenuVentaArmas. The AudioSource on this object plays on every
	/// back step that the handler accepts.
	/// </summary>
	public static GameObject sonidoAtras;
	
	/// <summary>
	/// Opens the light weapon buy list. It sets the light flag and clears the other two, turns on
	/// buy mode so Update starts refreshing the card, shows the arrows and the buy button, hides
	/// cancel, activates the light preview, limits the index range to 8 and syncs aux with the
	/// balance. The semi-heavy and heavy versions below differ only in which flag they set, which
	/// preview they activate, and the item count (4 for heavy).
	/// </summary>
	public virtual void PulsaEnEntrarCompraArmasLigeras(){
		estaEnComprarArmasLigeras = true;
		estaEnComprarArmasSemiPesadas = false;
		estaEnComprarArmasPesadas = false;
		noPermitirActivarMenuTiposArmas = true;
		estaEnMenuComprarArmas = false;
		comprandoArma = true;
		// A previous back press leaves this true. Clearing it lets the counter for the next
		// purchase run instead of exiting at once.
		salirEfectoDinero = false;
		flechaIzquierdaMenu.image.enabled = true;
		flechaDerechaMenu.image.enabled = true;
		botonCancelar.image.enabled = false;
		botonComprarVender.image.enabled = true;
		// Only this category's preview is switched on. The back handler switches off all three
		// previews, so it does not need to know which one was open.
		transformRenderizaArmasLigeras.SetActive(true);
		botonExaminarArma.gameObject.SetActive(true);
		numeroMaximoObjetoParaVender = 8;
		textoComprarVender.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Comprar");
		// Starts the displayed count from the real balance. Without this, the first purchase's
		// counter would step from whatever value an earlier visit left in aux.
		aux = dineroActualEnCompraVenta;
		// The menu transitions use a legacy Animation on tuneles.menuComprarVenderArmas plus two
		// Animator curtains. One curtain opens over the item card, and the other closes over the
		// background of the buy/sell buttons.
		tuneles.menuComprarVenderArmas.animation.Play("Pincha En Tipo de Armas");
		cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Abrir Cortina Menus");
		fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Cerrar Cortina Menus");
		tuneles.conjuntoEquipoArmas.SetActive(true);
		tuneles.conjuntoEquipoArmas.animation.Play("Desplegar Conjunto Menu Equipo Armas");
	}
	
	/// <summary>
	/// Switches to examine mode. Update begins easing the camera toward transformExaminarArma, the
	/// curtain closes and the card is hidden. comprandoArma stays true, so the preview keeps
	/// following contArmas. The third branch of the back handler reverses each of these steps.
	/// </summary>
	public virtual void PulsaEnBotonExaminarArma(){
		permiteMoverCamaraMenuCompra = true;
		estaEnExaminarArma = true;
		cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Cerrar Cortina Menus");
		tuneles.conjuntoEquipoArmas.animation.Play("Recoger Conjunto Menu Equipo Armas");
		tarjetaCompraVentaArmas.SetActive(false);
	}
	
	/// <summary>
	/// Same sequence as the light entry, for the semi-heavy list, which also has 8 items.
	/// </summary>
	public virtual void PulsaEnEntrarCompraArmasSemiPesadas(){
		estaEnComprarArmasLigeras = false;
		estaEnComprarArmasSemiPesadas = true;
		estaEnComprarArmasPesadas = false;
		estaEnMenuComprarArmas = false;
		noPermitirActivarMenuTiposArmas = true;
		comprandoArma = true;
		salirEfectoDinero = false;
		flechaIzquierdaMenu.image.enabled = true;
		flechaDerechaMenu.image.enabled = true;
		botonCancelar.image.enabled = false;
		botonComprarVender.image.enabled = true;
		transformRenderizaArmasSemiPesadas.SetActive(true);
		botonExaminarArma.gameObject.SetActive(true);
		numeroMaximoObjetoParaVender = 8;
		textoComprarVender.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Comprar");
		aux = dineroActualEnCompraVenta;
		tuneles.menuComprarVenderArmas.animation.Play("Pincha En Tipo de Armas");
		cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Abrir Cortina Menus");
		fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Cerrar Cortina Menus");
		tuneles.conjuntoEquipoArmas.SetActive(true);
		tuneles.conjuntoEquipoArmas.animation.Play("Desplegar Conjunto Menu Equipo Armas");
	}
	
	public virtual void PulsaEnEntrarCompraArmasPesadas(){
		estaEnComprarArmasLigeras = false;
		estaEnComprarArmasSemiPesadas = false;
		estaEnMenuComprarArmas = false;
		estaEnComprarArmasPesadas = true;
		noPermitirActivarMenuTiposArmas = true;
		comprandoArma = true;
		salirEfectoDinero = false;
		flechaIzquierdaMenu.image.enabled = true;
		flechaDerechaMenu.image.enabled = true;
		botonCancelar.image.enabled = false;
		botonComprarVender.image.enabled = true;
		transformRenderizaArmasPesadas.SetActive(true);
		botonExaminarArma.gameObject.SetActive(true);
		// The heavy list has 4 items, matching the size Start gives arrayArmaPesadasCompra and
		// arrayTransformArmaPesadasCompra.
		numeroMaximoObjetoParaVender = 4;
		textoComprarVender.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Comprar");
		aux = dineroActualEnCompraVenta;
		tuneles.menuComprarVenderArmas.animation.Play("Pincha En Tipo de Armas");
		cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Abrir Cortina Menus");
		fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Cerrar Cortina Menus");
		tuneles.conjuntoEquipoArmas.SetActive(true);
		tuneles.conjuntoEquipoArmas.animation.Play("Desplegar Conjunto Menu Equipo Armas");
	}
	
	/// <summary>
	/// Acts only while CollTiendaArmas.enCollTiendaArmas is true. It opens the category chooser.
	/// Setting estaEnMenuComprarArmas routes the next back press to the back handler's second
	/// branch. Clearing estaDentroCompraVentaArmas keeps the first branch from taking that press.
	/// </summary>
	public virtual void HaPulsadoEnEntrarComprarArmas(){
		if (CollTiendaArmas.enCollTiendaArmas == true) {
			estaEnMenuComprarArmas = true;
			CollTiendaArmas.estaDentroCompraVentaArmas = false;
			tuneles.menuComprarVenderArmas.animation.Play("Pincha En Comprar Armas");
			fondoMenuComprarVender.sprite = (Sprite) texturaFondoComprar;
		}
	}
	
	/// <summary>
	/// Opens sell mode directly, without a category step. The card starts empty with the "Vacio
	/// Bolsa" sprite and blank stats. The arrows, examine, buy and cancel controls stay hidden
	/// until an item is picked, aux is synced with the balance and the money background turns
	/// white.
	/// </summary>
	public virtual void HaPulsadoEnEntrarVenderArmas(){
		if (CollTiendaArmas.enCollTiendaArmas == true) {
			vendiendoArma = true;
			CollTiendaArmas.estaDentroCompraVentaArmas = false;
			fondoMenuComprarVender.sprite = (Sprite) texturaFondoVender;
			textoComprarVender.text = LibreriaTextos.DameTextosVenderIdiomas(SeleccionDeIdiomas.indiceIdioma, "Vender");
			botonExaminarArma.gameObject.SetActive(false);
			flechaIzquierdaMenu.image.enabled = false;
			flechaDerechaMenu.image.enabled = false;
			botonComprarVender.image.enabled = false;
			botonCancelar.image.enabled = false;
			// dameTexturaArmaVenta returns null if no inspector sprite is named "Vacio Bolsa",
			// which would leave the image with no sprite.
			imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta("Vacio Bolsa");
			valorDanoArma.text = string.Empty;
			valorPesoArma.text = string.Empty;
			valorDuracionArma.text = string.Empty;
			precioCompraVenta.text = string.Empty;
			aux = dineroActualEnCompraVenta;
			salirEfectoDinero = false;
			// Sell mode has no affordability check, so the money text is reset to plain white. In
			// sell mode, Update also keeps the money background white.
			dineroActual.color = Color.white;
			tuneles.menuComprarVenderArmas.animation.Play("Pincha En Vender Armas");
			cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Abrir Cortina Menus");
			fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Cerrar Cortina Menus");
			tuneles.conjuntoEquipoArmas.SetActive(true);
			tuneles.conjuntoEquipoArmas.animation.Play("Desplegar Conjunto Menu Equipo Armas");
		}
	}
	
	/// <summary>
	/// Right arrow, active only while enCollTiendaArmas is true. Below the last index it steps
	/// forward, and at the last index it wraps to 0. In the heavy list (4 items), presses go 2 → 3,
	/// then 3 → 0. Both coroutines play the same card animation before changing the index.
	/// </summary>
	public virtual void HaPulsadoEnFlechaDerechaMenuArmas(){
		if (CollTiendaArmas.enCollTiendaArmas == true) 
		if (contArmas < numeroMaximoObjetoParaVender - 1) {
			StartCoroutine(esperarAumentarIndiceFlechaDerecha());
		} else {
			StartCoroutine(esperarAumentarIndiceFlechaDerecha2());
		}
	}
	
	/// <summary>
	/// Left arrow, the mirror of the right arrow. Above 0 it steps back, and at 0 it wraps to the
	/// last index; in the light list that is 0 → 7.
	/// </summary>
	public virtual void HaPulsadoEnFlechaIzquierdaMenuArmas(){
		if (CollTiendaArmas.enCollTiendaArmas == true) 
		if (contArmas > 0) {
			StartCoroutine(esperarAumentarIndiceFlechaIzquierda());
		} else {
			StartCoroutine(esperarAumentarIndiceFlechaIzquierda2());
		}
	}
	
	/// <summary>
	/// Plays the card's left animation, waits 0.12 s, then decrements, so Update keeps showing the
	/// old item while the card animates. The index is read again after the wait. If contArmas
	/// reached 0 during the wait, for example reset by the back handler, the conditional wraps it
	/// to the last index instead of going to -1.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaIzquierda(){
		tarjetaCompraVentaArmas.GetComponent<Animator>().Play("Pulsa Flecha Izquierda Tiendas");
		yield return new WaitForSeconds(0.12f);
		contArmas = (contArmas > 0) ? (contArmas - 1) : (numeroMaximoObjetoParaVender - 1);
		yield break;
	}
	
	/// <summary>
	/// Wraps to the last item after the same animation and delay: 0 → 7 in the light and semi-heavy
	/// lists, 0 → 3 in the heavy list.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaIzquierda2(){
		tarjetaCompraVentaArmas.GetComponent<Animator>().Play("Pulsa Flecha Izquierda Tiendas");
		yield return new WaitForSeconds(0.12f);
		contArmas = numeroMaximoObjetoParaVender - 1;
		yield break;
	}
	
	/// <summary>
	/// Steps forward modulo the item count. With 8 items, 6 → 7. If contArmas reached 7 during the
	/// wait, (7 + 1) % 8 = 0 keeps it in range.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaDerecha(){
		tarjetaCompraVentaArmas.GetComponent<Animator>().Play("Pulsa Flecha Derecha Tiendas");
		yield return new WaitForSeconds(0.12f);
		contArmas = (contArmas + 1) % numeroMaximoObjetoParaVender;
		yield break;
	}
	
	/// <summary>
	/// Wraps to the first item after the right animation and the same 0.12 s delay.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaDerecha2(){
		tarjetaCompraVentaArmas.GetComponent<Animator>().Play("Pulsa Flecha Derecha Tiendas");
		yield return new WaitForSeconds(0.12f);
		contArmas = 0;
		yield break;
	}
	
	/// <summary>
	/// Moves the menu back one level. The branches are tested in order and the first match wins:
	/// root, category chooser, examine, buy list, sell list. Examine comes before the buy list
	/// because comprandoArma is still true while examining; otherwise one press would leave the buy
	/// list. The chooser, buy and sell branches ignore the press while the menu animation is
	/// playing, so a press cannot cut into a transition.
	/// </summary>
	public virtual void HaPulsadoEnAtrasMenuArmas(){
		// At the buy/sell root this branch only raises haPulsadoEnAtrasMenuArmas and plays the
		// sound. Nothing in this class resets that flag.
		if (CollTiendaArmas.estaDentroCompraVentaArmas == true) {
			permiteMoverCamaraMenuCompra = false;
			haPulsadoEnAtrasMenuArmas = true;
			sonidoAtras.audio.Play();
			contArmas = 0;
		} else if (estaEnMenuComprarArmas == true && !tuneles.menuComprarVenderArmas.animation.isPlaying) {
			CollTiendaArmas.estaDentroCompraVentaArmas = true;
			permiteMoverCamaraMenuCompra = false;
			tuneles.menuComprarVenderArmas.animation.Play("Pincha En Atras Desde Tipo de Armas");
			estaEnMenuComprarArmas = false;
			sonidoAtras.audio.Play();
			contArmas = 0;
		} else if (estaEnExaminarArma) {
			permiteMoverCamaraMenuCompra = false;
			cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Abrir Cortina Menus");
			tuneles.conjuntoEquipoArmas.animation.Play("Desplegar Conjunto Menu Equipo Armas");
			tarjetaCompraVentaArmas.SetActive(true);
			sonidoAtras.audio.Play();
			estaEnExaminarArma = false;
		} else if (comprandoArma == true && !tuneles.menuComprarVenderArmas.animation.isPlaying) {
			haPulsadoBotonAtrasMenu = true;
			// If the counter coroutine is still running, its final check sees this flag and clears
			// it.
			estaEnMenuComprarArmas = true;
			permiteMoverCamaraMenuCompra = false;
			tuneles.menuComprarVenderArmas.animation.Play("Pincha En Atras Desde Comprar Armas");
			cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Cerrar Cortina Menus");
			transformRenderizaArmasLigeras.SetActive(false);
			transformRenderizaArmasSemiPesadas.SetActive(false);
			transformRenderizaArmasPesadas.SetActive(false);
			salirEfectoDinero = true;
			// Stops any running count and writes the final balance with the "n0" format (thousands
			// separators, no decimals). The display is correct even if the count did not finish.
			dineroActual.text = string.Empty + dineroActualEnCompraVenta.ToString("n0");
			fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Abrir Cortina Menus");
			tuneles.conjuntoEquipoArmas.animation.Play("Recoger Conjunto Menu Equipo Armas");
			fondoDineroActual.color = Color.white;
			sonidoAtras.audio.Play();
			contArmas = 0;
			comprandoArma = false;
		} else if (vendiendoArma == true && !tuneles.menuComprarVenderArmas.animation.isPlaying) {
			haPulsadoBotonAtrasMenu = true;
			CollTiendaArmas.estaDentroCompraVentaArmas = true;
			permiteMoverCamaraMenuCompra = false;
			sonidoAtras.audio.Play();
			salirEfectoDinero = true;
			dineroActual.text = string.Empty + dineroActualEnCompraVenta.ToString("n0");
			tuneles.menuComprarVenderArmas.animation.Play("Pincha En Atras Desde Vender");
			cortinaMenuTiendaArmas.GetComponent<Animator>().Play("Cerrar Cortina Menus");
			fondoOscurecidoBotonesComprarVender.GetComponent<Animator>().Play("Abrir Cortina Menus");
			tuneles.conjuntoEquipoArmas.animation.Play("Recoger Conjunto Menu Equipo Armas");
			contArmas = 0;
			vendiendoArma = false;
		}
	}
	
	/// <summary>
	/// Handles the buy/sell button. The unbraced if/else chain binds each else to the nearest open
	/// if. The "No Tiene Espacio" else therefore belongs to the bag check, and the final else-if
	/// for vendiendoArma belongs to the comprandoArma test. Buying needs free bag space
	/// (sincronizarEquipo.BolsaLlena false) and a positive balance that covers the price of the
	/// item at contArmas. A failed check shows a popup and changes nothing.
	/// </summary>
	public virtual void HaPulsadoEnComprarVenderArmas(){
		if (comprandoArma == true) 
		if (!sincronizarEquipo.BolsaLlena()) {
			if (estaEnComprarArmasLigeras == true) 
			if (dineroActualEnCompraVenta > 0 && dineroActualEnCompraVenta >= DamePrecioCompraVentaArmasBolsa(arrayArmaLigerasCompra[contArmas].renderer.material.mainTexture.name, "Compra")) {
				sincronizarEquipo.PonerArmaBolsa(arrayArmaLigerasCompra[contArmas].renderer.material.mainTexture.name);
				// Each category adds the price to ControlTablaEstadisticas.dineroGastado as it takes it.
				ControlTablaEstadisticas.dineroGastado += DamePrecioCompraVentaArmasBolsa(arrayArmaLigerasCompra[contArmas].renderer.material.mainTexture.name, "Compra");
				// The balance drops at once. The coroutine only animates the text from aux down to
				// the new value, 5 per wait. Each of the three price lookups here uses the same
				// key, so they return the same amount.
				dineroActualEnCompraVenta -= DamePrecioCompraVentaArmasBolsa(arrayArmaLigerasCompra[contArmas].renderer.material.mainTexture.name, "Compra");
				StartCoroutine(SubirOBajarProgresivoDineroDisponible("Restar", dineroActual, dineroActualEnCompraVenta));
			} else {
				Jugabilidad.textoCuadroInformativo.text = (string) LibreriaTextos.DameTextosVentanaEmegenteArmasIdiomas("No Tiene Dinero", SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.MostrarVentanaEmergente();
			} else if (estaEnComprarArmasSemiPesadas == true) 
			if (dineroActualEnCompraVenta > 0 && dineroActualEnCompraVenta >= DamePrecioCompraVentaArmasBolsa(arrayArmaSemiPesadasCompra[contArmas].renderer.material.mainTexture.name, "Compra")) {
				sincronizarEquipo.PonerArmaBolsa(arrayArmaSemiPesadasCompra[contArmas].renderer.material.mainTexture.name);
				ControlTablaEstadisticas.dineroGastado += DamePrecioCompraVentaArmasBolsa(arrayArmaSemiPesadasCompra[contArmas].renderer.material.mainTexture.name, "Compra");
				dineroActualEnCompraVenta -= DamePrecioCompraVentaArmasBolsa(arrayArmaSemiPesadasCompra[contArmas].renderer.material.mainTexture.name, "Compra");
				StartCoroutine(SubirOBajarProgresivoDineroDisponible("Restar", dineroActual, dineroActualEnCompraVenta));
			} else {
				Jugabilidad.textoCuadroInformativo.text = (string) LibreriaTextos.DameTextosVentanaEmegenteArmasIdiomas("No Tiene Dinero", SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.MostrarVentanaEmergente();
			} else if (estaEnComprarArmasPesadas == true) 
			if (dineroActualEnCompraVenta > 0 && dineroActualEnCompraVenta >= DamePrecioCompraVentaArmasBolsa(arrayArmaPesadasCompra[contArmas].renderer.material.mainTexture.name, "Compra")) {
				sincronizarEquipo.PonerArmaBolsa(arrayArmaPesadasCompra[contArmas].renderer.material.mainTexture.name);
				ControlTablaEstadisticas.dineroGastado += DamePrecioCompraVentaArmasBolsa(arrayArmaPesadasCompra[contArmas].renderer.material.mainTexture.name, "Compra");
				dineroActualEnCompraVenta -= DamePrecioCompraVentaArmasBolsa(arrayArmaPesadasCompra[contArmas].renderer.material.mainTexture.name, "Compra");
				StartCoroutine(SubirOBajarProgresivoDineroDisponible("Restar", dineroActual, dineroActualEnCompraVenta));
			} else {
				Jugabilidad.textoCuadroInformativo.text = (string) LibreriaTextos.DameTextosVentanaEmegenteArmasIdiomas("No Tiene Dinero", SeleccionDeIdiomas.indiceIdioma);
				Jugabilidad.MostrarVentanaEmergente();
			}
		} else {
			Jugabilidad.textoCuadroInformativo.text = (string) LibreriaTextos.DameTextosVentanaEmegenteArmasIdiomas("No Tiene Espacio", SeleccionDeIdiomas.indiceIdioma);
			Jugabilidad.MostrarVentanaEmergente();
		} else if (vendiendoArma == true) {
			sincronizarEquipo.vidaMenuArmas[(int) posObjetoSeleccionadoVenta].fillAmount = (float) 0;
			sincronizarEquipo.vidaMenuArmas[(int) posObjetoSeleccionadoVenta].gameObject.SetActive(true);
			dineroActualEnCompraVenta += DamePrecioCompraVentaArmasBolsa(nombreObjetoSeleccionadoVenta, "Venta");
			// The card returns to the empty "Vacio Bolsa" state and the buy and cancel buttons are
			// hidden, matching the state HaPulsadoEnEntrarVenderArmas sets up.
			imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta("Vacio Bolsa");
			precioCompraVenta.text = string.Empty;
			valorDanoArma.text = string.Empty;
			valorPesoArma.text = string.Empty;
			valorDuracionArma.text = string.Empty;
			botonComprarVender.image.enabled = false;
			botonCancelar.image.enabled = false;
			// Lets the player pick another bag item. The sell and cancel handlers both set this
			// flag.
			sincronizarEquipo.permitirPulsarArmasBolsa = true;
			StartCoroutine(SubirOBajarProgresivoDineroDisponible("Sumar", dineroActual, dineroActualEnCompraVenta));
		}
	}
	
	/// <summary>
	/// Cancels a pending sale. The weapon's bag sprite, looked up by nombreObjetoSeleccionadoVenta
	/// through sincronizarEquipo.DameTexturaArmaBolsa, goes back into its slot, and its life bar is
	/// shown again. Bag taps are allowed again, the card is cleared, buy and cancel are hidden and
	/// back is re-enabled. The balance does not change.
	/// </summary>
	public virtual void HaPulsadoEnCancelarVender(){
		sincronizarEquipo.armasMenuBolsa[(int) posObjetoSeleccionadoVenta].image.sprite = (Sprite) sincronizarEquipo.DameTexturaArmaBolsa(nombreObjetoSeleccionadoVenta);
		sincronizarEquipo.vidaMenuArmas[(int) posObjetoSeleccionadoVenta].gameObject.SetActive(true);
		sincronizarEquipo.permitirPulsarArmasBolsa = true;
		imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta("Vacio Bolsa");
		precioCompraVenta.text = string.Empty;
		valorDanoArma.text = string.Empty;
		valorPesoArma.text = string.Empty;
		valorDuracionArma.text = string.Empty;
		botonComprarVender.image.enabled = false;
		botonCancelar.image.enabled = false;
		botonAtrasMenu.image.enabled = (bool) true;
	}
	
	/// <summary>
	/// Finds scene objects by exact name: the examine target, the three previews, and for each
	/// index i "Arma Ligera i" and "Transform Arma Ligera i" (likewise for SemiPesada and Pesada).
	/// The array lengths set in Start decide how many indices are searched: 0–7, 0–7 and 0–3.
	/// GameObject.Find only returns active objects, so they must be active when this runs.
	/// Afterwards only the stored references can reach them.
	/// </summary>
	public virtual void RellearArraysArmasCompra(){
		transformExaminarArma = GameObject.Find("Transform Examinar Arma");
		transformRenderizaArmasLigeras = GameObject.Find("Transform Renderizar Armas Ligeras");
		transformRenderizaArmasSemiPesadas = GameObject.Find("Transform Renderizar Armas SemiPesadas");
		transformRenderizaArmasPesadas = GameObject.Find("Transform Renderizar Armas Pesadas");
		transformRenderizaArmasLigeras.SetActive(false);
		transformRenderizaArmasSemiPesadas.SetActive(false);
		transformRenderizaArmasPesadas.SetActive(false);
		for (int i = 0; i < arrayArmaLigerasCompra.Length; i++) {
			arrayArmaLigerasCompra[i] = GameObject.Find("Arma Ligera " + i);
			arrayTransformArmaLigerasCompra[i] = GameObject.Find("Transform Arma Ligera " + i);
			// If a name is not found, the slot stays null and this SetActive call throws a
			// NullReferenceException.
			arrayTransformArmaLigerasCompra[i].SetActive(false);
			arrayArmaLigerasCompra[i].SetActive(false);
		}
		for (int i = 0; i < arrayArmaSemiPesadasCompra.Length; i++) {
			arrayArmaSemiPesadasCompra[i] = GameObject.Find("Arma SemiPesada " + i);
			arrayTransformArmaSemiPesadasCompra[i] = GameObject.Find("Transform Arma SemiPesada " + i);
			arrayTransformArmaSemiPesadasCompra[i].SetActive(false);
			arrayArmaSemiPesadasCompra[i].SetActive(false);
		}
		for (int i = 0; i < arrayArmaPesadasCompra.Length; i++) {
			arrayArmaPesadasCompra[i] = GameObject.Find("Arma Pesada " + i);
			arrayTransformArmaPesadasCompra[i] = GameObject.Find("Transform Arma Pesada " + i);
			arrayTransformArmaPesadasCompra[i].SetActive(false);
			arrayArmaPesadasCompra[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Shows every shelf object of the named category ("Ligeras", "SemiPesadas" or "Pesadas"); any
	/// other string does nothing. It works through the stored references, because GameObject.Find
	/// cannot see these objects once Start has deactivated them.
	/// </summary>
	public static void ActivarArmasSegunTipoMenuCompra(string tipoMenu){
		switch (tipoMenu)
		{
			case "Ligeras":
			{
				for (int i = 0; i < arrayArmaLigerasCompra.Length; i++) {
					arrayArmaLigerasCompra[i].SetActive(true);
				}
			}
			break;
			case "SemiPesadas":
			{
				for (int i = 0; i < arrayArmaSemiPesadasCompra.Length; i++) {
					arrayArmaSemiPesadasCompra[i].SetActive(true);
				}
			}
			break;
			case "Pesadas":
			{
				for (int i = 0; i < arrayArmaPesadasCompra.Length; i++) {
					arrayArmaPesadasCompra[i].SetActive(true);
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// Hides every shelf object of the named category, the mirror of
	/// ActivarArmasSegunTipoMenuCompra. An unmatched string does nothing.
	/// </summary>
	public static void DesactivarArmasSegunTipoMenuCompra(string tipoMenu){
		switch (tipoMenu)
		{
			case "Ligeras":
			{
				for (int i = 0; i < arrayArmaLigerasCompra.Length; i++) {
					arrayArmaLigerasCompra[i].SetActive(false);
				}
			}
			break;
			case "SemiPesadas":
			{
				for (int i = 0; i < arrayArmaSemiPesadasCompra.Length; i++) {
					arrayArmaSemiPesadasCompra[i].SetActive(false);
				}
			}
			break;
			case "Pesadas":
			{
				for (int i = 0; i < arrayArmaPesadasCompra.Length; i++) {
					arrayArmaPesadasCompra[i].SetActive(false);
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// Copies the inspector sprites into the static array. The target must already have at least as
	/// many slots; Start allocates it with the same length just before calling this.
	/// </summary>
	public virtual void VolcarTexturasArmasVenta(){
		for (int i = 0; i < arraytexturasObjetosVenta.Length; i++) {
			texturasObjetosVenta[i] = (Sprite) arraytexturasObjetosVenta[i];
		}
	}
	
	/// <summary>
	/// Linear search by sprite name that returns the first match, or null when none matches. It
	/// serves both the weapon card images, whose sprite names equal the weapon keys, and the "Vacio
	/// Bolsa" placeholder.
	/// </summary>
	public static Sprite dameTexturaArmaVenta(string nombre){
		for (int i = 0; i < texturasObjetosVenta.Length; i++) {
			if (texturasObjetosVenta[i].name == nombre) {
				return (Sprite) texturasObjetosVenta[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Animates the money text. The parameter dineroActualEnCompraVenta hides the static field of
	/// the same name, so the loop targets the value passed in at start. Each step moves aux by 5
	/// and waits 0.01 s, which resumes no sooner than the next frame, so the speed depends on frame
	/// rate. All prices and sale values are multiples of 5, so aux lands exactly on the target when
	/// the two differ by a multiple of 5. "Sumar" also re-enables the back button before counting
	/// up.
	/// </summary>
	public virtual IEnumerator SubirOBajarProgresivoDineroDisponible(string accion, Text dineroDisponible, int dineroActualEnCompraVenta){
		string _switch_on = accion;
		if (_switch_on == "Sumar") {
			botonAtrasMenu.image.enabled = (bool) true;
			while (aux < dineroActualEnCompraVenta && !salirEfectoDinero)
			{
				aux += 5;
				dineroDisponible.text = string.Empty + aux.ToString("n0");
				yield return new WaitForSeconds(0.01f);
			}
			// Runs when the count lands exactly or back was pressed, and clears
			// haPulsadoBotonAtrasMenu. The assignment changes only the hiding parameter, not the
			// static balance.
			if (aux == dineroActualEnCompraVenta || haPulsadoBotonAtrasMenu) {
				dineroActualEnCompraVenta = aux;
				haPulsadoBotonAtrasMenu = false;
			}
		}
		else if (_switch_on == "Restar") {
			// Counting down for a purchase, without touching the back button. Example: aux 1000
			// and target 800 take 40 steps.
			while (aux > dineroActualEnCompraVenta && !salirEfectoDinero)
			{
				aux -= 5;
				dineroDisponible.text = string.Empty + aux.ToString("n0");
				yield return new WaitForSeconds(0.01f);
			}
			if (aux == dineroActualEnCompraVenta || haPulsadoBotonAtrasMenu) {
				dineroActualEnCompraVenta = aux;
				haPulsadoBotonAtrasMenu = false;
			}
		}
		yield break;
	}
	
	/// <summary>
	/// Finds the shop card and its labels, buttons, sound and curtains by exact name.
	/// GameObject.Find sees only active objects, so the menu must be active when this runs. It then
	/// hides the labels of the five entry and category buttons by disabling their Text components,
	/// and deactivates tuneles' card and canvas. Every handler above uses these references, so this
	/// must run before any of them.
	/// </summary>
	public static void BuscarElemntosMenuVentaArmas(){
		tarjetaCompraVentaArmas = GameObject.Find("Tarjeta Compra-Venta Armas");
		textoComprarVender = (Text) GameObject.Find("Texto Comprar Vender Armas").GetComponent(typeof(Text));
		imagenObjeto = (Image) GameObject.Find("Imagen Objeto Armas").GetComponent(typeof(Image));
		fondoDineroActual = (Image) GameObject.Find("Fondo Dinero Disponible Armas").GetComponent(typeof(Image));
		fondoMenuComprarVender = (Image) GameObject.Find("Fondo Menu Vender").GetComponent(typeof(Image));
		dineroActual = (Text) GameObject.Find("Dinero Actual Armas").GetComponent(typeof(Text));
		textoNombreTiendaArma = (Text) GameObject.Find("Nombre Tienda Armas").GetComponent(typeof(Text));
		precioCompraVenta = (Text) GameObject.Find("Precio Compra Venta Armas").GetComponent(typeof(Text));
		botonComprarVender = (Button) GameObject.Find("Boton Comprar Vender Armas").GetComponent(typeof(Button));
		botonExaminarArma = (Button) GameObject.Find("Boton Examinar Arma").GetComponent(typeof(Button));
		botonCancelar = (Button) GameObject.Find("Boton Cancelar Armas").GetComponent(typeof(Button));
		flechaIzquierdaMenu = (Button) GameObject.Find("Flecha Izquierda Menu Armas").GetComponent(typeof(Button));
		flechaDerechaMenu = (Button) GameObject.Find("Flecha Derecha Menu Armas").GetComponent(typeof(Button));
		botonComprarArmasLigeras = (Text) GameObject.Find("Boton Comprar Armas Ligeras").GetComponent(typeof(Text));
		botonComprarArmasSemiPesadas = (Text) GameObject.Find("Boton Comprar Armas SemiPesadas").GetComponent(typeof(Text));
		botonComprarArmasPesadas = (Text) GameObject.Find("Boton Comprar Armas Pesadas").GetComponent(typeof(Text));
		botonEntrarComprar = (Text) GameObject.Find("Boton Entrar Comprar Armas").GetComponent(typeof(Text));
		botonEntrarVender = (Text) GameObject.Find("Boton Entrar Vender Armas").GetComponent(typeof(Text));
		botonAtrasMenu = (Button) GameObject.Find("Boton Atras Menu Armas").GetComponent(typeof(Button));
		textoDanoArma = (Text) GameObject.Find("Texto Dano").GetComponent(typeof(Text));
		textoPesoArma = (Text) GameObject.Find("Texto Peso").GetComponent(typeof(Text));
		textoDuracionArma = (Text) GameObject.Find("Texto Duracion").GetComponent(typeof(Text));
		valorDanoArma = (Text) GameObject.Find("Valor Dano").GetComponent(typeof(Text));
		valorPesoArma = (Text) GameObject.Find("Valor Peso").GetComponent(typeof(Text));
		valorDuracionArma = (Text) GameObject.Find("Valor Duracion").GetComponent(typeof(Text));
		sonidoAtras = GameObject.Find("Sonido Atras");
		cortinaMenuTiendaArmas = GameObject.Find("Cortina Menu Tienda Armas");
		fondoOscurecidoBotonesComprarVender = GameObject.Find("Fondo Oscurecido Botones Comprar-Vender");
		botonEntrarComprar.enabled = (bool) false;
		botonEntrarVender.enabled = (bool) false;
		botonComprarArmasLigeras.enabled = (bool) false;
		botonComprarArmasSemiPesadas.enabled = (bool) false;
		botonComprarArmasPesadas.enabled = (bool) false;
		tuneles.tarjetaCompraVentaArmas.SetActive(false);
		tuneles.canvasMenuTiendaArmas.SetActive(false);
	}
	
	/// <summary>
	/// Price table keyed by weapon key and action, "Compra" or "Venta". Any other key or action
	/// returns 0. Example: "Hacha Pesada" returns 22000 for "Compra" and 50 for "Venta". The buy
	/// checks treat a price of 0 as affordable whenever the balance is positive.
	/// </summary>
	public static int DamePrecioCompraVentaArmasBolsa(string tipoObjecto, string nombreAccion){
		if (nombreAccion == "Compra") {
			// The cases mix categories in no fixed order; because the match is by string, their
			// order has no effect.
			switch (tipoObjecto)
			{
				case "Baston Ligero":
				{
					return (int) 10;
				}
				case "Cuchillo Corto Ligero":
				{
					return (int) 50;
				}
				case "Cuchillo Largo Ligero":
				{
					return (int) 100;
				}
				case "Hoz Ligera":
				{
					return (int) 200;
				}
				case "Hacha Corta Ligera":
				{
					return (int) 600;
				}
				case "Alabarba Larga Ligera":
				{
					return (int) 800;
				}
				case "Alabarba Corta Ligera":
				{
					return (int) 1000;
				}
				case "Alabarba Japonesa SemiPesada":
				{
					return (int) 5000;
				}
				case "Martillo Ligero":
				{
					return (int) 500;
				}
				case "Acero Doble SemiPesado":
				{
					return (int) 1500;
				}
				case "Hacha Barbara SemiPesada":
				{
					return (int) 3000;
				}
				case "Palo con Clavos SemiPesado":
				{
					return (int) 1200;
				}
				case "Maza SemiPesada":
				{
					return (int) 4500;
				}
				case "Hacha Larga SemiPesada":
				{
					return (int) 7000;
				}
				case "Guadana SemiPesada":
				{
					return (int) 1500;
				}
				case "Guillotina SemiPesada":
				{
					return (int) 15000;
				}
				case "Maza Pesada":
				{
					return (int) 18000;
				}
				case "Martillo Pesado":
				{
					return (int) 20000;
				}
				case "Hacha Pesada":
				{
					return (int) 22000;
				}
				case "Espada Pesada":
				{
					return (int) 25000;
				}
				// Any key not listed, such as a texture name that differs in spelling or spacing,
				// gets a buy price of 0.
				default:
				{
					return (int) 0;
				}
			}
		} else if (nombreAccion == "Venta") {
			// Sale values are independent of buy prices, but none is above its buy price, so buying
			// and selling back never gains money.
			switch (tipoObjecto)
			{
				case "Baston Ligero":
				{
					return (int) 10;
				}
				case "Cuchillo Corto Ligero":
				{
					return (int) 50;
				}
				case "Cuchillo Largo Ligero":
				{
					return (int) 100;
				}
				case "Hoz Ligera":
				{
					return (int) 200;
				}
				case "Hacha Corta Ligera":
				{
					return (int) 20;
				}
				case "Alabarba Larga Ligera":
				{
					return (int) 25;
				}
				case "Alabarba Corta Ligera":
				{
					return (int) 50;
				}
				case "Martillo Ligero":
				{
					return (int) 50;
				}
				case "Alabarba Japonesa SemiPesada":
				{
					return (int) 50;
				}
				case "Acero Doble SemiPesado":
				{
					return (int) 50;
				}
				case "Hacha Barbara SemiPesada":
				{
					return (int) 50;
				}
				case "Palo con Clavos SemiPesado":
				{
					return (int) 50;
				}
				case "Maza SemiPesada":
				{
					return (int) 50;
				}
				case "Hacha Larga SemiPesada":
				{
					return (int) 50;
				}
				case "Guadana SemiPesada":
				{
					return (int) 50;
				}
				case "Guillotina SemiPesada":
				{
					return (int) 50;
				}
				case "Maza Pesada":
				{
					return (int) 50;
				}
				case "Martillo Pesado":
				{
					return (int) 50;
				}
				case "Hacha Pesada":
				{
					return (int) 50;
				}
				case "Espada Pesada":
				{
					return (int) 50;
				}
				default:
				{
					return (int) 0;
				}
			}
		}
		// Reached only when the action is neither "Compra" nor "Venta".
		return (int) 0;
	}
	
	/// <summary>
	/// Returns the shelf array for the open buy category, testing the light, semi-heavy and heavy
	/// flags in that order. It returns null when no category flag is set.
	/// </summary>
	public virtual GameObject[] DameArrayArmasSegunDondeEsteComprando(){
		return estaEnComprarArmasLigeras != true ? estaEnComprarArmasSemiPesadas != true ? estaEnComprarArmasPesadas != true ? null : (GameObject[]) arrayArmaPesadasCompra : (GameObject[]) arrayArmaSemiPesadasCompra : (GameObject[]) arrayArmaLigerasCompra;
	}
	
	/// <summary>
	/// Linear search by mesh name, which uses underscores (for example "Hoz_Ligera"), returning the
	/// first match or null. The semi-heavy and heavy versions below are the same search over their
	/// own arrays.
	/// </summary>
	public virtual Mesh DameMeshArmasArmeroLigeras(string nombre){
		for (int i = 0; i < meshArmasArmeroLigeras.Length; i++) {
			if (meshArmasArmeroLigeras[i].name == nombre) {
				return (Mesh) meshArmasArmeroLigeras[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Same search over the semi-heavy meshes, returning null when no mesh has the name.
	/// </summary>
	public virtual Mesh DameMeshArmasArmeroSemiPesadas(string nombre){
		for (int i = 0; i < meshArmasArmeroSemiPesadas.Length; i++) {
			if (meshArmasArmeroSemiPesadas[i].name == nombre) {
				return (Mesh) meshArmasArmeroSemiPesadas[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Same search over the heavy meshes, returning null when no mesh has the name.
	/// </summary>
	public virtual Mesh DameMeshArmasArmeroPesadas(string nombre){
		for (int i = 0; i < meshArmasArmeroPesadas.Length; i++) {
			if (meshArmasArmeroPesadas[i].name == nombre) {
				return (Mesh) meshArmasArmeroPesadas[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Texture search by name, which uses spaces exactly like the weapon key (for example "Hoz
	/// Ligera"). It returns the first match or null.
	/// </summary>
	public virtual Texture DameTexturaDeLasArmasArmero(string nombre){
		for (int i = 0; i < texturasDeLasArmasArmeros.Length; i++) {
			if (texturasDeLasArmasArmeros[i].name == nombre) {
				return (Texture) texturasDeLasArmasArmeros[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Fills the card for a weapon key: the sprite of the same name, damage, weight and duration
	/// from atributosArmas.DameAtributosArma, and the price in "n0" format. The case bodies repeat
	/// with only the key changing, and the sale cases also play "Desplegar Botones Vender Armas".
	/// An unknown key or action leaves the card as it was. In buy mode Update calls this every
	/// frame, so the card follows contArmas without any explicit refresh.
	/// </summary>
	public static void MostrarDatosSegunTipoArma(string tipoObjeto, string nombreAccion){
		if (nombreAccion == "Compra") {
			switch (tipoObjeto)
			{
				case "Baston Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero", "Duracion");
					// Example: a price of 25000 displays as "25,000" under a culture that groups
					// digits with commas.
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Cuchillo Corto Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Cuchillo Largo Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Hoz Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Hacha Corta Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Alabarba Larga Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Alabarba Corta Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Martillo Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Alabarba Japonesa SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Acero Doble SemiPesado":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Hacha Barbara SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Palo con Clavos SemiPesado":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Maza SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Hacha Larga SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Guadana SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Guillotina SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Maza Pesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Martillo Pesado":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Hacha Pesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
				case "Espada Pesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Compra").ToString("n0");
					break;
				}
			}
		} else if (nombreAccion == "Venta") {
			switch (tipoObjeto)
			{
				case "Baston Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Cuchillo Corto Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Cuchillo Largo Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Hoz Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Hacha Corta Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Alabarba Larga Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Alabarba Corta Ligera":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Martillo Ligero":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Alabarba Japonesa SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Acero Doble SemiPesado":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Hacha Barbara SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Palo con Clavos SemiPesado":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Maza SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Hacha Larga SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Guadana SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Guillotina SemiPesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Maza Pesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Martillo Pesado":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Hacha Pesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
				case "Espada Pesada":
				{
					imagenObjeto.sprite = (Sprite) dameTexturaArmaVenta(tipoObjeto);
					valorDanoArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada", "Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada", "Peso");
					valorDuracionArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada", "Duracion");
					precioCompraVenta.text = string.Empty + DamePrecioCompraVentaArmasBolsa(tipoObjeto, "Venta").ToString("n0");
					tuneles.menuComprarVenderArmas.animation.Play("Desplegar Botones Vender Armas");
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Shows the selected weapon on its category's preview. It sets the mesh from that category's
	/// mesh list by the underscore name and the texture by the weapon key, then copies the pose of
	/// the anchor at contArmas. The anchor is chosen by index, not by name, so the preview sits on
	/// the shelf slot the player is viewing. Only "Compra" is handled, and an unknown key leaves
	/// the preview unchanged.
	/// </summary>
	public virtual void CambiarMeshTexturasArmasAExaminar(string tipoObjeto, string nombreAccion){
		if (nombreAccion == "Compra") {
			switch (tipoObjeto)
			{
				case "Baston Ligero":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Baston_Ligero");
					// Reading renderer.material gives this preview its own material instance in
					// Unity, so swapping the texture affects no other object that shares the
					// material.
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Baston Ligero");
					// The position and rotation are copied from the anchor every call. In buy mode
					// Update calls this every frame, so the preview snaps to the new slot as soon
					// as contArmas changes.
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Cuchillo Corto Ligero":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Cuchillo_Corto_Ligero");
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Cuchillo Corto Ligero");
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Cuchillo Largo Ligero":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Cuchillo_Largo_Ligero");
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Cuchillo Largo Ligero");
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Hoz Ligera":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Hoz_Ligera");
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Hoz Ligera");
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Hacha Corta Ligera":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Hacha_Corta_Ligera");
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Hacha Corta Ligera");
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Alabarba Larga Ligera":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Alabarba_Larga_Ligera");
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Alabarba Larga Ligera");
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Alabarba Corta Ligera":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Alabarba_Corta_Ligera");
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Alabarba Corta Ligera");
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Martillo Ligero":
				{
					((MeshFilter) transformRenderizaArmasLigeras.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroLigeras("Martillo_Ligero");
					transformRenderizaArmasLigeras.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Martillo Ligero");
					transformRenderizaArmasLigeras.transform.position = (Vector3) arrayTransformArmaLigerasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasLigeras.transform.rotation = (Quaternion) arrayTransformArmaLigerasCompra[(int) contArmas].transform.rotation;
					break;
				}
				// The semi-heavy cases switch to the semi-heavy preview, mesh list and anchors.
				// contArmas stays valid here because that category also has 8 slots.
				case "Alabarba Japonesa SemiPesada":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Alabarba_Japonesa_SemiPesada");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Alabarba Japonesa SemiPesada");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Acero Doble SemiPesado":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Acero_Doble_SemiPesado");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Acero Doble SemiPesado");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Hacha Barbara SemiPesada":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Hacha_Barbara_SemiPesada");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Hacha Barbara SemiPesada");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Palo con Clavos SemiPesado":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Palo_con_Clavos_SemiPesado");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Palo con Clavos SemiPesado");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Maza SemiPesada":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Maza_SemiPesada");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Maza SemiPesada");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Hacha Larga SemiPesada":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Hacha_Larga_SemiPesada");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Hacha Larga SemiPesada");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Guadana SemiPesada":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Guadana_SemiPesada");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Guadana SemiPesada");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Guillotina SemiPesada":
				{
					((MeshFilter) transformRenderizaArmasSemiPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroSemiPesadas("Guillotina_SemiPesada");
					transformRenderizaArmasSemiPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Guillotina SemiPesada");
					transformRenderizaArmasSemiPesadas.transform.position = (Vector3) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasSemiPesadas.transform.rotation = (Quaternion) arrayTransformArmaSemiPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				// The heavy cases use the heavy preview and anchors, with only 4 slots. contArmas
				// stays below 4 because entering the heavy list sets numeroMaximoObjetoParaVender
				// to 4.
				case "Maza Pesada":
				{
					((MeshFilter) transformRenderizaArmasPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroPesadas("Maza_Pesada");
					transformRenderizaArmasPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Maza Pesada");
					transformRenderizaArmasPesadas.transform.position = (Vector3) arrayTransformArmaPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasPesadas.transform.rotation = (Quaternion) arrayTransformArmaPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Martillo Pesado":
				{
					((MeshFilter) transformRenderizaArmasPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroPesadas("Martillo_Pesado");
					transformRenderizaArmasPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Martillo Pesado");
					transformRenderizaArmasPesadas.transform.position = (Vector3) arrayTransformArmaPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasPesadas.transform.rotation = (Quaternion) arrayTransformArmaPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Hacha Pesada":
				{
					((MeshFilter) transformRenderizaArmasPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroPesadas("Hacha_Pesada");
					transformRenderizaArmasPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Hacha Pesada");
					transformRenderizaArmasPesadas.transform.position = (Vector3) arrayTransformArmaPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasPesadas.transform.rotation = (Quaternion) arrayTransformArmaPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
				case "Espada Pesada":
				{
					((MeshFilter) transformRenderizaArmasPesadas.GetComponent(typeof(MeshFilter))).mesh = (Mesh) DameMeshArmasArmeroPesadas("Espada_Pesada");
					transformRenderizaArmasPesadas.renderer.material.mainTexture = (Texture) DameTexturaDeLasArmasArmero("Espada Pesada");
					transformRenderizaArmasPesadas.transform.position = (Vector3) arrayTransformArmaPesadasCompra[(int) contArmas].transform.position;
					transformRenderizaArmasPesadas.transform.rotation = (Quaternion) arrayTransformArmaPesadasCompra[(int) contArmas].transform.rotation;
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Resets the index and modes, then allocates the static arrays before filling them. The order
	/// matters: RellearArraysArmasCompra loops over these lengths and writes into the arrays, and
	/// VolcarTexturasArmasVenta writes into texturasObjetosVenta sized here. Because the fields are
	/// static, each instance whose Start runs replaces the arrays that all instances share.
	/// </summary>
	public virtual void Start(){
		contArmas = 0;
		comprandoArma = false;
		vendiendoArma = false;
		// The cast to System.Array is used only to read Length; the new array matches the
		// inspector array slot for slot.
		texturasObjetosVenta = new Sprite[((System.Array) arraytexturasObjetosVenta).Length];
		arrayArmaLigerasCompra = new GameObject[8];
		arrayArmaSemiPesadasCompra = new GameObject[8];
		arrayArmaPesadasCompra = new GameObject[4];
		arrayTransformArmaLigerasCompra = new GameObject[8];
		arrayTransformArmaSemiPesadasCompra = new GameObject[8];
		arrayTransformArmaPesadasCompra = new GameObject[4];
		RellearArraysArmasCompra();
		VolcarTexturasArmasVenta();
	}
	
	/// <summary>
	/// Runs the per-frame work of buy mode. In examine mode it eases the camera, then refills the
	/// card and preview from the item at contArmas in the open category. After that it colours the
	/// money background green or red by affordability. In sell mode the background is set to white.
	/// </summary>
	public virtual void Update(){
		if (comprandoArma == true) 
		if (estaEnComprarArmasLigeras == true) {
			if (permiteMoverCamaraMenuCompra == true) {
				// Vector3.Lerp with Time.deltaTime * 2 covers that fraction of the remaining
				// distance each frame, about 3.3% at 60 fps, so the camera eases in and approaches
				// the target without reaching it exactly. The rotation snaps at once.
				Jugabilidad.camaraPersonaje.transform.localPosition = (Vector3) Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, transformExaminarArma.transform.position, Time.deltaTime * 2);
				Jugabilidad.camaraPersonaje.transform.localRotation = (Quaternion) transformExaminarArma.transform.rotation;
			}
			// The texture name of the shelf item at contArmas is the weapon key that both calls
			// below look up.
			MostrarDatosSegunTipoArma(((Object) arrayArmaLigerasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra");
			CambiarMeshTexturasArmasAExaminar(((Object) arrayArmaLigerasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra");
		} else if (estaEnComprarArmasSemiPesadas == true) {
			if (permiteMoverCamaraMenuCompra == true) {
				Jugabilidad.camaraPersonaje.transform.localPosition = (Vector3) Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, transformExaminarArma.transform.position, Time.deltaTime * 2);
				Jugabilidad.camaraPersonaje.transform.localRotation = (Quaternion) transformExaminarArma.transform.rotation;
			}
			MostrarDatosSegunTipoArma(((Object) arrayArmaSemiPesadasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra");
			CambiarMeshTexturasArmasAExaminar(((Object) arrayArmaSemiPesadasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra");
		} else if (estaEnComprarArmasPesadas == true) {
			if (permiteMoverCamaraMenuCompra == true) {
				Jugabilidad.camaraPersonaje.transform.localPosition = (Vector3) Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, transformExaminarArma.transform.position, Time.deltaTime * 2);
				Jugabilidad.camaraPersonaje.transform.localRotation = (Quaternion) transformExaminarArma.transform.rotation;
			}
			MostrarDatosSegunTipoArma(((Object) arrayArmaPesadasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra");
			CambiarMeshTexturasArmasAExaminar(((Object) arrayArmaPesadasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra");
		}
		// Applies exactly the same test as the buy button. Example: with a balance of 500, Hacha
		// Corta Ligera (600) shows red and Martillo Ligero (500) shows green.
		if (comprandoArma) {
			if (estaEnComprarArmasLigeras == true) 
			if (dineroActualEnCompraVenta > 0 && dineroActualEnCompraVenta >= DamePrecioCompraVentaArmasBolsa(((Object) arrayArmaLigerasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra")) {
				fondoDineroActual.color = (Color32) Color.green;
			} else {
				fondoDineroActual.color = (Color32) Color.red;
			} else if (estaEnComprarArmasSemiPesadas == true) 
			if (dineroActualEnCompraVenta > 0 && dineroActualEnCompraVenta >= DamePrecioCompraVentaArmasBolsa(((Object) arrayArmaSemiPesadasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra")) {
				fondoDineroActual.color = (Color32) Color.green;
			} else {
				fondoDineroActual.color = (Color32) Color.red;
			} else if (estaEnComprarArmasPesadas == true) 
			if (dineroActualEnCompraVenta > 0 && dineroActualEnCompraVenta >= DamePrecioCompraVentaArmasBolsa(((Object) arrayArmaPesadasCompra[(int) contArmas].renderer.material.mainTexture).name, "Compra")) {
				fondoDineroActual.color = (Color32) Color.green;
			} else {
				fondoDineroActual.color = (Color32) Color.red;
			}
		} else if (vendiendoArma) {
			// Sale values are not checked against the balance, so sell mode always shows a neutral
			// white background.
			fondoDineroActual.color = (Color32) Color.white;
		}
	}
	
	/// <summary>
	/// Checks only the first three slots of sincronizarEquipo.armasMenuBolsa. It returns true at
	/// the first slot whose sprite is named "Vacio", and false once slots 0–2 all hold other
	/// sprites. Example: slots [Hoz, Vacio, …] give i = 0 (no), i = 1 (yes), so the result is true.
	/// armasMenuBolsa needs at least three entries, each with a sprite.
	/// </summary>
	public virtual bool DimeSiEquipoVacio(){
		bool existe = (bool) false;
		bool salir = (bool) false;
		int i = 0;
		// The unbraced else binds to the "Vacio" test, so i advances only past a slot that is not
		// empty. A found slot sets salir without advancing.
		while(true){
			if (sincronizarEquipo.armasMenuBolsa[i].image.sprite.name == "Vacio") {
				salir = (bool) true;
				existe = (bool) true;
			} else 
			i++;
			// i goes past 2 only after slot 2 has been checked and found not empty, which ends the
			// search with existe still false.
			if (i > 2) {
				salir = (bool) true;
			}
			if (salir) {
				break; 
			}
		}
		return (bool) existe;
	}
}
