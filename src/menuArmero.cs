/*
 * Runs a weapon rack of three shelves (light, semi-heavy and heavy, with 9, 8 and 4 slots) that
 * the player fills from, and empties into, the equipment bag held by sincronizarEquipo. Each slot
 * is a scene object found by name at Start and kept in static arrays, together with a parallel
 * durability array; which weapon sits in a slot is known only by the name of its material's main
 * texture. A touch in Update, allowed by the collider classes and permitirCogerArma, raycasts onto
 * a slot and records the shelf type, the index and take mode in static flags. It then hides the
 * slot and opens the curtain. MostrarArmasACogerOSoltarEnArmero fills the take/drop panel from
 * those flags, and HaPulsadoEnCogerSoltarArmasArmero or HaPulsadoEnCancelarCogerSoltarArmaArmero
 * ends the action. The Guardar/Cargar pairs turn the shelves into arrays of texture names and
 * rebuild the shelves from them.
 */
using UnityEngine;
using System.Collections;
using System.Xml.XPath;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random; 
 
[System.Serializable]
 
public class menuArmero : MonoBehaviour {
	
	/// <summary>
	/// Base address of the request in DameDatosPersonajeSegunCodUsuario; the user code and the
	/// value of seguridad are appended to it as the query parameters cod_usuario and key.
	/// </summary>
	private string paginaCogerValorDeLaBaseDeDatos="http://servidor-juego.example/PruebaArrayGuardadoArmas.php";
	/// <summary>
	/// Sent as the key query parameter of the request built in DameDatosPersonajeSegunCodUsuario.
	/// </summary>
	private string seguridad ="YOUR_API_KEY";
	
	//Armas Preparadas para poner en el armero, sirven para en el slot seleccionado instanciar el arma preparada
	public GameObject[] armasPreLigeras;
	
	/// <summary>
	/// Panel of the light shelf, looked up by name in Start.
	/// </summary>
	public static  GameObject menuArmasLigerasArmero;
	/// <summary>
	/// Nine light slots; this length sets how many names RellenarArmasLigerasArmero looks up ("Arma
	/// Ligera Armero 0" to "Arma Ligera Armero 8") and how many indices the light touch handler
	/// compares.
	/// </summary>
	public static GameObject[] armasLigerasArmero = new GameObject[9];
	/// <summary>
	/// Slot markers paired by index with armasLigerasArmero; they are hidden at Start and shown or
	/// hidden by ActivarDescativarSlotArmaLigeraArmero.
	/// </summary>
	public static GameObject[] slotArmasLigerasArmero = new GameObject[9];
	/// <summary>
	/// Durability of the weapon in each light slot, same index as armasLigerasArmero; it is copied
	/// from the bag when a weapon is dropped and handed back to the bag when one is taken.
	/// </summary>
	public static int[] vidaArmasLigerasArmero = new int[9];
	
	/// <summary>
	/// Inspector list searched by dameArmaSemiPesada for an object named "&lt;weapon&gt; Armero".
	/// </summary>
	public GameObject[] armasPreSemiPesadas;
	
	/// <summary>
	/// Panel of the semi-heavy shelf, looked up by name in Start.
	/// </summary>
	public static  GameObject menuArmasSemiPesadasArmero;
	/// <summary>
	/// Eight semi-heavy slots, found as "Arma SemiPesada Armero 0" to "7" by
	/// RellenarArmasSemiPesadasArmero.
	/// </summary>
	public static  GameObject[] armasSemiPesadasArmero = new GameObject[8];
	/// <summary>
	/// Slot markers paired by index with armasSemiPesadasArmero.
	/// </summary>
	public static GameObject[] slotArmasSemiPesadasArmero = new GameObject[8];
	/// <summary>
	/// Durability per semi-heavy slot, same index as armasSemiPesadasArmero.
	/// </summary>
	public static int[] vidaArmasSemiPesadasArmero = new int[8];
	
	/// <summary>
	/// Inspector list searched by dameArmaPesada for an object named "&lt;weapon&gt; Armero".
	/// </summary>
	public GameObject[] armasPrePesadas;
	/// <summary>
	/// Panel of the heavy shelf, looked up by name in Start.
	/// </summary>
	public static  GameObject menuArmasPesadasArmero;
	/// <summary>
	/// Four heavy slots, found as "Arma Pesada Armero 0" to "3" by RellenarArmasPesadasArmero.
	/// </summary>
	public static  GameObject[] armasPesadasArmero = new GameObject[4];
	/// <summary>
	/// Slot markers paired by index with armasPesadasArmero.
	/// </summary>
	public static GameObject[] slotArmasPesadasArmero = new GameObject[4];
	/// <summary>
	/// Durability per heavy slot, same index as armasPesadasArmero.
	/// </summary>
	public static int[] vidaArmasPesadasArmero = new int[4];
	
	/// <summary>
	/// Highest usable light slot index, not a count: every loop here runs to this value plus one,
	/// so 2 means slots 0, 1 and 2. Copied from tiendaAmpliables in Start and again in
	/// CargarArmeroArmasLigeras.
	/// </summary>
	public static int numeroMaximoArmasLigerasArmero;
	/// <summary>
	/// Highest usable semi-heavy slot index, used the same way as the light one.
	/// </summary>
	public static int numeroMaximoArmasSemiPesadasArmero;
	/// <summary>
	/// Highest usable heavy slot index, used the same way as the light one.
	/// </summary>
	public static int numeroMaximoArmasPesadasArmero;
	
	//Funcion que depende del robo de los guardias y el jugador para gestionar que no se pueda coger arma
	public static  bool permitirCogerArma;
	
	
	//Para saber en que posicion del vector de armeros se encuentra el arma clickada
	public static  int posArmaArmero;
	//Para saber si el cuadrado-plano es para coger armas o vender armas
	public static  bool estaEnCogerArma;
	/// <summary>
	/// Drop mode flag. Every method here tests estaEnCogerArma first, so when both flags are true
	/// the take path runs and this one is ignored.
	/// </summary>
	public static  bool estaEnSoltarArma;

	//Para saber que tipo de arma es
	public static  bool cogeArmaLigera;
	/// <summary>
	/// With cogeArmaLigera and cogeArmaPesada this picks which of the three slot arrays
	/// posArmaArmero indexes; the touch handlers and DimeDeQueTipoEsElArma set exactly one of the
	/// three to true.
	/// </summary>
	public static  bool cogeArmaSemiPesada;
	/// <summary>
	/// Third shelf type flag; tested last in every if/else chain, so it only counts when the other
	/// two are false.
	/// </summary>
	public static  bool cogeArmaPesada;
	
	//Botones que controlan el sonido del los botones del armero
	public GameObject sonidoSeleccionar;
	
	//Controla cuando se guardan las armas del armero y cuando se guarda en la base de datos
	public bool asignarArmas;
	
	//Texturas para rellenar el armero de armas
	public Texture[] texturasDeLasArmasArmeros;
	/// <summary>
	/// Inspector sprites copied into the static texturasArmasArmero by VolcarTexturasArmasArmero
	/// during Start.
	/// </summary>
	public Sprite[] arraytexturasArmasArmero;
	/// <summary>
	/// Static sprite table searched by name in dameTexturaArmaArmero; Start allocates it to the
	/// inspector array's length before filling it.
	/// </summary>
	public static  Sprite[] texturasArmasArmero;
	
	
	//Texto y la imagen del los botones del menu armero
	public static  Text textoComprarVender;
	/// <summary>
	/// Image of the take/drop panel; it shows the selected weapon's sprite, or the "Vacio Bolsa"
	/// sprite once the panel is cleared.
	/// </summary>
	public static  Image imagenObjeto;
	
	//Vector de armas que guardan el array de las armas guardadas en la base de datos
	public Mesh[] meshArmasArmeroLigeras;
	/// <summary>
	/// Texture name per light slot index. GuardarArmeroArmasLigeras writes it and
	/// CargarArmeroArmasLigeras reads it; the server reply in DameDatosPersonajeSegunCodUsuario
	/// also replaces it.
	/// </summary>
	public static string[] armasLigerasGuardadasArmero;
	/// <summary>
	/// Meshes searched by name in DameMeshArmasArmeroSemiPesadas; their names use underscores, such
	/// as "Maza_SemiPesada".
	/// </summary>
	public Mesh[] meshArmasArmeroSemiPesadas;
	/// <summary>
	/// Texture name per semi-heavy slot, written by GuardarArmeroArmasSemiPesadas and read by
	/// CargarArmeroArmasSemiPesadas.
	/// </summary>
	public static string[] armasSemiPesadasGuardadasArmero;
	/// <summary>
	/// Meshes searched by name in DameMeshArmasArmeroPesadas.
	/// </summary>
	public Mesh[] meshArmasArmeroPesadas;
	/// <summary>
	/// Texture name per heavy slot, written by GuardarArmeroArmasPesadas and read by
	/// CargarArmeroArmasPesadas.
	/// </summary>
	public static string[] armasPesadasGuardadasArmero;
	//Restaurar estanteria llena
	
	public bool estanteria_llena;
	public GUIText prueba;
	
