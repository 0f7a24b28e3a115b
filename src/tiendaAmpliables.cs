/*
 * Runs an in-game shop for upgrades: equipment and object bag slots, armory weapon slots, and
 * medium or large shelves and beds. Each frame while the player is inside the shop trigger, Update
 * redraws the card for the item at contAmpliables, decides whether the buy button is shown, and
 * can glide the camera to a preview transform. The arrow handlers move that index after a short
 * animation delay. A purchase charges the price, applies the upgrade to other game systems through
 * ComprarAmpliableSegunNombre, and counts the on-screen money down. Start must run before Update,
 * since it builds both arrays that Update indexes.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class tiendaAmpliables : MonoBehaviour
{
	/// <summary>
	/// Item names in display order, filled by RellenarArrayAmpliables. Every lookup method in the
	/// class branches on these exact strings, so renaming one entry means changing each string
	/// comparison too.
	/// </summary>
	[NonSerialized]
	public static string[] arrayAmpliables;

	[NonSerialized]
	public static Text textoNombreTiendaAmpliables;

	[NonSerialized]
	public static Text textoNombreElemento;

	[NonSerialized]
	public static Text descripcionElemento;

	[NonSerialized]
	public static Image imagenObjeto;

	[NonSerialized]
	public static Text dineroActual;

	[NonSerialized]
	public static Text precioCompraVenta;

	[NonSerialized]
	public static Image fondoVerde;

	[NonSerialized]
	public static Image fondoDineroActual;

	[NonSerialized]
	public static Button botonComprarVender;

	[NonSerialized]
	public static Button botonCancelar;

	[NonSerialized]
	public static Text botonEntrarComprar;

	[NonSerialized]
	public static Text botonEntrarVender;

	[NonSerialized]
	public static Text numeroStockAmpliables;

	[NonSerialized]
	public static Button botonExaminarAmpliables;

	[NonSerialized]
	public static Button flechaIzquierdaMenu;

	[NonSerialized]
	public static Button flechaDerechaMenu;

	/// <summary>
	/// Static fields are shared by every instance of the component and read or written directly by
	/// other classes, so their values survive between visits to the shop.
	/// </summary>
	[NonSerialized]
	public static int diferenciaDinero;

	public RaycastHit hit;

	public object ray;

	/// <summary>
	/// Sprites are found by matching Sprite.name against the item name string. The three sold-out
	/// arrays are chosen by language index 0, 1 and 2 in dameTexturaElementosAmpliables.
	/// </summary>
	public Sprite[] texturasAmpliablesNoAgotadas;

	public Sprite[] texturasAmpliablesAgotadasEsp;

	public Sprite[] texturasAmpliablesAgotadasIng;

	public Sprite[] texturasAmpliablesAgotadasFra;

	[NonSerialized]
	public static bool estaEnMenuComprarArmas;

	[NonSerialized]
	public static bool haPulsadoEnAtrasMenuArmero;

	[NonSerialized]
	public static bool HaPulsadoEnBotonCompraVenta;

	[NonSerialized]
	public static bool haCompradoEstanteriaMediana;

	[NonSerialized]
	public static bool haCompradoEstanteriaGrande;

	[NonSerialized]
	public static bool haCompradoCamaMediana;

	[NonSerialized]
	public static bool haCompradoCamaGrande;

	/// <summary>
	/// Current slot counts. Purchases raise them and copy them to other systems.
	/// PermiteActivarComprar compares them with the numMax limits to decide whether the item can
	/// still be bought.
	/// </summary>
	[NonSerialized]
	public static int numSlotEquipo;

	[NonSerialized]
	public static int numSlotObjetos;

	[NonSerialized]
	public static int numSlotLigeraArmero;

	[NonSerialized]
	public static int numSlotSemiPesadaArmero;

	[NonSerialized]
	public static int numSlotPesadaArmero;

	[NonSerialized]
	public static int numSlotEstanteria;

	/// <summary>
	/// Inspector limits. A slot stays buyable only while its count is below the limit minus one.
	/// For example, a limit of 5 allows purchases until the count reaches 4.
	/// </summary>
	public int numMaxSlotEquipo;

	public int numMaxSlotObjetos;

	public int numMaxSlotLigeraArmero;

	public int numMaxSlotSemiPesadaArmero;

	public int numMaxSlotPesadaArmero;

	/// <summary>
	/// Denominators for the "bought/max" stock text. They are display only, and the buy checks
	/// never read them.
	/// </summary>
	public int numeroMaxStockSlotEstanteriaMediana;

	public int numeroMaxStockSlotEstanteriaGrande;

	public int numeroMaxStockSlotCamaMediana;

	public int numeroMaxStockSlotCamaGrande;

	public int numeroMaxStockSlotEquipo;

	public int numeroMaxStockSlotObjetos;

	public int numeroMaxStockSlotLigeraArmero;

	public int numeroMaxStockSlotSemiPesadasArmero;

	public int numeroMaxStockSlotPesadasArmero;

	/// <summary>
	/// Numerators for the stock text. Each purchase of the matching item adds one.
	/// </summary>
	[NonSerialized]
	public static int numeroStockSlotEstanteriaMediana;

	[NonSerialized]
	public static int numeroStockSlotEstanteriaGrande;

	[NonSerialized]
	public static int numeroStockSlotCamaMediana;

	[NonSerialized]
	public static int numeroStockSlotCamaGrande;

	[NonSerialized]
	public static int numeroStockSlotEquipo;

	[NonSerialized]
	public static int numeroStockSlotObjetos;

	[NonSerialized]
	public static int numeroStockSlotLigeraArmero;

	[NonSerialized]
	public static int numeroStockSlotSemiPesadasArmero;

	[NonSerialized]
	public static int numeroStockSlotPesadasArmero;

	[NonSerialized]
	public static GameObject[] arrayTransformTiendaAmpliables;

	/// <summary>
	/// Money left after purchases made in this shop. HaPulsadoEnComprarAmpliables subtracts prices
	/// from it, and Update compares it with the selected item's price.
	/// </summary>
	[NonSerialized]
	public static int dineroActualEnCompraVenta;

	/// <summary>
	/// The amount currently shown in the money text. SubirOBajarProgresivoDineroDisponible moves it
	/// 5 at a time toward a target, so it lags behind dineroActualEnCompraVenta while the animation
	/// runs.
	/// </summary>
	[NonSerialized]
	public static int aux;

	[NonSerialized]
	public static int numeroMaximoObjetosAmpliables;

	/// <summary>
	/// Index into arrayAmpliables of the selected item. The arrow coroutines keep it between 0 and
	/// Length-1.
	/// </summary>
	[NonSerialized]
	public static int contAmpliables;

	[NonSerialized]
	public static int contAmpliablesAExaminar;

	[NonSerialized]
	public static GameObject cortinaMenuTiendaAmpliables;

	[NonSerialized]
	public static GameObject tarjetaCompraVentaAmpliables;

	/// <summary>
	/// Set when Back is pressed from the card itself rather than from examine mode. Nothing in this
	/// class reads it or clears it.
	/// </summary>
	[NonSerialized]
	public static bool haPulsadoEnBotonAtrasTiendaAmpliables;

	/// <summary>
	/// While true, Update moves the camera toward the preview transform of the selected item every
	/// frame.
	/// </summary>
	[NonSerialized]
	public static bool permiteMoverCamaraObjetosAmpliables;

	[NonSerialized]
	public static bool estaEnExaminarAmpliables;

	/// <summary>
	/// Only reacts while the player is inside the shop trigger. At the last index the second
	/// coroutine wraps to 0. For example, with 9 items and contAmpliables 8, the index becomes 0
	/// after the animation delay.
	/// </summary>
	public virtual void HaPulsadoEnFlechaDerechaMenuAmpliables()
	{
		if (CollTiendaAmpliables.enCollTiendaAmpliables == true)
		{
			if (contAmpliables < arrayAmpliables.Length - 1)
			{
				// StartCoroutine_Auto starts the coroutine, so the index changes 0.12 seconds
				// later rather than in this call.
				StartCoroutine_Auto(esperarAumentarIndiceFlechaDerecha());
			}
			else
			{
				StartCoroutine_Auto(esperarAumentarIndiceFlechaDerecha2());
			}
		}
	}

	/// <summary>
	/// Mirrors the right arrow. At index 0 the second coroutine wraps to the last item, so with 9
	/// items 0 becomes 8.
	/// </summary>
	public virtual void HaPulsadoEnFlechaIzquierdaMenuAmpliables()
	{
		if (CollTiendaAmpliables.enCollTiendaAmpliables == true)
		{
			if (contAmpliables > 0)
			{
				StartCoroutine_Auto(esperarAumentarIndiceFlechaIzquierda());
			}
			else
			{
				StartCoroutine_Auto(esperarAumentarIndiceFlechaIzquierda2());
			}
		}
	}

	/// <summary>
	/// Fills the preview array by scene name "Transform Tienda Ampliables 0" up to Length-1, then
	/// deactivates each object. If any object with that name is missing, Find returns null and the
	/// SetActive call throws. Because GameObject.Find skips inactive objects, this must run while
	/// they are still active.
	/// </summary>
	public virtual void RellearArrayTransformTiendaAmpliables()
	{
		int num = 0;
		while (num < arrayTransformTiendaAmpliables.Length)
		{
			arrayTransformTiendaAmpliables[num] = GameObject.Find("Transform Tienda Ampliables " + num);
			arrayTransformTiendaAmpliables[num].SetActive(false);
			num++;
		}
	}

	/// <summary>
	/// Enters examine mode. Update then moves the camera while this flag stays set. The card is
	/// hidden and the curtain animation closes over the menu.
	/// </summary>
	public virtual void HaPulsadoEnBotonExaminarAmpliables()
	{
		permiteMoverCamaraObjetosAmpliables = true;
		tarjetaCompraVentaAmpliables.SetActive(false);
		Animator component = (Animator)cortinaMenuTiendaAmpliables.GetComponent(typeof(Animator));
		component.Play("Cerrar Cortina Menus");
		estaEnExaminarAmpliables = true;
	}

	/// <summary>
	/// Back works on two levels. From examine mode it stops the camera, shows the card and reopens
	/// the curtain. Otherwise it hides the card and raises a flag for other code to leave the shop.
	/// </summary>
	public virtual void HaPulsadoEnBotonAtrasTiendaAmpliables()
	{
		if (estaEnExaminarAmpliables)
		{
			permiteMoverCamaraObjetosAmpliables = false;
			tarjetaCompraVentaAmpliables.SetActive(true);
			Animator component = (Animator)cortinaMenuTiendaAmpliables.GetComponent(typeof(Animator));
			component.Play("Abrir Cortina Menus");
			estaEnExaminarAmpliables = false;
		}
		else
		{
			tarjetaCompraVentaAmpliables.SetActive(false);
			haPulsadoEnBotonAtrasTiendaAmpliables = true;
		}
	}

	/// <summary>
	/// Maps an item name to its preview object. Light, semi-heavy and heavy armory slots map to 0,
	/// 1 and 2. Medium and large shelf map to 3 and 4, and medium and large bed to 5 and 6. Any
	/// other name, including the two equipment bag slots, returns null.
	/// MostrarDatosSegunTipoAmpliable hides the examine button for those two bag slots.
	/// </summary>
	public virtual GameObject DameTransformAExaminar(string nombreElemento)
	{
		string text = nombreElemento;
		return (!(text == "Estanteria Mediana")) ? ((!(text == "Estanteria Grande")) ? ((!(text == "Cama Mediana")) ? ((!(text == "Cama Grande")) ? ((!(text == "Slot Arma Ligera Armero")) ? ((!(text == "Slot Arma SemiPesada Armero")) ? ((!(text == "Slot Arma Pesada Armero")) ? null : arrayTransformTiendaAmpliables[2]) : arrayTransformTiendaAmpliables[1]) : arrayTransformTiendaAmpliables[0]) : arrayTransformTiendaAmpliables[6]) : arrayTransformTiendaAmpliables[5]) : arrayTransformTiendaAmpliables[4]) : arrayTransformTiendaAmpliables[3];
	}

	/// <summary>
	/// Plays the arrow animation first, then steps the index back once the 0.12 second wait has
	/// passed. The ternary repeats the wrap from the caller in case the index changed during the
	/// wait.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaIzquierda()
	{
		Animator component = (Animator)tarjetaCompraVentaAmpliables.GetComponent(typeof(Animator));
		component.Play("Pulsa Flecha Izquierda Tiendas");
		yield return new WaitForSeconds(0.12f);
		contAmpliables = (contAmpliables > 0) ? (contAmpliables - 1) : (arrayAmpliables.Length - 1);
	}

	/// <summary>
	/// Reached only when the caller saw index 0. After the wait it jumps straight to the last item.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaIzquierda2()
	{
		Animator component = (Animator)tarjetaCompraVentaAmpliables.GetComponent(typeof(Animator));
		component.Play("Pulsa Flecha Izquierda Tiendas");
		yield return new WaitForSeconds(0.12f);
		contAmpliables = arrayAmpliables.Length - 1;
	}

	/// <summary>
	/// After the wait it adds one, or wraps to 0 if the index has reached the end in the meantime.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaDerecha()
	{
		Animator component = (Animator)tarjetaCompraVentaAmpliables.GetComponent(typeof(Animator));
		component.Play("Pulsa Flecha Derecha Tiendas");
		yield return new WaitForSeconds(0.12f);
		contAmpliables = (contAmpliables < arrayAmpliables.Length - 1) ? (contAmpliables + 1) : 0;
	}

	/// <summary>
	/// Reached only when the caller saw the last index. After the wait it resets to the first item.
	/// </summary>
	public virtual IEnumerator esperarAumentarIndiceFlechaDerecha2()
	{
		Animator component = (Animator)tarjetaCompraVentaAmpliables.GetComponent(typeof(Animator));
		component.Play("Pulsa Flecha Derecha Tiendas");
		yield return new WaitForSeconds(0.12f);
		contAmpliables = 0;
	}

	/// <summary>
	/// Hides the shared Back button until the money animation finishes and turns it on again. The
	/// price is looked up twice, once for the statistics total and once for the wallet. For
	/// example, buying "Cama Grande" (200) with 1000 leaves 800, and the text then counts down 40
	/// steps of 5. This does not check whether the item is affordable or still for sale; Update
	/// only shows the buy button when PermiteActivarComprar passes and the money covers the price.
	/// </summary>
	public virtual void HaPulsadoEnComprarAmpliables()
	{
		tiendaArmas.botonAtrasMenu.image.enabled = false;
		ControlTablaEstadisticas.dineroGastado += DamePrecioCompraAmpliables(arrayAmpliables[contAmpliables]);
		dineroActualEnCompraVenta -= DamePrecioCompraAmpliables(arrayAmpliables[contAmpliables]);
		ComprarAmpliableSegunNombre(arrayAmpliables[contAmpliables]);
		StartCoroutine_Auto(SubirOBajarProgresivoDineroDisponible("Restar", dineroActual, dineroActualEnCompraVenta));
	}

	/// <summary>
	/// The order here sets the arrow order and the indices used by contAmpliables. The array must
	/// have at least 9 entries, and Start allocates exactly 9.
	/// </summary>
	public virtual void RellenarArrayAmpliables()
	{
		arrayAmpliables[0] = "Slot Equipo Arma";
		arrayAmpliables[1] = "Slot Equipo Objeto";
		arrayAmpliables[2] = "Slot Arma Ligera Armero";
		arrayAmpliables[3] = "Slot Arma SemiPesada Armero";
		arrayAmpliables[4] = "Slot Arma Pesada Armero";
		arrayAmpliables[5] = "Estanteria Mediana";
		arrayAmpliables[6] = "Estanteria Grande";
		arrayAmpliables[7] = "Cama Mediana";
		arrayAmpliables[8] = "Cama Grande";
	}

	/// <summary>
	/// Returns the sprite whose name equals nombre. "Agotadas" searches the sold-out array for
	/// language 0, 1 or 2, and "No Agotadas" searches the single for-sale array. Any other action,
	/// any other language index, or no matching name returns null, which leaves the Image without a
	/// sprite.
	/// </summary>
	public virtual Sprite dameTexturaElementosAmpliables(string nombre, string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "Agotadas")
		{
			int num2 = indiceIdioma;
			if (num2 == 0)
			{
				int num3 = 0;
				while (num3 < texturasAmpliablesAgotadasEsp.Length)
				{
					if (texturasAmpliablesAgotadasEsp[num3].name == nombre)
					{
						return texturasAmpliablesAgotadasEsp[num3];
					}
					num3++;
				}
			}
			else if (num2 == 1)
			{
				int num4 = 0;
				while (num4 < texturasAmpliablesAgotadasIng.Length)
				{
					if (texturasAmpliablesAgotadasIng[num4].name == nombre)
					{
						return texturasAmpliablesAgotadasIng[num4];
					}
					num4++;
				}
			}
			else if (num2 == 2)
			{
				int num5 = 0;
				while (num5 < texturasAmpliablesAgotadasFra.Length)
				{
					if (texturasAmpliablesAgotadasFra[num5].name == nombre)
					{
						return texturasAmpliablesAgotadasFra[num5];
					}
					num5++;
				}
			}
		}
		else if (nombreAccion == "No Agotadas")
		{
			int num = 0;
			while (num < texturasAmpliablesNoAgotadas.Length)
			{
				if (texturasAmpliablesNoAgotadas[num].name == nombre)
				{
					return texturasAmpliablesNoAgotadas[num];
				}
				num++;
			}
		}
		return null;
	}

	/// <summary>
	/// Applies a purchase to game state and to the systems that own the real capacity. Shelves and
	/// beds are either/or: buying one size sets its flag and clears the other size's flag. Bag and
	/// armory slots instead add one to the count and push the new maximum out.
	/// </summary>
	public virtual void ComprarAmpliableSegunNombre(string nombreElemento)
	{
		print("nombreElemento" + nombreElemento);
		string text = nombreElemento;
		if (text == "Estanteria Mediana")
		{
			numeroStockSlotEstanteriaMediana++;
			haCompradoEstanteriaMediana = true;
			haCompradoEstanteriaGrande = false;
			// The shelf capacity is a fixed value rather than a running count: 5 for medium and 11
			// for large. It replaces the value 1 set in Awake.
			numSlotEstanteria = 5;
			pocionesEstanteria.maximoObjetosEstanteria = numSlotEstanteria;
		}
		else if (text == "Estanteria Grande")
		{
			// Clearing the medium flag here means later checks of the medium shelf depend on
			// haCompradoEstanteriaGrande to keep it marked as sold out.
			haCompradoEstanteriaMediana = false;
			haCompradoEstanteriaGrande = true;
			numeroStockSlotEstanteriaGrande++;
			numSlotEstanteria = 11;
			pocionesEstanteria.maximoObjetosEstanteria = numSlotEstanteria;
		}
		else if (text == "Cama Mediana")
		{
			haCompradoCamaMediana = true;
			haCompradoCamaGrande = false;
			numeroStockSlotCamaMediana++;
		}
		else if (text == "Cama Grande")
		{
			haCompradoCamaMediana = false;
			haCompradoCamaGrande = true;
			numeroStockSlotCamaGrande++;
		}
		else if (text == "Slot Equipo Arma")
		{
			numSlotEquipo++;
			numeroStockSlotEquipo++;
			sincronizarEquipo.numeroMaximoArmas = numSlotEquipo;
			// The count is copied into the maximum and also passed to AgregarSlotBolsaEquipo. Both
			// lines use the value after the increment.
			sincronizarEquipo.AgregarSlotBolsaEquipo(numSlotEquipo);
		}
		else if (text == "Slot Equipo Objeto")
		{
			numSlotObjetos++;
			numeroStockSlotObjetos++;
			pulsaEnBotonPocion.numeroMaximoElementosBolsa = numSlotObjetos;
			// Same pattern for the object bag: first the new maximum, then the call that adds the
			// slot.
			pulsaEnBotonPocion.AgregarSlotBolsaObjetos(numSlotObjetos);
		}
		else if (text == "Slot Arma Ligera Armero")
		{
			numSlotLigeraArmero++;
			numeroStockSlotLigeraArmero++;
			// Armory slots only update the armory's maximum. No method is called to add the slot.
			menuArmero.numeroMaximoArmasLigerasArmero = numSlotLigeraArmero;
		}
		else if (text == "Slot Arma SemiPesada Armero")
		{
			numSlotSemiPesadaArmero++;
			numeroStockSlotSemiPesadasArmero++;
			menuArmero.numeroMaximoArmasSemiPesadasArmero = numSlotSemiPesadaArmero;
		}
		else if (text == "Slot Arma Pesada Armero")
		{
			numSlotPesadaArmero++;
			numeroStockSlotPesadasArmero++;
			menuArmero.numeroMaximoArmasPesadasArmero = numSlotPesadaArmero;
		}
	}

	/// <summary>
	/// Animates the money text toward a target in steps of 5, one step about every 0.01 seconds,
	/// starting from the shared aux. The final block runs only if aux lands exactly on the target.
	/// All prices in DamePrecioCompraAmpliables are multiples of 5, so a multiple-of-5 start ends
	/// exactly: for example, 300 to 250 takes 10 steps. The parameter shares its name with the
	/// static field, so the assignments inside change only the parameter.
	/// </summary>
	public virtual IEnumerator SubirOBajarProgresivoDineroDisponible(string accion, Text dineroDisponible, int dineroActualEnCompraVenta)
	{
		string accion2 = accion;
		if (accion2 == "Sumar")
		{
			// "Sumar" counts up. When it finishes it also hides the green background, clears the
			// price text and shows the Back button again.
			while (aux < dineroActualEnCompraVenta)
			{
				aux += 5;
				dineroDisponible.text = aux.ToString("n0");
				yield return new WaitForSeconds(0.01f);
			}
			if (aux == dineroActualEnCompraVenta)
			{
				dineroActualEnCompraVenta = aux;
				fondoVerde.enabled = false;
				precioCompraVenta.text = string.Empty;
				tiendaArmas.botonAtrasMenu.image.enabled = true;
			}
		}
		else if (accion2 == "Restar")
		{
			// "Restar" counts down and only shows the Back button again at the end, which matches
			// how HaPulsadoEnComprarAmpliables hid it.
			while (aux > dineroActualEnCompraVenta)
			{
				aux -= 5;
				dineroDisponible.text = aux.ToString("n0");
				yield return new WaitForSeconds(0.01f);
			}
			if (aux == dineroActualEnCompraVenta)
			{
				dineroActualEnCompraVenta = aux;
				tiendaArmas.botonAtrasMenu.image.enabled = true;
			}
		}
	}

	/// <summary>
	/// Caches the shop's UI references by scene name. It must run while those objects are active,
	/// because GameObject.Find does not find inactive objects. After a 0.1 second wait it hides the
	/// card and the shop and armory canvases, so later code works from these cached references. A
	/// missing name makes GetComponent be called on null and throw.
	/// </summary>
	public static IEnumerator BuscarElemntosMenuAmpliables()
	{
		textoNombreElemento = (Text)GameObject.Find("Nombre Elemento Ampliables").GetComponent(typeof(Text));
		descripcionElemento = (Text)GameObject.Find("Descripcion Elemento").GetComponent(typeof(Text));
		imagenObjeto = (Image)GameObject.Find("Imagen Objeto Ampliables").GetComponent(typeof(Image));
		numeroStockAmpliables = (Text)GameObject.Find("Numero Stock Ampliables").GetComponent(typeof(Text));
		fondoDineroActual = (Image)GameObject.Find("Fondo Dinero Disponible Ampliables").GetComponent(typeof(Image));
		dineroActual = (Text)GameObject.Find("Dinero Actual Ampliables").GetComponent(typeof(Text));
		precioCompraVenta = (Text)GameObject.Find("Precio Compra Venta Ampliables").GetComponent(typeof(Text));
		botonComprarVender = (Button)GameObject.Find("Boton Comprar Vender Ampliables").GetComponent(typeof(Button));
		flechaIzquierdaMenu = (Button)GameObject.Find("Flecha Izquierda Menu Ampliables").GetComponent(typeof(Button));
		flechaDerechaMenu = (Button)GameObject.Find("Flecha Derecha Menu Ampliables").GetComponent(typeof(Button));
		cortinaMenuTiendaAmpliables = GameObject.Find("Cortina Menu Tienda Ampliables");
		tarjetaCompraVentaAmpliables = GameObject.Find("Tarjeta Compra-Venta Ampliables");
		botonExaminarAmpliables = (Button)GameObject.Find("Boton Examinar Ampliables").GetComponent(typeof(Button));
		textoNombreTiendaAmpliables = (Text)GameObject.Find("Nombre Tienda Ampliables").GetComponent(typeof(Text));
		botonComprarVender.image.enabled = false;
		yield return new WaitForSeconds(0.1f);
		tarjetaCompraVentaAmpliables.SetActive(false);
		tuneles.canvasMenuTiendaAmpliables.SetActive(false);
		tuneles.menuCogerSoltarArmasArmero.SetActive(false);
	}

	/// <summary>
	/// Fixed prices by item name. Medium shelf and bed cost 100, large shelf and bed 200, the
	/// equipment weapon slot 20, the object slot 25 and each armory slot 50. An unknown name costs
	/// 0.
	/// </summary>
	public static int DamePrecioCompraAmpliables(string tipoObjecto)
	{
		string text = tipoObjecto;
		return (!(text == "Estanteria Mediana")) ? ((!(text == "Estanteria Grande")) ? ((!(text == "Cama Mediana")) ? ((!(text == "Cama Grande")) ? ((!(text == "Slot Equipo Arma")) ? ((!(text == "Slot Equipo Objeto")) ? ((!(text == "Slot Arma Ligera Armero")) ? ((!(text == "Slot Arma SemiPesada Armero")) ? ((!(text == "Slot Arma Pesada Armero")) ? 0 : 50) : 50) : 50) : 25) : 20) : 200) : 100) : 200) : 100;
	}

	/// <summary>
	/// Redraws the card for one item: sprite, price, localized name, description and "bought/max"
	/// stock. Each item picks a for-sale or sold-out layout. The sold-out layout clears the price
	/// and uses the sold-out sprite for the current language. Examine is hidden only for the two
	/// bag slots, which have no preview transform.
	/// </summary>
	public virtual void MostrarDatosSegunTipoAmpliable(string tipoObjeto)
	{
		string text = tipoObjeto;
		if (text == "Estanteria Mediana")
		{
			botonExaminarAmpliables.gameObject.SetActive(true);
			// The medium shelf is for sale only while neither shelf size is owned.
			if (!haCompradoEstanteriaMediana && !haCompradoEstanteriaGrande)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotEstanteriaMediana + "/" + numeroMaxStockSlotEstanteriaMediana;
			}
			else if (!haCompradoEstanteriaMediana || haCompradoEstanteriaGrande == true)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotEstanteriaGrande + "/" + numeroMaxStockSlotEstanteriaGrande;
			}
			else if (haCompradoEstanteriaMediana == true || haCompradoEstanteriaGrande == true)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotEstanteriaMediana + "/" + numeroMaxStockSlotEstanteriaMediana;
			}
		}
		else if (text == "Estanteria Grande")
		{
			botonExaminarAmpliables.gameObject.SetActive(true);
			// The large shelf stays for sale after the medium one is bought, as an upgrade. Only
			// owning the large shelf marks it sold out.
			if (!haCompradoEstanteriaGrande)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotEstanteriaGrande + "/" + numeroMaxStockSlotEstanteriaGrande;
			}
			else if (haCompradoEstanteriaGrande == true)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotEstanteriaGrande + "/" + numeroMaxStockSlotEstanteriaGrande;
			}
		}
		else if (text == "Cama Mediana")
		{
			botonExaminarAmpliables.gameObject.SetActive(true);
			// Beds follow the same three-way rule as shelves: for sale while neither is owned, and
			// sold out with the large bed's stock if the large bed is owned.
			if (!haCompradoCamaMediana && !haCompradoCamaGrande)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotCamaMediana + "/" + numeroMaxStockSlotCamaMediana;
			}
			else if (!haCompradoCamaMediana || haCompradoCamaGrande == true)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotCamaGrande + "/" + numeroMaxStockSlotCamaGrande;
			}
			else if (haCompradoCamaMediana == true || haCompradoCamaGrande == true)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotCamaMediana + "/" + numeroMaxStockSlotCamaMediana;
			}
		}
		else if (text == "Cama Grande")
		{
			botonExaminarAmpliables.gameObject.SetActive(true);
			// The large bed stays for sale until it is bought, whether or not the medium bed is
			// owned.
			if (!haCompradoCamaGrande)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotCamaGrande + "/" + numeroMaxStockSlotCamaGrande;
			}
			else if (haCompradoCamaGrande == true)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotCamaGrande + "/" + numeroMaxStockSlotCamaGrande;
			}
		}
		else if (text == "Slot Equipo Arma")
		{
			botonExaminarAmpliables.gameObject.SetActive(false);
			// Uses the same limit minus one test as PermiteActivarComprar, so the card and the buy
			// button agree on when this slot is sold out.
			if (numSlotEquipo < numMaxSlotEquipo - 1)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotEquipo + "/" + numeroMaxStockSlotEquipo;
			}
			else
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotEquipo + "/" + numeroMaxStockSlotEquipo;
			}
		}
		else if (text == "Slot Equipo Objeto")
		{
			botonExaminarAmpliables.gameObject.SetActive(false);
			// Same rule for the object bag slot. For example, with numMaxSlotObjetos 6 it stays
			// for sale while the count is 0 to 4.
			if (numSlotObjetos < numMaxSlotObjetos - 1)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotObjetos + "/" + numeroMaxStockSlotObjetos;
			}
			else
			{
				print("print");
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotObjetos + "/" + numeroMaxStockSlotObjetos;
			}
		}
		else if (text == "Slot Arma Ligera Armero")
		{
			botonExaminarAmpliables.gameObject.SetActive(true);
			// Armory slots start from 1 (set in Awake), so with a limit of 4 the player can buy
			// two more before it is sold out.
			if (numSlotLigeraArmero < numMaxSlotLigeraArmero - 1)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotLigeraArmero + "/" + numeroMaxStockSlotLigeraArmero;
			}
			else
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotLigeraArmero + "/" + numeroMaxStockSlotLigeraArmero;
			}
		}
		else if (text == "Slot Arma SemiPesada Armero")
		{
			botonExaminarAmpliables.gameObject.SetActive(true);
			if (numSlotSemiPesadaArmero < numMaxSlotSemiPesadaArmero - 1)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotSemiPesadasArmero + "/" + numeroMaxStockSlotSemiPesadasArmero;
			}
			else
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotSemiPesadasArmero + "/" + numeroMaxStockSlotSemiPesadasArmero;
			}
		}
		else
		{
			// An unknown name leaves the card exactly as it was drawn last.
			if (!(text == "Slot Arma Pesada Armero"))
			{
				return;
			}
			botonExaminarAmpliables.gameObject.SetActive(true);
			if (numSlotPesadaArmero < numMaxSlotPesadaArmero - 1)
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "No Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = DamePrecioCompraAmpliables(tipoObjeto).ToString("n0");
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotPesadasArmero + "/" + numeroMaxStockSlotPesadasArmero;
			}
			else
			{
				imagenObjeto.sprite = dameTexturaElementosAmpliables(tipoObjeto, "Agotadas", SeleccionDeIdiomas.indiceIdioma);
				precioCompraVenta.text = string.Empty;
				textoNombreElemento.text = LibreriaTextos.DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				descripcionElemento.text = LibreriaTextos.DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(SeleccionDeIdiomas.indiceIdioma, tipoObjeto);
				numeroStockAmpliables.text = numeroStockSlotPesadasArmero + "/" + numeroMaxStockSlotPesadasArmero;
			}
		}
	}

	/// <summary>
	/// Decides if the selected item can still be bought, using the same rules as
	/// MostrarDatosSegunTipoAmpliable. Size pairs depend on the ownership flags, and slots depend
	/// on count &lt; limit - 1. Unknown names give false. Money is not checked here; Update checks
	/// it.
	/// </summary>
	public virtual bool PermiteActivarComprar(string nombreElemento)
	{
		string text = nombreElemento;
		bool result;
		if (text == "Estanteria Mediana")
		{
			// Owning either shelf size blocks buying the medium one.
			if (!haCompradoEstanteriaMediana && !haCompradoEstanteriaGrande)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Estanteria Grande")
		{
			// Only owning the large shelf blocks buying it.
			if (!haCompradoEstanteriaGrande)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Cama Mediana")
		{
			if (!haCompradoCamaMediana && !haCompradoCamaGrande)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Cama Grande")
		{
			if (!haCompradoCamaGrande)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Slot Equipo Arma")
		{
			if (numSlotEquipo < numMaxSlotEquipo - 1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Slot Equipo Objeto")
		{
			if (numSlotObjetos < numMaxSlotObjetos - 1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Slot Arma Ligera Armero")
		{
			if (numSlotLigeraArmero < numMaxSlotLigeraArmero - 1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Slot Arma SemiPesada Armero")
		{
			if (numSlotSemiPesadaArmero < numMaxSlotSemiPesadaArmero - 1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else if (text == "Slot Arma Pesada Armero")
		{
			if (numSlotPesadaArmero < numMaxSlotPesadaArmero - 1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Runs before Start and before any purchase. It gives the armory slot counts and the shelf
	/// capacity a base of 1. The bag slot counts are not set here.
	/// </summary>
	public virtual void Awake()
	{
		numSlotLigeraArmero = 1;
		numSlotSemiPesadaArmero = 1;
		numSlotPesadaArmero = 1;
		numSlotEstanteria = 1;
	}

	/// <summary>
	/// Allocates arrays of exactly 9 names and 7 preview transforms, matching the fill methods.
	/// They are filled before the first Update reads them. contAmpliables resets to the first item
	/// each time the component starts.
	/// </summary>
	public virtual void Start()
	{
		contAmpliables = 0;
		arrayAmpliables = new string[9];
		arrayTransformTiendaAmpliables = new GameObject[7];
		RellearArrayTransformTiendaAmpliables();
		RellenarArrayAmpliables();
	}

	/// <summary>
	/// Every frame while inside the trigger, the card and buy state are rebuilt from the static
	/// fields, so any change made elsewhere shows up on the next frame.
	/// </summary>
	public virtual void Update()
	{
		if (CollTiendaAmpliables.enCollTiendaAmpliables == true)
		{
			if (permiteMoverCamaraObjetosAmpliables == true)
			{
				// Moves the camera a fraction of the way to the target each frame, weighted by
				// deltaTime times 2, so it slows as it gets closer. It mixes the camera's local
				// position with the preview's world position. DameTransformAExaminar is called
				// again for the rotation, which snaps to the target at once.
				Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, DameTransformAExaminar(arrayAmpliables[contAmpliables]).transform.position, Time.deltaTime * 2f);
				Jugabilidad.camaraPersonaje.transform.localRotation = DameTransformAExaminar(arrayAmpliables[contAmpliables]).transform.rotation;
			}
			MostrarDatosSegunTipoAmpliable(arrayAmpliables[contAmpliables]);
			if (PermiteActivarComprar(arrayAmpliables[contAmpliables]) == true)
			{
				// Needs money above zero and at least the price. For example, 120 can buy a 100
				// shelf but not a 200 bed. Only the failing branch leaves the money text color as
				// it was.
				if (dineroActualEnCompraVenta > 0 && dineroActualEnCompraVenta >= DamePrecioCompraAmpliables(arrayAmpliables[contAmpliables]))
				{
					dineroActual.color = Color.white;
					botonComprarVender.image.enabled = true;
					fondoDineroActual.color = Color.green;
				}
				else
				{
					fondoDineroActual.color = Color.red;
					botonComprarVender.image.enabled = false;
				}
			}
			else
			{
				// A sold-out item hides the buy button but leaves the money background color from
				// the last item that was affordable or not.
				botonComprarVender.image.enabled = false;
			}
		}
	}
}