	//Boton en el canvas para ocultar el menu de arma del armero
	public static  Button botonComprarVender;
	/// <summary>
	/// Cancel button of the panel; like botonComprarVender, it is shown and hidden by enabling and
	/// disabling its image.
	/// </summary>
	public static  Button botonCancelar;
	//Texto de info del arma
	public static  Text textoDanoArma;
	/// <summary>
	/// Label texts found by BuscarElemntosMenuArmero; only the valor texts below change when a
	/// weapon is shown.
	/// </summary>
	public static  Text textoPesoArma;
	public static  Text textoDuracionArma;
	/// <summary>
	/// Damage value, filled from atributosArmas by MostrarDatosSegunTipoArma and emptied on cancel.
	/// </summary>
	public static  Text valorDanoArma;
	/// <summary>
	/// Weight value, filled from atributosArmas and emptied on cancel.
	/// </summary>
	public static  Text valorPesoArma;
	/// <summary>
	/// Durability value, taken from the shelf durability array in take mode or from the bag in drop
	/// mode.
	/// </summary>
	public static  Text valorDuracionArma;
	
	//Linea informativa para saber lo que te falta o lo que te sobra
	public static  int diferenciaDinero;
	
	
	/// <summary>
	/// Set to true by HaPulsadoEnBotonAtrasMenuGestionarEquipo; nothing in this class sets it back
	/// to false.
	/// </summary>
	public static  bool haPulsadoEnBotonAtrasMenuGestionarEquipo;
	
	
	/// <summary>
	/// Its Animator plays "Abrir Cortina Menus" when a slot is touched and "Cerrar Cortina Menu
	/// Armero" when the panel is confirmed or cancelled.
	/// </summary>
	public static  GameObject cortinaMenuArmero;
	/// <summary>
	/// Found by name and then deactivated at once in BuscarElemntosMenuArmero.
	/// </summary>
	public static  GameObject menuArmasArmero;
	/// <summary>
	/// Hidden while a slot is chosen and the panel is open; confirm and cancel both show it again.
	/// </summary>
	public static  GameObject botonAtrasMenuGestionarEquipo;
	/// <summary>
	/// Found by name in BuscarElemntosMenuArmero.
	/// </summary>
	public static  Text nombreMenuGestionarEquipo;
	public static  Button botonAtrasMenu;
	public static  Button flechaIzquierdaMenu;
	public static  Button flechaDerechaMenu;	

	
	/// <summary>
	/// Shared raycast result; the three touch handlers overwrite it on each touch before reading
	/// it.
	/// </summary>
	public RaycastHit hit;
	
	/// <summary>
	/// Coroutine that asks the server for saved data for cod_usuario and, on success, splits the
	/// reply on commas into armasLigerasGuardadasArmero. For example, the reply "Porra,Tacon,Vacio
	/// Bolsa" gives three entries, and CargarArmeroArmasLigeras would then place them on slots 0 to
	/// 2. Only the light array is filled here.
	/// </summary>
	public System.Collections.IEnumerator DameDatosPersonajeSegunCodUsuario(int cod_usuario)
{
	
	
	// The request is a GET of the form address?cod_usuario=N&key=value; Update passes 1 as N.
	string formulario=paginaCogerValorDeLaBaseDeDatos+"?"+"cod_usuario="+cod_usuario+"&key="+seguridad;
	// Creating the WWW object starts the request straight away.
	WWW datos = new WWW(formulario);
	
	// Yielding the WWW object suspends the coroutine until the download has finished or failed.
	yield return datos;
	
	// A non-null error means the request failed; the saved light array is then left as it was.
	if(datos.error!=null)
	{
		print("Error: "+datos.error);
	}
	else
	{
		// ","[0] is the comma character, so Split cuts the reply at each comma, and an empty reply
		// gives a single empty entry.
		print("cogemos datos");
		
		//Función que guarda todas las armas en un array
		 
		
		armasLigerasGuardadasArmero = datos.text.Split(","[0]);
		
		
	}
}
	
	/// <summary>
	/// Button handler that only raises haPulsadoEnBotonAtrasMenuGestionarEquipo; acting on that
	/// flag is left to whoever reads it.
	/// </summary>
	public void HaPulsadoEnBotonAtrasMenuGestionarEquipo()
	{
		haPulsadoEnBotonAtrasMenuGestionarEquipo = true;
	}
	/// <summary>
	/// Fills the take/drop panel half a second after it is started, reading the mode and shelf type
	/// from the static flags. It sets permitirCogerArma to false in both modes, and while that flag
	/// stays false Update ignores further shelf touches.
	/// </summary>
	public static  IEnumerator MostrarArmasACogerOSoltarEnArmero()
	{
		// Stays false, so both branches below lock permitirCogerArma.
		bool simboloDiferencia = false;
		
		// The panel is filled 0.5 s after the coroutine starts.
		yield return new WaitForSeconds(0.5f);
		// Take mode: the weapon name is the main texture name of the touched slot, found through
		// posArmaArmero in the array picked by the cogeArma flags.
		if(estaEnCogerArma==true)
		{
			
			// The button label comes from LibreriaTextos for the current language index.
			textoComprarVender.text = LibreriaTextos.DameTextosCogerSoltarArmasIdiomas("Coger",SeleccionDeIdiomas.indiceIdioma);
			tuneles.menuCogerSoltarArmasArmero.SetActive(true);
			
			
			if(cogeArmaLigera)
			{
				MostrarDatosSegunTipoArma(armasLigerasArmero[posArmaArmero].renderer.material.mainTexture.name,"Coger");
			}
			else if(cogeArmaSemiPesada)
			{
				MostrarDatosSegunTipoArma(armasSemiPesadasArmero[posArmaArmero].renderer.material.mainTexture.name,"Coger");
			}
			else if(cogeArmaPesada)
			{
				MostrarDatosSegunTipoArma(armasPesadasArmero[posArmaArmero].renderer.material.mainTexture.name,"Coger");
			}	
			
			// Locks shelf touches while the panel is open.
			permitirCogerArma = simboloDiferencia;
				
		}
		else if (estaEnSoltarArma == true)
		{
			
			
				// Drop mode: the weapon comes from the bag entry selected in tiendaArmas, not from
				// a shelf.
				textoComprarVender.text = LibreriaTextos.DameTextosCogerSoltarArmasIdiomas("Soltar",SeleccionDeIdiomas.indiceIdioma);	
				tuneles.menuCogerSoltarArmasArmero.SetActive(true);
				
				// The bag weapon's name drives the panel; its durability is read from
				// sincronizarEquipo.vidaElementosEquipo inside MostrarDatosSegunTipoArma.
				MostrarDatosSegunTipoArma(tiendaArmas.nombreObjetoSeleccionadoVenta,"Soltar");
				permitirCogerArma = simboloDiferencia;
				// Hides the bag equipment set while the panel is open; confirm and cancel in drop
				// mode show it again.
				tuneles.conjuntoEquipoArmas.SetActive(false);
			
		}
	}	
		
		
//Funcion para encontrar los elementos de la venta y sus respectivos padres e hijos	
	public static void BuscarElemntosMenuArmero()
	{
		
		// Fills every static UI reference the panel methods write to, so it has to run before
		// them. GameObject.Find only returns active objects, so each of these names must belong to
		// an active object when this is called.
		textoComprarVender= GameObject.Find("Texto Comprar Vender Armero").GetComponent(typeof(Text)) as Text;
		imagenObjeto = GameObject.Find("Imagen Objeto Armero").GetComponent(typeof(Image)) as Image;
		botonComprarVender = GameObject.Find("Boton Comprar Vender Armero").GetComponent(typeof(Button)) as Button;
		botonCancelar = GameObject.Find("Boton Cancelar Armero").GetComponent(typeof(Button)) as Button;
		
		textoDanoArma = GameObject.Find("Texto Dano Armero").GetComponent(typeof(Text)) as Text;
		textoPesoArma = GameObject.Find("Texto Peso Armero").GetComponent(typeof(Text)) as Text;
		textoDuracionArma = GameObject.Find("Texto Duracion Armero").GetComponent(typeof(Text)) as Text;
		
		valorDanoArma = GameObject.Find("Valor Dano Armero").GetComponent(typeof(Text)) as Text;
		valorPesoArma = GameObject.Find("Valor Peso Armero").GetComponent(typeof(Text)) as Text;
		valorDuracionArma = GameObject.Find("Valor Duracion Armero").GetComponent(typeof(Text)) as Text;
		
		
		// Curtain, menu and back button are kept as GameObjects because only their active state or
		// Animator is used.
		cortinaMenuArmero = GameObject.Find("Cortina Menu Armero");
		menuArmasArmero = GameObject.Find("Menu Armero");
		botonAtrasMenuGestionarEquipo = GameObject.Find("Boton Atras Menu Gestionar Equipo");
		nombreMenuGestionarEquipo = GameObject.Find("Nombre Menu Gestionar Equipo").GetComponent(typeof(Text)) as Text;
		 // Deactivated only after its lookup; once inactive it can no longer be found by name.
		 menuArmasArmero.SetActive(false);
		
		// Both buttons start hidden; MostrarDatosSegunTipoArma shows them only when the weapon
		// name matches one of its cases.
		botonComprarVender.image.enabled = false;
		botonCancelar.image.enabled = false;
		
		// Hides the canvas of the equipment management menu.
		tuneles.canvasMenuGestionarEquipo.SetActive(false);
	}	
	
	
	//Funcion que devuelve la textura de cada arma
	public Texture DameTexturaDeLasArmasArmero(String nombre)
	{
		// Linear search of the inspector textures by name, returning the first match or null. The
		// returned texture's name becomes the slot's identity, so assigning the "Vacio Bolsa"
		// texture marks a slot as empty for every later read.
		var indice = 0;
		for(indice = 0; indice < texturasDeLasArmasArmeros.Length; indice++)
		{
			if(texturasDeLasArmasArmeros[indice].name == nombre)
			{
				return texturasDeLasArmasArmeros[indice];
			}
		}
		return null;
		
	}
	//Funcion que nos dice de que tipo es el arma para despues tener el array correcto para seleccionar
	public static void DimeDeQueTipoEsElArma(string nombreArma)
	{
		// Maps a weapon name to its shelf type by setting one of the three cogeArma flags and
		// clearing the other two. It knows 11 light, 8 semi-heavy and 4 heavy names; any other
		// name leaves all three flags unchanged.
		switch(nombreArma)
		{
			case "Llave Tubular":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Tacon":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Porra":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Baston Ligero":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Cuchillo Corto Ligero":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Cuchillo Largo Ligero":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Hoz Ligera":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Martillo Ligero":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Hacha Corta Ligera":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Alabarba Larga Ligera":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			case "Alabarba Corta Ligera":
				cogeArmaLigera = true;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= false;
				break;
			
			// Semi-heavy names start here; they select the 8-slot array.
			case "Alabarba Japonesa SemiPesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			case "Acero Doble SemiPesado":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			case "Hacha Barbara SemiPesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			case "Palo con Clavos SemiPesado":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			case "Maza SemiPesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			case "Hacha Larga SemiPesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			case "Guadana SemiPesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			case "Guillotina SemiPesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = true;
				cogeArmaPesada= false;
				break;
			
			// Heavy names start here; they select the 4-slot array.
			case "Maza Pesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= true;
				break;
			case "Martillo Pesado":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= true;
				break;
			case "Hacha Pesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= true;
				break;
			case "Espada Pesada":
				cogeArmaLigera = false;
				cogeArmaSemiPesada = false;
				cogeArmaPesada= true;
				break;
		}
	}	
	//Funcion para pasar las texturas del un array en el inspector al vector de las armas que es estatico
	public void  VolcarTexturasArmasArmero()
	{
		// Copies the inspector sprites index by index into the static table; texturasArmasArmero
		// must already have at least as many entries, which Start ensures just before the call.
		for (int i= 0; i<arraytexturasArmasArmero.Length; i++)
		{
			texturasArmasArmero[i] = arraytexturasArmasArmero[i];
		}
	}
	
	//Funcion para dame la textura del arma que le pasamos
	public static Sprite dameTexturaArmaArmero(String nombre)
	{
		// Static counterpart of DameTexturaDeLasArmasArmero for sprites: the first sprite with the
		// given name, or null, which would leave the panel image blank.
		var indice = 0;
		for(indice = 0; indice < texturasArmasArmero.Length; indice++)
		{
			if(texturasArmasArmero[indice].name == nombre)
			{
				return texturasArmasArmero[indice];
			}
		}	
		return null;
	}
	
	//Funcion a la que llamamos para gestionar la venta de las armas
	public void  HaPulsadoEnCogerSoltarArmasArmero()
	{
		
		// Confirm handler. In take mode, with room in the bag, it gives the slot's weapon name and
		// durability to sincronizarEquipo and retextures the slot to "Vacio Bolsa". The touch
		// handler has already hidden the slot, so it stays hidden and is saved as empty. In drop
		// mode it places the selected bag weapon on the first free slot of its shelf and zeroes
		// that bag entry. Both modes end by re-enabling the bag, showing the back button and
		// closing the curtain.
		if(estaEnCogerArma)
		{
			// A full bag moves nothing and keeps the panel active, but the curtain still closes
			// below.
			if(!sincronizarEquipo.BolsaLlena())
			{
				if(cogeArmaLigera)
				{
					sincronizarEquipo.PonerArmaBolsaDesdeArmeros(armasLigerasArmero[posArmaArmero].renderer.material.mainTexture.name, vidaArmasLigerasArmero[posArmaArmero]);
					// Replacing the texture is what empties the slot, because save and display
					// read the weapon from the texture name.
					armasLigerasArmero[posArmaArmero].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Vacio Bolsa");
				}
				else if(cogeArmaSemiPesada)
				{
					sincronizarEquipo.PonerArmaBolsaDesdeArmeros(armasSemiPesadasArmero[posArmaArmero].renderer.material.mainTexture.name, vidaArmasSemiPesadasArmero[posArmaArmero]);
					armasSemiPesadasArmero[posArmaArmero].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Vacio Bolsa");
				}
				else if(cogeArmaPesada)
				{
					sincronizarEquipo.PonerArmaBolsaDesdeArmeros(armasPesadasArmero[posArmaArmero].renderer.material.mainTexture.name, vidaArmasPesadasArmero[posArmaArmero]);
					armasPesadasArmero[posArmaArmero].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Vacio Bolsa");
				}
				// The panel is closed only after a successful take.
				tuneles.menuCogerSoltarArmasArmero.SetActive(false);
			}
			else
			{
				print("HA LLENO LA BOLSA");
			}
		}
		else if (estaEnSoltarArma == true)
		{
			// The shelf for the dropped weapon is chosen by the cogeArma flags, not by looking at
			// the name.
			if(cogeArmaLigera)
			{	
				// Fullness is checked only over slots 0 to numeroMaximoArmasLigerasArmero, so the
				// first inactive slot that PonerArmasLigerasBolsaEnArmero finds lies in that
				// range.
				if(!ArmasLigerasArmeroLlena())
				{
					
					
					// On the first drop, the info box opens with the "Coger Arma" text; the touch
					// handlers close it again on the first take.
					if(CollArmeroLigeras.primeraVezCogerArma)
					{
						CollArmeroLigeras.haSotadoElArmaEnArmeroLigeras = true;
						Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
						(Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent (typeof(Animator))as Animator).Play("Desplegar Cuadro Informativo");
						Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Coger Arma",SeleccionDeIdiomas.indiceIdioma);
						Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
					}
					
					// This must run before the bag durability is zeroed below, because it copies
					// vidaElementosEquipo at the same bag position into the slot.
					PonerArmasLigerasBolsaEnArmero(tiendaArmas.nombreObjetoSeleccionadoVenta);
					// Empties the bag entry's durability bar and value now that the weapon is on
					// the shelf.
					sincronizarEquipo.vidaMenuArmas[tiendaArmas.posObjetoSeleccionadoVenta].fillAmount = 0;
					sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta] = 0;
						
					
				}	
				else
				{
					// A full shelf leaves the bag entry untouched.
					print("Armero Ligera full");	
				} 
			}
			else if(cogeArmaSemiPesada)
			{
				// Same drop sequence as the light shelf, for the semi-heavy shelf.
				if(!ArmasSemiPesadasArmeroLlena())
				{
					if(CollArmeroLigeras.primeraVezCogerArma)
					{
						CollArmeroLigeras.haSotadoElArmaEnArmeroSemiPesadas = true;
						Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
						(Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent (typeof(Animator))as Animator).Play("Desplegar Cuadro Informativo");
						Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Coger Arma",SeleccionDeIdiomas.indiceIdioma);
						Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
					}	
					
					PonerArmasSemiPesadasBolsaEnArmero(tiendaArmas.nombreObjetoSeleccionadoVenta);
					sincronizarEquipo.vidaMenuArmas[tiendaArmas.posObjetoSeleccionadoVenta].fillAmount = 0;
					sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta] = 0;
				}	
				else
				{
					print("Armero SemiPesadas LLENO");
				}
			}
			else if(cogeArmaPesada)
			{
				// Same drop sequence as the light shelf, for the heavy shelf.
				if(!ArmasPesadasArmeroLlena())
				{
					if(CollArmeroLigeras.primeraVezCogerArma)
					{
						CollArmeroLigeras.haSotadoElArmaEnArmeroPesadas = true;
						Jugabilidad.fondoCuadroInformativo.gameObject.SetActive(true);
						(Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent (typeof(Animator))as Animator).Play("Desplegar Cuadro Informativo");
						Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosEtiquetaMenusTuneles("Coger Arma",SeleccionDeIdiomas.indiceIdioma);
						Jugabilidad.textoCuadroInformativo.gameObject.SetActive(true);
					}	
					
					PonerArmasPesadasBolsaEnArmero(tiendaArmas.nombreObjetoSeleccionadoVenta);
					sincronizarEquipo.vidaMenuArmas[tiendaArmas.posObjetoSeleccionadoVenta].fillAmount = 0;
					sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta] = 0;
				}	
				else
				{
					print("Armero Pesadas LLENO");
				}
			}
			
			
			// In drop mode the panel closes and the equipment set returns whether or not the
			// weapon was placed.
			tuneles.menuCogerSoltarArmasArmero.SetActive(false);
			tuneles.conjuntoEquipoArmas.SetActive(true);
		}
		
		
		// Shared ending of both modes: the bag accepts input again, the back button comes back and
		// the curtain closes.
		sincronizarEquipo.permitirPulsarArmasBolsa = true;
		botonAtrasMenuGestionarEquipo.SetActive(true);
		(cortinaMenuArmero.GetComponent (typeof(Animator))as Animator).Play("Cerrar Cortina Menu Armero");
		
		
	}
	
	//Funcion para activar o desactivar la venta en el armero
	public void  HaPulsadoEnCancelarCogerSoltarArmaArmero()
	{
		
		// Cancel handler. In take mode it shows again the slot the touch handler hid, since that
		// slot still holds its weapon texture. In drop mode it restores the bag button's sprite
		// for the selected weapon. In both modes it clears the panel and hides its buttons.
		if(estaEnCogerArma)
		{	
			if(cogeArmaLigera)
				armasLigerasArmero[posArmaArmero].SetActive(true);	
			else if(cogeArmaSemiPesada)
				armasSemiPesadasArmero[posArmaArmero].SetActive(true);
			else if(cogeArmaPesada)
				armasPesadasArmero[posArmaArmero].SetActive(true);
			// The "Vacio Bolsa" sprite serves as the blank panel image.
			imagenObjeto.sprite = dameTexturaArmaArmero("Vacio Bolsa");
			valorDanoArma.text = string.Empty;
			valorPesoArma.text = string.Empty;	
			valorDuracionArma.text = string.Empty;
			
			botonComprarVender.image.enabled = false;
			botonCancelar.image.enabled = false;
			tuneles.menuCogerSoltarArmasArmero.SetActive(false);
		}
		else if(estaEnSoltarArma)
		{
			
			// Puts the weapon sprite back on the bag button of the selected position, looked up by
			// the weapon's name.
			sincronizarEquipo.armasMenuBolsa[tiendaArmas.posObjetoSeleccionadoVenta].image.sprite = sincronizarEquipo.DameTexturaArmaBolsa(tiendaArmas.nombreObjetoSeleccionadoVenta);
				
			
			sincronizarEquipo.permitirPulsarArmasBolsa = true;
			imagenObjeto.sprite = dameTexturaArmaArmero("Vacio Bolsa");
			valorDanoArma.text = string.Empty;
			valorPesoArma.text = string.Empty;	
			valorDuracionArma.text = string.Empty;
		botonComprarVender.image.enabled = false;
			botonCancelar.image.enabled = false;
			tuneles.menuCogerSoltarArmasArmero.SetActive(false);
			tuneles.conjuntoEquipoArmas.SetActive(true);
		}
		
		// Shared ending, the same as in the confirm handler.
		sincronizarEquipo.permitirPulsarArmasBolsa = true;
		botonAtrasMenuGestionarEquipo.SetActive(true);
		(cortinaMenuArmero.GetComponent (typeof(Animator))as Animator).Play("Cerrar Cortina Menu Armero");
		
		
		
	}
		
	/////////Funciones para obtener el mesh de cada arma del vector que recibimos en el inspector//////////
	//Para armeros armas ligeras
	public Mesh DameMeshArmasArmeroLigeras(String nombre)
	{
		// Linear mesh search by name, returning null if nothing matches. The callers pass
		// underscore names such as "Llave_Tubular", while textures use spaced names such as "Llave
		// Tubular".
		var indice = 0;
		for(indice = 0; indice < meshArmasArmeroLigeras.Length; indice++)
		{
			if(meshArmasArmeroLigeras[indice].name == nombre)
				return meshArmasArmeroLigeras[indice];
		}	
		return null;
		
	}
	//Para armeros armas semipesadas
	public Mesh DameMeshArmasArmeroSemiPesadas(String nombre)
	{
		// Semi-heavy mesh search, the same as the light one.
		var indice = 0;
		for(indice = 0; indice < meshArmasArmeroSemiPesadas.Length; indice++)
		{
			if(meshArmasArmeroSemiPesadas[indice].name == nombre)
				return meshArmasArmeroSemiPesadas[indice];
		}	
		return null;
	}
	//Para armeros armas pesadas
	public Mesh DameMeshArmasArmeroPesadas(String nombre)
	{
		// Heavy mesh search, the same as the light one.
		var indice = 0;
		for(indice = 0; indice < meshArmasArmeroPesadas.Length; indice++)
		{
			if(meshArmasArmeroPesadas[indice].name == nombre)
				return meshArmasArmeroPesadas[indice];
		}	
		return null;
	}
	
		
	//Funcion que segun el objeto muestra los datos en el canvas del menu armero
	public static void MostrarDatosSegunTipoArma(string tipoObjeto, string nombreAccion)
	{
		// Fills the panel for a weapon name. Every case sets the sprite, puts damage and weight
		// from atributosArmas, sets durability and shows both buttons. A name that no case matches
		// leaves the panel and buttons as they were. With "Coger", durability is read from the
		// shelf array of that name's weight class at posArmaArmero. For example, "Tacon" with
		// posArmaArmero 3 shows vidaArmasLigerasArmero[3]. With "Soltar" it is read from the bag
		// entry selected in tiendaArmas.
		if(nombreAccion == "Coger")
		{
			switch(tipoObjeto)
			{
				//ARMAS LIGERAS
				case "Llave Tubular":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					// Adding to string.Empty turns the returned attribute into display text.
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Llave Tubular","Dano") ;
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Llave Tubular","Peso");
					// Light take cases read the 9-entry light durability array.
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					
					// The buttons appear only once a known weapon has been shown.
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Tacon":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Tacon","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Tacon","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Porra":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Porra","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Porra","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Baston Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Baston Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Cuchillo Corto Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Cuchillo Largo Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;		
				case "Hoz Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;	
				case "Martillo Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;				
				case "Hacha Corta Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Alabarba Larga Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Alabarba Corta Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasLigerasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;	
				
				//ARMAS SEMIPESADAS
				case "Alabarba Japonesa SemiPesada":
					// Semi-heavy take cases read vidaArmasSemiPesadasArmero, so posArmaArmero has
					// to be below 8 here.
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Acero Doble SemiPesado":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Hacha Barbara SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Palo con Clavos SemiPesado":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Maza SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Hacha Larga SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Guadana SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Guillotina SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasSemiPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				
				//ARMAS PESADAS
				case "Maza Pesada":
					// Heavy take cases read vidaArmasPesadasArmero, so posArmaArmero has to be
					// below 4 here.
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Maza Pesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Martillo Pesado":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Hacha Pesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Espada Pesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Espada Pesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada","Peso");
					valorDuracionArma.text = string.Empty + vidaArmasPesadasArmero[posArmaArmero];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;	
				
			}
			
		
		}
		else if(nombreAccion == "Soltar")
		{
			// In drop mode every case reads durability from sincronizarEquipo.vidaElementosEquipo
			// at tiendaArmas.posObjetoSeleccionadoVenta, whatever the weapon's class.
			switch(tipoObjeto)
			{
				case "Llave Tubular":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Llave Tubular","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Llave Tubular","Peso");
					// Shows the bag copy's durability, which HaPulsadoEnCogerSoltarArmasArmero
					// later copies to the shelf and then zeroes in the bag.
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Tacon":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Tacon","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Tacon","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Porra":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Porra","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Porra","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Baston Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Baston Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Baston Ligero","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Cuchillo Corto Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Corto Ligero","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Cuchillo Largo Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Cuchillo Largo Ligero","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;		
				case "Hoz Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hoz Ligera","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;	
				case "Martillo Ligero":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Ligero","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;				
				case "Hacha Corta Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Corta Ligera","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Alabarba Larga Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Larga Ligera","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Alabarba Corta Ligera":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Corta Ligera","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;	
				
				//ARMAS SEMIPESADAS
				case "Alabarba Japonesa SemiPesada":
					// Semi-heavy drop cases follow the same pattern as the light ones.
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Acero Doble SemiPesado":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Acero Doble SemiPesado","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Hacha Barbara SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Palo con Clavos SemiPesado":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Maza SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Hacha Larga SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Larga SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Guadana SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guadana SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Guillotina SemiPesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Guillotina SemiPesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				
				//ARMAS PESADAS
				case "Maza Pesada":
					// Heavy drop cases follow the same pattern as the light ones.
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Maza Pesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Maza Pesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Martillo Pesado":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Martillo Pesado","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Hacha Pesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Hacha Pesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
				case "Espada Pesada":
					imagenObjeto.sprite = dameTexturaArmaArmero(tipoObjeto);
					valorDanoArma.text =string.Empty + atributosArmas.DameAtributosArma("Espada Pesada","Dano");
					valorPesoArma.text = string.Empty + atributosArmas.DameAtributosArma("Espada Pesada","Peso");
					valorDuracionArma.text = string.Empty + sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					botonComprarVender.image.enabled = true;
					botonCancelar.image.enabled = true;
				break;
			}
		}
		
	 
	}
	
	//////////////////////RELLENAR ARMEROS/////////////////////////////////////
		//Funcion para rellenar el vector de armas ligeras
	public void RellenarArmasLigerasArmero()
	{
		// Binds each light index to "Arma Ligera Armero i" and "Slot Ligera Armero i" and then
		// hides both. Find needs them active at this moment, so hiding has to come after the
		// lookup. Durability starts at 0.
		for(int indice = 0; indice<armasLigerasArmero.Length;indice++)
		{
			armasLigerasArmero[indice] = GameObject.Find("Arma Ligera Armero "+indice);
			slotArmasLigerasArmero[indice] = GameObject.Find("Slot Ligera Armero "+indice);
			vidaArmasLigerasArmero[indice] = 0;
			slotArmasLigerasArmero[indice].SetActive(false);
			armasLigerasArmero[indice].SetActive(false);
		}
	}
	
	//Funcion para rellenar el vector de armas semi pesadas
	public void RellenarArmasSemiPesadasArmero()
	{
		// Same binding and hiding for the 8 semi-heavy slots.
		for(int indice = 0; indice<armasSemiPesadasArmero.Length;indice++)
		{
			armasSemiPesadasArmero[indice] = GameObject.Find("Arma SemiPesada Armero "+indice);
			slotArmasSemiPesadasArmero[indice] = GameObject.Find("Slot SemiPesada Armero "+indice);
			vidaArmasSemiPesadasArmero[indice] = 0;
			slotArmasSemiPesadasArmero[indice].SetActive(false);
			armasSemiPesadasArmero[indice].SetActive(false);
		}
	}
	//Funcion para rellenar el vector de armas pesadas
	public void RellenarArmasPesadasArmero()
	{
		// Same binding and hiding for the 4 heavy slots.
		for(int indice = 0; indice<armasPesadasArmero.Length;indice++)
		{
			armasPesadasArmero[indice] = GameObject.Find("Arma Pesada Armero "+indice);
			slotArmasPesadasArmero[indice] = GameObject.Find("Slot Pesada Armero "+indice);
			vidaArmasPesadasArmero[indice] = 0;
			slotArmasPesadasArmero[indice].SetActive(false);
			armasPesadasArmero[indice].SetActive(false);
		}
	}

	
	//Funicon para activar los slot segun el máximo de armas ligeras en el armero
	public static void ActivarDescativarSlotArmaLigeraArmero(string nombreAccion)
	{
		// "Activar" shows and "Desactivar" hides slot markers 0 to numeroMaximoArmasLigerasArmero
		// inclusive; any other action string does nothing. For example, a maximum of 4 affects
		// five markers, 0 to 4.
		switch(nombreAccion)
		{
			case "Activar":
				for(int i =0;i<numeroMaximoArmasLigerasArmero+1;i++)				
					slotArmasLigerasArmero[i].SetActive(true);

			break;
			case "Desactivar":
				for(int i =0;i<numeroMaximoArmasLigerasArmero+1;i++)				
					slotArmasLigerasArmero[i].SetActive(false);
			break;
		}
	}
	
	//Funicon para activar los slot segun el máximo de armas semi pesadas en el armero
	public static void ActivarDescativarSlotArmaSemiPesadasArmero(string nombreAccion)
	{
		// Same as the light version, bounded by numeroMaximoArmasSemiPesadasArmero.
		switch(nombreAccion)
		{
			case "Activar":
				for(int i =0;i<numeroMaximoArmasSemiPesadasArmero+1;i++)				
					slotArmasSemiPesadasArmero[i].SetActive(true);

			break;
			case "Desactivar":
				for(int i =0;i<numeroMaximoArmasSemiPesadasArmero+1;i++)				
					slotArmasSemiPesadasArmero[i].SetActive(false);
			break;
		}
	}

	//Funicon para activar los slot segun el máximo de armas pesadas en el armero
	public static void ActivarDescativarSlotArmaPesadasArmero(string nombreAccion)
	{
		// Same as the light version, bounded by numeroMaximoArmasPesadasArmero.
		switch(nombreAccion)
		{
			case "Activar":
				for(int i =0;i<numeroMaximoArmasPesadasArmero+1;i++)				
					slotArmasPesadasArmero[i].SetActive(true);

			break;
			case "Desactivar":
				for(int i =0;i<numeroMaximoArmasPesadasArmero+1;i++)				
					slotArmasPesadasArmero[i].SetActive(false);
			break;
		}
	}
	// Use this for initialization
	public void Start() 
	{
		//Rellena todos los elementos del armero
		RellenarArmasLigerasArmero();
		// Slot lookup comes first in Start because every other method indexes these static arrays.
		RellenarArmasSemiPesadasArmero();
		RellenarArmasPesadasArmero();
		
	
		
		//Redimensiona el vector de texturas y lo guardar cada una
		texturasArmasArmero = new Sprite[arraytexturasArmasArmero.Length];
		// Copies the inspector sprites into the static table allocated on the line above.
		VolcarTexturasArmasArmero();

		// Taking is allowed only when the saved "juego_iniciado" value is 1; GetInt returns 0 for
		// a missing key, so a fresh install starts locked.
		if(PlayerPrefs.GetInt("juego_iniciado") == 1)
				{
					permitirCogerArma = true;
				}
				else 
				{
					permitirCogerArma = false;
				}
		
		//Encontrar los elementos del armero
		menuArmasLigerasArmero = GameObject.Find("Menu Armas Ligeras Armero");
		// Shelf panels are located by name, so they must be active when Start runs.
		menuArmasSemiPesadasArmero= GameObject.Find("Menu Armas SemiPesadas Armero");
		menuArmasPesadasArmero = GameObject.Find("Menu Armas Pesadas Armero");
		//Rellena las variables segun el máximo obtenido del guardado
		numeroMaximoArmasLigerasArmero = tiendaAmpliables.numSlotLigeraArmero;
		// The slot maxima come from tiendaAmpliables here; the Cargar methods read them again so
		// an upgrade bought later takes effect on reload.
		numeroMaximoArmasSemiPesadasArmero = tiendaAmpliables.numSlotSemiPesadaArmero;
		numeroMaximoArmasPesadasArmero = tiendaAmpliables.numSlotPesadaArmero;
		
		
	}
	//Funciones que comprueban si los armero se han llenado de armas	
	public static bool ArmasLigerasArmeroLlena()
	{
		// Scans slots 0 to numeroMaximoArmasLigerasArmero and stops at the first inactive one, so
		// the shelf counts as full only when all of them are active. With a maximum of 2 and slot
		// 2 inactive it returns false. A maximum of -1 runs no iteration and returns true.
		bool correcto = true;
		var indice = 0;
		
		while(indice < numeroMaximoArmasLigerasArmero+1 && correcto != false)
		{
			if(armasLigerasArmero[indice].active == false)
			{
				correcto = false;
			}
			else
			{
				indice++;	
			}
		}
		return correcto;
	}
	public static bool ArmasSemiPesadasArmeroLlena()
	{
		// Same fullness scan over semi-heavy slots 0 to numeroMaximoArmasSemiPesadasArmero.
		bool correcto = true;
		var indice = 0;
		
		while(indice < numeroMaximoArmasSemiPesadasArmero+1 && correcto != false)
		{
			if(armasSemiPesadasArmero[indice].active == false)
			{
				correcto = false;
			}
			else
			{
				indice++;	
			}
		}
		return correcto;
	}
	
	
	
	public static bool ArmasPesadasArmeroLlena()
	{
		// Same fullness scan over heavy slots 0 to numeroMaximoArmasPesadasArmero.
		bool correcto = true;
		var indice = 0;
		
		while(indice < numeroMaximoArmasPesadasArmero+1 && correcto != false)
		{
			if(armasPesadasArmero[indice].active == false)
			{
				correcto = false;
			}
			else
			{
				indice++;	
			}
		}
		return correcto;
	}
	/////////Funciones para obtener el elemento del armero instanciado//////////
	//Para armeros armas ligeras
	public GameObject dameArmaLigera(String nombre)
	{
		// Finds the light inspector object whose name is the weapon name plus " Armero"; for
		// example, "Porra" matches "Porra Armero". Returns null when none matches.
		var indice = 0;
		for(indice = 0; indice < armasPreLigeras.Length; indice++)
		{
			if(armasPreLigeras[indice].name == nombre+" Armero")
				return armasPreLigeras[indice];
		}	
		return null;
		
	}
	//Para armeros armas semipesadas
	public GameObject dameArmaSemiPesada(String nombre)
	{
		// Same lookup in armasPreSemiPesadas.
		var indice = 0;
		for(indice = 0; indice < armasPreSemiPesadas.Length; indice++)
		{
			if(armasPreSemiPesadas[indice].name == nombre+" Armero")
				return armasPreSemiPesadas[indice];
		}	
		return null;
	}
	//Para armeros armas pesadas
	public GameObject dameArmaPesada(String nombre)
	{
		// Same lookup in armasPrePesadas.
		var indice = 0;
		for(indice = 0; indice < armasPrePesadas.Length; indice++)
		{
			if(armasPrePesadas[indice].name == nombre+" Armero")
				return armasPrePesadas[indice];
		}	
		return null;
	}
	
	//Funcion que coloca el arma en el estante del armero mediante la textura que rebice no le recibimos el nombre del objeto que queremos instanciar
	public void PonerArmasLigerasBolsaEnArmero(string tipoObjeto)
	{
		// Puts a light weapon on the first inactive slot counted from 0. It sets the mesh
		// (underscore name), the texture (spaced name) and a fresh BoxCollider, then shows the
		// slot and copies its durability from the bag. Precondition: a free slot exists.
		// HaPulsadoEnCogerSoltarArmasArmero calls it only after ArmasLigerasArmeroLlena has
		// returned false.
		int rellenoArmeroCorrecto = 1;
		int indice = 0;
		while(true)
			{
				// An inactive slot counts as free; slots emptied by a take are inactive and
				// textured "Vacio Bolsa".
				if(armasLigerasArmero[indice].active == false)
				{
				
					
					//Medimos que tipo de arma le vamos a poner al estante
					switch(tipoObjeto)
					{
						case "Llave Tubular":	
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Llave_Tubular");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Llave Tubular");
							// The old collider is removed and a BoxCollider is added. A
							// BoxCollider added to an object with a mesh sizes itself to the new
							// mesh, so touches hit the new weapon's shape.
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Porra":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Porra");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Porra");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Tacon":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Tacon");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Tacon");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Baston Ligero":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Baston_Ligero");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Baston Ligero");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;
						case "Cuchillo Corto Ligero":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Cuchillo_Corto_Ligero");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Cuchillo Corto Ligero");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;
						case "Cuchillo Largo Ligero":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Cuchillo_Largo_Ligero");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Cuchillo Largo Ligero");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;			
						case "Hoz Ligera":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Hoz_Ligera");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hoz Ligera");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Martillo Ligero":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Martillo_Ligero");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Martillo Ligero");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Corta Ligera":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Hacha_Corta_Ligera");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Corta Ligera");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Alabarba Larga Ligera":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Alabarba_Larga_Ligera");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Alabarba Larga Ligera");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Alabarba Corta Ligera":
							(armasLigerasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Alabarba_Corta_Ligera");
							armasLigerasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Alabarba Corta Ligera");
							Destroy(armasLigerasArmero[indice].collider);
							armasLigerasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						
					}
					
					
					// The slot is activated after the switch, so a name with no case still shows
					// it with the mesh and texture it already had.
					armasLigerasArmero[indice].SetActive(true);
					// Durability comes from the bag position still selected in tiendaArmas, before
					// the caller zeroes it.
					vidaArmasLigerasArmero[indice] = sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					rellenoArmeroCorrecto = 0;
					break;
				}
				else
				{
					indice++;
				}
			if(rellenoArmeroCorrecto == 0)
			{
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Restores a saved entry onto light shelf i. Shelves that are already active are left alone. A
	/// "Vacio Bolsa" entry only retextures the shelf and keeps it hidden. Durability is the saved
	/// one, already restored by gestionarPartida.
	/// </summary>
	public void PonerArmasLigerasBolsaEnArmeroGuardadas(string tipoObjeto, int i)
	{
			// CargarArmeroArmasLigeras calls this only with an index inside the saved array and
			// only for an inactive slot, and the check here repeats the active test.
			if(armasLigerasArmero[i].active == false)
			{
				//Medimos que tipo de arma le vamos a poner al estante
				switch(tipoObjeto)
					{
						case "Llave Tubular":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Llave_Tubular");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Llave Tubular");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Porra":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Porra");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Porra");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Tacon":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Tacon");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Tacon");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Baston Ligero":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Baston_Ligero");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Baston Ligero");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;
						case "Cuchillo Corto Ligero":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Cuchillo_Corto_Ligero");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Cuchillo Corto Ligero");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;
						case "Cuchillo Largo Ligero":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Cuchillo_Largo_Ligero");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Cuchillo Largo Ligero");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;			
						case "Hoz Ligera":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Hoz_Ligera");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hoz Ligera");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Martillo Ligero":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Martillo_Ligero");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Martillo Ligero");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Corta Ligera":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Hacha_Corta_Ligera");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Corta Ligera");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Alabarba Larga Ligera":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Alabarba_Larga_Ligera");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Alabarba Larga Ligera");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Alabarba Corta Ligera":
							(armasLigerasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroLigeras("Alabarba_Corta_Ligera");
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Alabarba Corta Ligera");
							Destroy(armasLigerasArmero[i].collider);
							armasLigerasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						// An empty entry changes only the texture; the mesh and collider stay as
						// they were.
						case "Vacio Bolsa":
							armasLigerasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Vacio Bolsa");
						break;	
						
						
						
					}
				
				// Any name other than "Vacio Bolsa", including an unknown one, shows the slot.
				if(tipoObjeto != "Vacio Bolsa")
				{
					armasLigerasArmero[i].SetActive(true);
				}
				else
				{
					armasLigerasArmero[i].SetActive(false);
					
				}
			}
		
	}
	
	//Funcion que coloca el arma en el estante del armero mediante la textura que rebice no le recibimos el nombre del objeto que queremos instanciar
	public void PonerArmasSemiPesadasBolsaEnArmero(string tipoObjeto)
	{
		// Semi-heavy version of PonerArmasLigerasBolsaEnArmero: first inactive slot from 0,
		// semi-heavy mesh set, same collider swap and bag durability. The caller checks
		// ArmasSemiPesadasArmeroLlena first.
		int rellenoArmeroCorrecto = 1;
		int indice = 0;
		while(true)
			{
				if(armasSemiPesadasArmero[indice].active == false)
				{
					//Medimos que tipo de arma le vamos a poner al estante
					switch(tipoObjeto)
					{
						case "Alabarba Japonesa SemiPesada":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Alabarba_Japonesa_SemiPesada");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Alabarba Japonesa SemiPesada");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Acero Doble SemiPesado":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Acero_Doble_SemiPesado");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Acero Doble SemiPesado");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Guillotina SemiPesada":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Guillotina_SemiPesada");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Guillotina SemiPesada");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Barbara SemiPesada":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Hacha_Barbara_SemiPesada");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Barbara SemiPesada");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Palo con Clavos SemiPesado":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Palo_con_Clavos_SemiPesado");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Palo con Clavos SemiPesado");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Maza SemiPesada":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Maza_SemiPesada");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Maza SemiPesada");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Larga SemiPesada":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Hacha_Larga_SemiPesada");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Larga SemiPesada");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Guadana SemiPesada":
							(armasSemiPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Guadana_SemiPesada");
							armasSemiPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Guadana SemiPesada");
							Destroy(armasSemiPesadasArmero[indice].collider);
							armasSemiPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
					}
					
					
					// Durability is copied before activation; the order has no effect, since
					// nothing runs in between.
					vidaArmasSemiPesadasArmero[indice] = sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					
					armasSemiPesadasArmero[indice].SetActive(true);
					rellenoArmeroCorrecto = 0;
					break;
				}
				else
				{
					indice++;
				}
			if(rellenoArmeroCorrecto == 0)
			{
				break;
			}
		}
		
	}
	
	
	
	
	/// <summary>
	/// Semi-heavy version of PonerArmasLigerasBolsaEnArmeroGuardadas: fills inactive slot i from a
	/// saved name, and "Vacio Bolsa" only retextures it and keeps it hidden.
	/// </summary>
	public void PonerArmasSemiPesadasBolsaEnArmeroGuardadas(string tipoObjeto, int i)
	{
			if(armasSemiPesadasArmero[i].active == false)
			{
				//Medimos que tipo de arma le vamos a poner al estante
				switch(tipoObjeto)
				{
					case "Alabarba Japonesa SemiPesada":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Alabarba_Japonesa_SemiPesada");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Alabarba Japonesa SemiPesada");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Acero Doble SemiPesado":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Acero_Doble_SemiPesado");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Acero Doble SemiPesado");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Guillotina SemiPesada":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Guillotina_SemiPesada");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Guillotina SemiPesada");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Barbara SemiPesada":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Hacha_Barbara_SemiPesada");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Barbara SemiPesada");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Palo con Clavos SemiPesado":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Palo_con_Clavos_SemiPesado");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Palo con Clavos SemiPesado");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Maza SemiPesada":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Maza_SemiPesada");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Maza SemiPesada");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Larga SemiPesada":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Hacha_Larga_SemiPesada");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Larga SemiPesada");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Guadana SemiPesada":
							(armasSemiPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroSemiPesadas("Guadana_SemiPesada");
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Guadana SemiPesada");
							Destroy(armasSemiPesadasArmero[i].collider);
							armasSemiPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;
						case "Vacio Bolsa":
							armasSemiPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Vacio Bolsa");
						break;	
					}
					
				// As in the light version, only "Vacio Bolsa" keeps the slot hidden.
				if(tipoObjeto != "Vacio Bolsa")
				{
					armasSemiPesadasArmero[i].SetActive(true);
				}
				else
				{
					armasSemiPesadasArmero[i].SetActive(false);
				}
			}
		
	}
	
	//Funcion que coloca el arma en el estante del armero mediante la textura que rebice no le recibimos el nombre del objeto que queremos instanciar
	public void PonerArmasPesadasBolsaEnArmero(string tipoObjeto)
	{
		// Heavy version of PonerArmasLigerasBolsaEnArmero, searching the 4 heavy slots; the caller
		// checks ArmasPesadasArmeroLlena first.
		int rellenoArmeroCorrecto = 1;
		int indice = 0;
		while(true)
			{
				if(armasPesadasArmero[indice].active == false) 
				{
					//Medimos que tipo de arma le vamos a poner al estante
					switch(tipoObjeto)
					{
						case "Maza Pesada":
							(armasPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Maza_Pesada");
							armasPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Maza Pesada");
							Destroy(armasPesadasArmero[indice].collider);
							armasPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Martillo Pesado":
							(armasPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Martillo_Pesado");
							armasPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Martillo Pesado");
							Destroy(armasPesadasArmero[indice].collider);
							armasPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Pesada":
							(armasPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Hacha_Pesada");
							armasPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Pesada");
							Destroy(armasPesadasArmero[indice].collider);
							armasPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
						case "Espada Pesada":
							(armasPesadasArmero[indice].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Espada_Pesada");
							armasPesadasArmero[indice].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Espada Pesada");
							Destroy(armasPesadasArmero[indice].collider);
							armasPesadasArmero[indice].AddComponent(typeof(BoxCollider));
						break;	
					}
					
					
					// Heavy slot durability is copied from the bag position selected in
					// tiendaArmas.
					vidaArmasPesadasArmero[indice] = sincronizarEquipo.vidaElementosEquipo[tiendaArmas.posObjetoSeleccionadoVenta];
					
					armasPesadasArmero[indice].SetActive(true);
					rellenoArmeroCorrecto = 0;
					break;
				}
				else
				{
					indice++;
				}
			if(rellenoArmeroCorrecto == 0)
			{
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Heavy version of the saved-entry restore: inactive slot i gets the saved weapon, or only the
	/// "Vacio Bolsa" texture.
	/// </summary>
	public void PonerArmasPesadasBolsaEnArmeroGuardadas(string tipoObjeto, int i)
	{
			if(armasPesadasArmero[i].active == false)
			{
				//Medimos que tipo de arma le vamos a poner al estante
				switch(tipoObjeto)
				{
						case "Maza Pesada":
							(armasPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Maza_Pesada");
							armasPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Maza Pesada");
							Destroy(armasPesadasArmero[i].collider);
							armasPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Martillo Pesado":
							(armasPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Martillo_Pesado");
							armasPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Martillo Pesado");
							Destroy(armasPesadasArmero[i].collider);
							armasPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Hacha Pesada":
							(armasPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Hacha_Pesada");
							armasPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Hacha Pesada");
							Destroy(armasPesadasArmero[i].collider);
							armasPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Espada Pesada":
							(armasPesadasArmero[i].GetComponent(typeof(MeshFilter))as MeshFilter).mesh = DameMeshArmasArmeroPesadas("Espada_Pesada");
							armasPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Espada Pesada");
							Destroy(armasPesadasArmero[i].collider);
							armasPesadasArmero[i].AddComponent(typeof(BoxCollider));
						break;	
						case "Vacio Bolsa":
							armasPesadasArmero[i].renderer.material.mainTexture = DameTexturaDeLasArmasArmero("Vacio Bolsa");
						break;	
					}
				
				// Only "Vacio Bolsa" keeps the heavy slot hidden.
				if(tipoObjeto != "Vacio Bolsa")
				{
					armasPesadasArmero[i].SetActive(true);
				}
				else
				{
					armasPesadasArmero[i].SetActive(false);
				}
			}
		
	}
	
	
	////////////GUARDAR Y RELLENAR LAS ARMAS LIGERAS DEL ARMERO/////////////
	//Guarda el array de texturas de las armas ligeras
	public static void GuardarArmeroArmasLigeras()
	{
		// Replaces the saved light array with numeroMaximoArmasLigerasArmero + 1 entries, so a
		// maximum of 2 saves slots 0 to 2. Each entry is that slot's current texture name, which
		// is "Vacio Bolsa" for a slot emptied by a take.
		armasLigerasGuardadasArmero = new string [(numeroMaximoArmasLigerasArmero+1)];
			
			// Both branches store the same texture name, so active and inactive slots are saved
			// alike.
			for(int i = 0; i < numeroMaximoArmasLigerasArmero+1; i++)
			{
				
				if(armasLigerasArmero[i].active == true && armasLigerasArmero[i].renderer.material.mainTexture.name != "Vacio Bolsa")
				{
					armasLigerasGuardadasArmero[i] = armasLigerasArmero[i].renderer.material.mainTexture.name;
				}
				else
				{
					armasLigerasGuardadasArmero[i] = armasLigerasArmero[i].renderer.material.mainTexture.name;
				}
			}
		
	}
	
	//Carga en el vector la textura del arma que coinside con el nombre
	public void CargarArmeroArmasLigeras()
	{
		//Redimensionamos la variable por si ha comprado la mejora del estante
		numeroMaximoArmasLigerasArmero = tiendaAmpliables.numSlotLigeraArmero;
		
		
			
		//Coloca en cada estante el arma correspondiente
			for(int i = 0; i < numeroMaximoArmasLigerasArmero+1; i++)
			{
				// Only inactive slots are filled, and only when a saved array exists and reaches
				// index i. After a shelf upgrade the saved array can be shorter: with 3 saved
				// entries and a maximum now of 4, slots 3 and 4 are skipped.
				if(!armasLigerasArmero[i].active && armasLigerasGuardadasArmero != null && i < armasLigerasGuardadasArmero.Length)
				{
					PonerArmasLigerasBolsaEnArmeroGuardadas(armasLigerasGuardadasArmero[i],i);
				}	
			}
				
	}
	//////////////////////////////////////////////////////////////////////
	//////////////////////VOLVER A GUARDAR EL ARMA TEXTURA EN ARMAS SEMIPESADAS///////////////////////
	//Guarda el array de texturas de las armas semipesadas
	public static void GuardarArmeroArmasSemiPesadas()
	{
		// Same save as GuardarArmeroArmasLigeras over semi-heavy slots 0 to
		// numeroMaximoArmasSemiPesadasArmero.
		armasSemiPesadasGuardadasArmero = new string [(numeroMaximoArmasSemiPesadasArmero+1)];
			
			for(int i = 0; i < numeroMaximoArmasSemiPesadasArmero+1; i++)
			{
				
				if(armasSemiPesadasArmero[i].active == true && armasSemiPesadasArmero[i].renderer.material.mainTexture.name != "Vacio Bolsa")
				{
					armasSemiPesadasGuardadasArmero[i] = armasSemiPesadasArmero[i].renderer.material.mainTexture.name;
				}
				else
				{
					armasSemiPesadasGuardadasArmero[i] = armasSemiPesadasArmero[i].renderer.material.mainTexture.name;
				}
			}
		
	}
	
	//Carga en el vector la textura del arma que coinside con el nombre
	public void CargarArmeroArmasSemiPesadas()
	{
		//Redimensionamos la variable por si ha comprado la mejora del estante
		numeroMaximoArmasSemiPesadasArmero = tiendaAmpliables.numSlotSemiPesadaArmero;
		
		
			
		//Coloca en cada estante el arma correspondiente
			for(int i = 0; i < numeroMaximoArmasSemiPesadasArmero+1; i++)
			{
				// Same guards as the light load: inactive slot, saved array present and long
				// enough.
				if(!armasSemiPesadasArmero[i].active && armasSemiPesadasGuardadasArmero != null && i < armasSemiPesadasGuardadasArmero.Length)
				{
					PonerArmasSemiPesadasBolsaEnArmeroGuardadas(armasSemiPesadasGuardadasArmero[i],i);
				}	
			}
				
	}
	//////////////////////////////////////////////////////////////////////
	//////////////////////VOLVER A GUARDAR EL ARMA TEXTURA EN ARMAS PESADAS///////////////////////
	//Guarda el array de texturas de las armas pesadas
	public static void GuardarArmeroArmasPesadas()
	{
		// Same save over heavy slots 0 to numeroMaximoArmasPesadasArmero.
		armasPesadasGuardadasArmero = new string [(numeroMaximoArmasPesadasArmero+1)];
			
			for(int i = 0; i < numeroMaximoArmasPesadasArmero+1; i++)
			{
				
				if(armasPesadasArmero[i].active == true && armasPesadasArmero[i].renderer.material.mainTexture.name != "Vacio Bolsa")
				{
					armasPesadasGuardadasArmero[i] = armasPesadasArmero[i].renderer.material.mainTexture.name;
				}
				else
				{
					armasPesadasGuardadasArmero[i] = armasPesadasArmero[i].renderer.material.mainTexture.name;
				}
			}
		
	}
	
	//Carga en el vector la textura del arma que coinside con el nombre
	public void CargarArmeroArmasPesadas()
	{
		//Redimensionamos la variable por si ha comprado la mejora del estante
		numeroMaximoArmasPesadasArmero = tiendaAmpliables.numSlotPesadaArmero;
		
		
			
		//Coloca en cada estante el arma correspondiente
			for(int i = 0; i < numeroMaximoArmasPesadasArmero+1; i++)
			{
				// Same guards as the light load, for heavy slots.
				if(!armasPesadasArmero[i].active && armasPesadasGuardadasArmero != null && i < armasPesadasGuardadasArmero.Length)
				{
					PonerArmasPesadasBolsaEnArmeroGuardadas(armasPesadasGuardadasArmero[i],i);
				}	
			}
				
	}
	
	//Cogemos las armas ligeas en el armero
	public void CogerArmasArmeroLigeras()
	{
		
		//Recogemos el posible tocado del jugador
		foreach (Touch touch in Input.touches) 
		{
			// A touch that begins only runs a raycast into hit; selection happens when a touch
			// ends.
			if (touch.phase == TouchPhase.Began)
			{
				
				//Comprobamos lo que ha tocado
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if(Physics.Raycast(ray, out hit, 10000))
				{
					
				}
			}
			
			
			// On touch end the ray is cast from the first touch's position, Input.GetTouch(0),
			// once per slot index. Only a hit tagged "Arma Ligera" whose object name equals that
			// slot's name counts, and since the slot names carry their index, at most one index
			// matches.
			if (touch.phase == TouchPhase.Ended)
			{
				for(var i =0; i < armasLigerasArmero.Length; i++)
				{
					//Comprobamos lo que ha tocado
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray, out hit, 10000)&& hit.collider.gameObject.tag == "Arma Ligera")
					{
						// With room in the bag, the slot enters take mode: the flags and
						// posArmaArmero are set and the slot is hidden. The back button is hidden,
						// the curtain opens and sincronizarEquipo is allowed to show the panel.
						// Cancel shows the slot again; confirm leaves it hidden with the "Vacio
						// Bolsa" texture.
						if(hit.collider.gameObject.name == armasLigerasArmero[i].name && !sincronizarEquipo.BolsaLlena())
						{
							
							//Paramos los menus gestionar bolsa para poder abrir el menu coger soltar
							sincronizarEquipo.permitirPulsarArmasBolsa = false;
							
							estaEnSoltarArma = false;
							estaEnCogerArma = true;
							posArmaArmero = i;
							
							cogeArmaLigera = true;
							cogeArmaSemiPesada = false;
							cogeArmaPesada = false;
							
							
							// The slot is hidden at once, before any confirmation;
							// HaPulsadoEnCancelarCogerSoltarArmaArmero shows it again.
							armasLigerasArmero[i].SetActive(false);
							
							//Oculta el menu arma y abre cortina para abrir el menu coger o soltar arma
							botonAtrasMenuGestionarEquipo.SetActive(false);
							(cortinaMenuArmero.GetComponent (typeof(Animator))as Animator).Play("Abrir Cortina Menus");
							
							
							// Allows sincronizarEquipo to bring up the take/drop panel.
							sincronizarEquipo.puedeMostrarArmaSoltarCoger = true;
							
							//Cerrar cuadro informativo del armero
							if(CollArmeroLigeras.primeraVezCogerArma)
							{
								(Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent (typeof(Animator))as Animator).Play("Recoger Cuadro Informativo");
								
								// The first take closes the first-time info box and clears its
								// flags, so it does not show again.
								CollArmeroLigeras.haSotadoElArmaEnArmeroLigeras = false;
								CollArmeroLigeras.primeraVezCogerArma = false;
							}
							
						}
						else if(hit.collider.gameObject.name == armasLigerasArmero[i].name )
						{
							// A full bag only plays the error sound and shows the "No Tiene
							// Espacio Equipo" popup; the slot stays visible and unchanged.
							GameObject.Find("Sonido Error").GetComponent<AudioSource>().Play();
							Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteArmasArmeroIdiomas("No Tiene Espacio Equipo",SeleccionDeIdiomas.indiceIdioma);
							Jugabilidad.MostrarVentanaEmergente();
						}

					}
				}				
			}
		}	
		
	}
	
	//Cogemos las armas semi pesadas en el armero
	public void CogerArmasArmeroSemiPesadas()
	{
		
		//Recogemos el posible tocado del jugador
		foreach (Touch touch in Input.touches) 
		{
			// Semi-heavy version of the light touch handler; the tag must be "Arma SemiPesada".
			if (touch.phase == TouchPhase.Began)
			{
				
				//Comprobamos lo que ha tocado
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if(Physics.Raycast(ray, out hit, 10000))
				{
					
				}
			}
			
			
			if (touch.phase == TouchPhase.Ended)
			{
				for(var i =0; i < armasSemiPesadasArmero.Length; i++)
				{
					//Comprobamos lo que ha tocado
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray, out hit, 10000)&& hit.collider.gameObject.tag == "Arma SemiPesada")
					{
						// Same take-mode setup as the light handler, with cogeArmaSemiPesada set
						// and the semi-heavy slot hidden.
						if(hit.collider.gameObject.name == armasSemiPesadasArmero[i].name && !sincronizarEquipo.BolsaLlena())
						{
							print("hola");
							
							//Paramos los menus gestionar bolsa para poder abrir el menu coger soltar
							sincronizarEquipo.permitirPulsarArmasBolsa = false;
							
							estaEnSoltarArma = false;
							estaEnCogerArma = true;
							posArmaArmero = i;
							
							cogeArmaLigera = false;
							cogeArmaSemiPesada = true;
							cogeArmaPesada = false;
							
							
							armasSemiPesadasArmero[i].SetActive(false);
							
							//Oculta el menu arma y abre cortina para abrir el menu coger o soltar arma
							botonAtrasMenuGestionarEquipo.SetActive(false);
							(cortinaMenuArmero.GetComponent (typeof(Animator))as Animator).Play("Abrir Cortina Menus");
							
							
							sincronizarEquipo.puedeMostrarArmaSoltarCoger = true;
							
							//Cerrar cuadro informativo del armero
							if(CollArmeroLigeras.primeraVezCogerArma)
							{
								(Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent (typeof(Animator))as Animator).Play("Recoger Cuadro Informativo");
								
								CollArmeroLigeras.haSotadoElArmaEnArmeroSemiPesadas = false;
								CollArmeroLigeras.primeraVezCogerArma = false;
							}
						}
						else if(hit.collider.gameObject.name == armasSemiPesadasArmero[i].name )
						{
							// A full bag gets the same error sound and popup as on the light
							// shelf.
							GameObject.Find("Sonido Error").GetComponent<AudioSource>().Play();
							Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteArmasArmeroIdiomas("No Tiene Espacio Equipo",SeleccionDeIdiomas.indiceIdioma);
							Jugabilidad.MostrarVentanaEmergente();
						}

					}
				}				
			}
		}	
		
	}

	//Cogemos las armas pesadas en el armero
	public void CogerArmasArmeroPesadas()
	{
		
		//Recogemos el posible tocado del jugador
		foreach (Touch touch in Input.touches) 
		{
			// Heavy version of the light touch handler; the tag must be "Arma Pesada".
			if (touch.phase == TouchPhase.Began)
			{
				
				//Comprobamos lo que ha tocado
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if(Physics.Raycast(ray, out hit, 10000))
				{
					
				}
			}
			
			
			if (touch.phase == TouchPhase.Ended)
			{
				for(var i =0; i < armasPesadasArmero.Length; i++)
				{
					//Comprobamos lo que ha tocado
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray, out hit, 10000)&& hit.collider.gameObject.tag == "Arma Pesada")
					{
						// Same take-mode setup as the light handler, with cogeArmaPesada set and
						// the heavy slot hidden.
						if(hit.collider.gameObject.name == armasPesadasArmero[i].name && !sincronizarEquipo.BolsaLlena())
						{
							
							//Paramos los menus gestionar bolsa para poder abrir el menu coger soltar
							sincronizarEquipo.permitirPulsarArmasBolsa = false;
							
							estaEnSoltarArma = false;
							estaEnCogerArma = true;
							posArmaArmero = i;
							
							cogeArmaLigera = false;
							cogeArmaSemiPesada = false;
							cogeArmaPesada = true;
							
							
							armasPesadasArmero[i].SetActive(false);
							
							//Oculta el menu arma y abre cortina para abrir el menu coger o soltar arma
							botonAtrasMenuGestionarEquipo.SetActive(false);
							(cortinaMenuArmero.GetComponent (typeof(Animator))as Animator).Play("Abrir Cortina Menus");
							
							
							sincronizarEquipo.puedeMostrarArmaSoltarCoger = true;
							
							//Cerrar cuadro informativo del armero
							if(CollArmeroLigeras.primeraVezCogerArma)
							{
								(Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent (typeof(Animator))as Animator).Play("Recoger Cuadro Informativo");
								
								CollArmeroLigeras.haSotadoElArmaEnArmeroPesadas = false;
								CollArmeroLigeras.primeraVezCogerArma = false;
							}
						}
						else if(hit.collider.gameObject.name == armasPesadasArmero[i].name )
						{
							// A full bag gets the same error sound and popup as on the light
							// shelf.
							GameObject.Find("Sonido Error").GetComponent<AudioSource>().Play();
							Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosVentanaEmegenteArmasArmeroIdiomas("No Tiene Espacio Equipo",SeleccionDeIdiomas.indiceIdioma);
							Jugabilidad.MostrarVentanaEmergente();
						}

					}
				}				
			}
		}	
		
	}

	// Update is called once per frame
	public void Update () 
	{
		// correcto is only compared with permitirCogerArma, and numPersonaje is the user code sent
		// by the D key.
		var correcto = true;
		int numPersonaje = 1;
		// Touches are handled only when one of the three collider classes has k equal to 1 and
		// permitirCogerArma is true. The first menu the player is inside, tested in light,
		// semi-heavy, heavy order, decides which handler runs.
		if(CollArmeroLigeras.k == 1 || CollArmeroSemiPesadas.k ==1 || CollArmeroPesadas.k ==1) //Si ha pulsado
		{
			if(permitirCogerArma == correcto)//Si no hay restricciones en la venta
			{
				//Cogemos las armas
				if(CollArmeroLigeras.estaDentroMenuArmeroLigeras )
				{
					CogerArmasArmeroLigeras();
				}
				else if(CollArmeroSemiPesadas.estaDentroMenuArmeroSemiPesadas)
				{
					CogerArmasArmeroSemiPesadas();
				}	
				else if(CollArmeroPesadas.estaDentroMenuArmeroPesadas)
				{
					CogerArmasArmeroPesadas();
				}	
			}
			
		}
		
		// The G key saves the light shelf into armasLigerasGuardadasArmero.
		if(Input.GetKeyUp(KeyCode.G))
		{
			print("ha guardado");
			GuardarArmeroArmasLigeras();
		}
		// The K key restores the light shelf from the saved array into its inactive slots.
		if(Input.GetKeyUp(KeyCode.K))
		{
			print("ha cargado");
			CargarArmeroArmasLigeras();
		}
		
		// The D key starts the server request for user code 1; its reply replaces the saved light
		// array, which K then places.
		if(Input.GetKeyUp(KeyCode.D))
		{
			StartCoroutine(DameDatosPersonajeSegunCodUsuario(numPersonaje));
		}
		
		
	}
	

}
