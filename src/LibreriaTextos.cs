/*
 * Maps a UI key and a language index to a display string. Every lookup is a static method, so
 * callers need no instance of the component. Each method first picks a branch by key, using either
 * an int switch or a chain of ordinal, case-sensitive string comparisons. It then uses a nested
 * switch on the language index. A miss at either level falls through to a final return null. The
 * methods share no state and need no particular call order. Indices 0, 1 and 2 correspond to the
 * three language names returned by DameTextosMenuIdiomas. Several entries return the same text for
 * all three indices.
 */
using UnityEngine;

[System.Serializable]
public class LibreriaTextos : MonoBehaviour 
{
	/// <summary>
	/// Start and Update are empty Unity callbacks with no logic, so adding or removing this
	/// component changes none of the lookups below.
	/// </summary>
	void Start () 
	{
	
	}

	void Update() 
	{
	
	}

	/// <summary>
	/// Returns the display name of a language for the language selector. The order of these cases
	/// is the meaning of indices 0, 1 and 2 everywhere else in the class. For example,
	/// DameTextosMenuIdiomas(2) gives "Français", while 3 or -1 matches no case and yields null. A
	/// loop that stops at the first null would therefore list exactly three languages.
	/// </summary>
	public static string DameTextosMenuIdiomas(int indiceIdioma)
	{
		switch(indiceIdioma)
		{
		case 0: return "Español";
		case 1: return "English";
		case 2: return "Français";
		}

		// Reached for any index outside 0 to 2, because the switch has no default case.
		return null;
	}


	/// <summary>
	/// Two-level lookup keyed by two ints: the outer switch picks the camera mode (0 or 1) and the
	/// inner one picks the language. Here the camera index comes first, and swapping two int
	/// arguments still compiles. So DameTextosMenusTipoCamara(1, 0) gives "Amplia", while (0, 1)
	/// gives "Normal".
	/// </summary>
	public static string DameTextosMenusTipoCamara(int indiceCamara, int indiceIdioma)
	{
		switch(indiceCamara)
		{
		case 0: 
		{

			switch(indiceIdioma)
			{
			case 0: return "Normal";
			case 1: return "Normal";
			case 2: return "Habituel";
			}

		} break;

		case 1: 
		{
			
			switch(indiceIdioma)
			{
			case 0: return "Amplia";
			case 1: return "Wide";
			case 2: return "Large";
			}
			
		} break;
		}
		
		// Reached both for an unknown camera index and for a known camera with an unknown
		// language. The break after each inner switch leaves the outer switch without a return
		// value.
		return null;
	}

	/// <summary>
	/// Translates general menu labels by name. Keys are compared with string ==, which is ordinal
	/// and case-sensitive. So ("Salir", 1) gives "Exit", but ("salir", 1) or ("Salir ", 1) match
	/// nothing and return null. A null key also falls through every test without throwing. Some
	/// keys differ from the text they return: "Auto Guardado" yields "AutoGuardado" and "Boton
	/// General" yields "General". Keys must therefore be copied exactly, not rebuilt from displayed
	/// text.
	/// </summary>
	public static string DameIdiomaTextoElementos(string nombreElemento, int indiceIdioma)
	{
		// The chain tests its sixteen keys in order and stops at the first match. All keys are
		// distinct, so order affects only how many comparisons a lookup costs. An unlisted key is
		// compared against all sixteen before null is returned.
		if (nombreElemento == "Continuar")
		{
			switch(indiceIdioma)
			{
				case 0: return "Continuar";
				case 1: return "Continue"; 
				case 2: return "Continuer";
			}
		}
		else if (nombreElemento == "Opciones")
		{
			switch(indiceIdioma)
			{
				case 0: return "Opciones";
				case 1: return "Options"; 
				case 2: return "Opciones";
			}
		}
		else if (nombreElemento == "Salir")
		{
			switch(indiceIdioma)
			{
				case 0: return "Salir";
				case 1: return "Exit"; 
				case 2: return "Sortez";
			}
		}
		else if (nombreElemento == "Efectos")
		{
			switch(indiceIdioma)
			{
				case 0: return "Efectos";
				case 1: return "Effects"; 
				case 2: return "Effets"; 
			}
		}
		else if (nombreElemento == "Publico")
		{
			switch(indiceIdioma)
			{
				case 0: return "Publico";
				case 1: return "Public"; 
				case 2: return "Public";
			}
		}
		else if (nombreElemento == "Musica")
		{
			switch(indiceIdioma)
			{
				case 0: return "Musica";
				case 1: return "Music"; 
				case 2: return "Musique"; 
			}
		}
		else if (nombreElemento == "Camara")
		{
			switch(indiceIdioma)
			{
				case 0: return "Camara";
				case 1: return "Camera"; 
				case 2: return "Caméra";
			}
		}
		else if (nombreElemento == "Idioma")
		{
			switch(indiceIdioma)
			{
				case 0: return "Idioma";
				case 1: return "Language"; 
				case 2: return "Langue";
			}
		}
		else if (nombreElemento == "ConfirmarSalir")
		{
			// Unlike the other keys in this method, which give short labels, this key returns a
			// full sentence.
			switch(indiceIdioma)
			{
				case 0: return "Si sales, los datos no guardados se perderan...";
				case 1: return "If you go, any unsaved data will be lost ..."; 
				case 2: return "Si les sels, les données non sauvegardées seront perdues ...";
			}
		}
		else if (nombreElemento == "Boton General")
		{
			switch(indiceIdioma)
			{
				case 0: return "General";
				case 1: return "General"; 
				case 2: return "Général";
			}
		}
		else if (nombreElemento == "Boton Sonido")
		{
			switch(indiceIdioma)
			{
				case 0: return "Sonido";
				case 1: return "Sound"; 
				case 2: return "Son";
			}
		}
		else if (nombreElemento == "Boton Controles")
		{
			switch(indiceIdioma)
			{
				case 0: return "Controles";
				case 1: return "Controls"; 
				case 2: return "Contrôles";
			}
		}
		else if (nombreElemento == "Auto Guardado")
		{
			switch(indiceIdioma)
			{
				case 0: return "AutoGuardado";
				case 1: return "AutoSaving"; 
				case 2: return "AutoSave";
			}
		}
		else if (nombreElemento == "Ayuda Golpe")
		{
			switch(indiceIdioma)
			{
				case 0: return "Ayuda Golpe";
				case 1: return "Help Hit"; 
				case 2: return "Aide Coup";
			}
		}
		else if (nombreElemento == "Invertir Ejes")
		{
			switch(indiceIdioma)
			{
				case 0: return "Invertir Ejes";
				case 1: return "Invert Axes"; 
				case 2: return "Inverser les Axes";
			}
		}
		else if (nombreElemento == "Camara 2 Ejes")
		{
			// Selected only by the exact key "Camara 2 Ejes". Equality is whole-string, so the
			// earlier "Camara" test does not capture it even though "Camara" is a prefix.
			switch(indiceIdioma)
			{
				case 0: return "Camara 2 Ejes";
				case 1: return "Camera 2 Axles"; 
				case 2: return "Caméra 2 Essieux";
			}
		}

		// Returned when the key is unknown, and also when the key matched but the index is outside
		// 0 to 2. The caller cannot tell these two cases apart.
		return null;
	}


	/// <summary>
	/// Gives the Buy and Sell labels. Here the language index is the first argument and the action
	/// name the second, the reverse of most methods in this class. Because the two parameters have
	/// different types (int and string), a swapped call fails to compile rather than returning
	/// wrong text.
	/// </summary>
	public static string DameTextosVenderIdiomas(int indiceIdioma, string nombreAccion)
	{
		if (nombreAccion == "Comprar")
		{
			switch(indiceIdioma)
			{
			case 0: return "Comprar";
			case 1: return "Buy"; 
			case 2: return "Acheter";
			}
		}
		else if (nombreAccion == "Vender")
		{
			switch(indiceIdioma)
			{
			case 0: return "Vender";
			case 1: return "Sell"; 
			case 2: return "Vendre";
			}
		}

		return null;
	}

	/// <summary>
	/// Messages for the item-purchase popup, keyed "No Tiene Dinero" and "No Tiene Espacio". Every
	/// language index returns the same Spanish sentence, so changing the language leaves these
	/// messages unchanged. Indices outside 0 to 2 still give null.
	/// </summary>
	public static string DameTextosVentanaEmegenteObjetosIdiomas(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "No Tiene Dinero")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene dinero suficiente";
			case 1: return "No tiene dinero suficiente"; 
			case 2: return "No tiene dinero suficiente";
			}
		}
		else if (nombreAccion == "No Tiene Espacio")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene espacio suficiente en tu equipo";
			case 1: return "No tiene espacio suficiente en tu equipo"; 
			case 2: return "No tiene espacio suficiente en tu equipo";
			}
		}

		return null;
	}

	/// <summary>
	/// Popup messages for moving items between the player's equipment and a shelf. The key "No
	/// Tiene Espacio Equipo" also exists in DameTextosVentanaEmegenteArmasArmeroIdiomas. Each
	/// method keeps its own key set, so editing the text here does not change the other method.
	/// </summary>
	public static string DameTextosVentanaEmegenteObjetosEstanteriaIdiomas(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "No Tiene Espacio Equipo")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene espacio suficiente en tu equipo";
			case 1: return "No tiene espacio suficiente en tu equipo"; 
			case 2: return "No tiene espacio suficiente en tu equipo";
			}
		}
		else if (nombreAccion == "No Tiene Espacio Estanteria")
		{
			switch(indiceIdioma)
			{
			case 0: return "No hay espacio suficiente en la estanteria";
			case 1: return "No hay espacio suficiente en la estanteria"; 
			case 2: return "No hay espacio suficiente en la estanteria";
			}
		}
		return null;
	}

	/// <summary>
	/// Popup messages for the weapon racks: one key per rack weight class, plus the equipment-full
	/// case. Rack keys must match exactly, including capitalisation, e.g. "No Tiene Espacio Armero
	/// SemiPesadas" with a capital P. "No Tiene Espacio Armero Semipesadas" would return null.
	/// </summary>
	public static string DameTextosVentanaEmegenteArmasArmeroIdiomas(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "No Tiene Espacio Equipo")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene espacio suficiente en tu equipo";
			case 1: return "No tiene espacio suficiente en tu equipo"; 
			case 2: return "No tiene espacio suficiente en tu equipo";
			}
		}
		else if (nombreAccion == "No Tiene Espacio Armero Ligeras")
		{
			switch(indiceIdioma)
			{
			case 0: return "No hay espacio suficiente en el Armero armas ligeras";
			case 1: return "No hay espacio suficiente en el Armero armas ligeras"; 
			case 2: return "No hay espacio suficiente en el Armero armas ligeras";
			}
		}
		else if (nombreAccion == "No Tiene Espacio Armero SemiPesadas")
		{
			switch(indiceIdioma)
			{
			case 0: return "No hay espacio suficiente en el Armero armas Semipesadas";
			case 1: return "No hay espacio suficiente en el Armero armas Semipesadas"; 
			case 2: return "No hay espacio suficiente en el Armero armas Semipesadas";
			}
		}
		else if (nombreAccion == "No Tiene Espacio Armero Pesadas")
		{
			switch(indiceIdioma)
			{
			case 0: return "No hay espacio suficiente en el Armero armas pesadas";
			case 1: return "No hay espacio suficiente en el Armero armas pesadas"; 
			case 2: return "No hay espacio suficiente en el Armero armas pesadas";
			}
		}
		return null;
	}

	/// <summary>
	/// Has the same two keys and the same sentences as DameTextosVentanaEmegenteObjetosIdiomas, but
	/// as a separate method. A change to one does not reach the other.
	/// </summary>
	public static string DameTextosVentanaEmegenteArmasIdiomas(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "No Tiene Dinero")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene dinero suficiente";
			case 1: return "No tiene dinero suficiente"; 
			case 2: return "No tiene dinero suficiente";
			}
		}
		else if (nombreAccion == "No Tiene Espacio")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene espacio suficiente en tu equipo";
			case 1: return "No tiene espacio suficiente en tu equipo"; 
			case 2: return "No tiene espacio suficiente en tu equipo";
			}
		}
		
		return null;
	}

	/// <summary>
	/// Labels for the weapon shop: three weapon-class tabs and the stat captions "Dano", "Peso" and
	/// "Duracion". Trace for DameTextosMenuCompraVentaArmaIdiomas(2, "Peso"): the first four key
	/// tests fail, the fifth matches, and the inner case 2 returns "Poids". The index comes first
	/// here, as in DameTextosVenderIdiomas.
	/// </summary>
	public static string DameTextosMenuCompraVentaArmaIdiomas(int indiceIdioma, string nombreElemento)
	{
		if (nombreElemento == "Ligeras")
		{
			switch(indiceIdioma)
			{
			case 0: return "Armas Ligeras";
			case 1: return "Light Weapons"; 
			case 2: return "Armes Légères";
			}
		}
		else if (nombreElemento == "SemiPesadas")
		{
			switch(indiceIdioma)
			{
			case 0: return "Armas SemiPesadas";
			case 1: return "SemiHeavy Weapons"; 
			case 2: return "Armes Semi-Lourdes";
			}
		}
		else if (nombreElemento == "Pesadas")
		{
			switch(indiceIdioma)
			{
			case 0: return "Armas Pesadas";
			case 1: return "Heavy Weapons"; 
			case 2: return "Les armes lourdes";
			}
		}
		else if (nombreElemento == "Dano")
		{
			switch(indiceIdioma)
			{
			case 0: return "Dano";
			case 1: return "Hurts"; 
			case 2: return "Injury";
			}
		}
		else if (nombreElemento == "Peso")
		{
			switch(indiceIdioma)
			{
			case 0: return "Peso";
			case 1: return "Weight"; 
			case 2: return "Poids";
			}
		}
		else if (nombreElemento == "Duracion")
		{
			switch(indiceIdioma)
			{
			case 0: return "Duracion";
			case 1: return "Duration"; 
			case 2: return "Durée";
			}
		}
		return null;
	}

	/// <summary>
	/// Single-key lookup: only "Es Arma Principal" produces text, the same sentence for all three
	/// indices. Every other key returns null.
	/// </summary>
	public static string DameTextosVentanaEmegenteArmasPrincipalesIdiomas(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "Es Arma Principal")
		{
			switch(indiceIdioma)
			{
			case 0: return "No Puede vender el arma principal del personaje";
			case 1: return "No Puede vender el arma principal del personaje"; 
			case 2: return "No Puede vender el arma principal del personaje";
			}
		}
		return null;
	}

	/// <summary>
	/// Display names for the expandable shop items. The keys are shared with
	/// DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas, so an item's name and
	/// description are fetched with the same string. Most names repeat their key. The exception is
	/// the three keys starting "Slot Arma", which return text starting "Soporte Arma".
	/// </summary>
	public static string DameTextosNombreElementosTiendadaAmpliablesSegunIdiomas(int indiceIdioma, string nombreElemento)
	{
		if (nombreElemento == "Estanteria Mediana")
		{
			switch(indiceIdioma)
			{
			case 0: return "Estanteria Mediana";
			case 1: return "Estanteria Mediana"; 
			case 2: return "Estanteria Mediana";
			}
		}
		else if (nombreElemento == "Estanteria Grande")
		{
			switch(indiceIdioma)
			{
			case 0: return "Estanteria Grande";
			case 1: return "Estanteria Grande"; 
			case 2: return "Estanteria Grande";
			}
		}
		else if (nombreElemento == "Cama Mediana")
		{
			switch(indiceIdioma)
			{
			case 0: return "Cama Mediana";
			case 1: return "Cama Mediana"; 
			case 2: return "Cama Mediana";
			}
		}
		else if (nombreElemento == "Cama Grande")
		{
			switch(indiceIdioma)
			{
			case 0: return "Cama Grande";
			case 1: return "Cama Grande"; 
			case 2: return "Cama Grande";
			}
		}
		else if (nombreElemento == "Slot Equipo Arma")
		{
			switch(indiceIdioma)
			{
			case 0: return "Slot Equipo Arma";
			case 1: return "Slot Equipo Arma"; 
			case 2: return "Slot Equipo Arma";
			}
		}
		else if (nombreElemento == "Slot Equipo Objeto")
		{
			switch(indiceIdioma)
			{
			case 0: return "Slot Equipo Objeto";
			case 1: return "Slot Equipo Objeto"; 
			case 2: return "Slot Equipo Objeto";
			}
		}
		else if (nombreElemento == "Slot Arma Ligera Armero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Soporte Arma Ligera Armero";
			case 1: return "Soporte Arma Ligera Armero"; 
			case 2: return "Soporte Arma Ligera Armero";
			}
		}
		else if (nombreElemento == "Slot Arma SemiPesada Armero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Soporte Arma SemiPesada Armero";
			case 1: return "Soporte Arma SemiPesada Armero"; 
			case 2: return "Soporte Arma SemiPesada Armero";
			}
		}
		else if (nombreElemento == "Slot Arma Pesada Armero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Soporte Arma Pesada Armero";
			case 1: return "Soporte Arma Pesada Armero"; 
			case 2: return "Soporte Arma Pesada Armero";
			}
		}
		return null;
	}

	/// <summary>
	/// Description text for the same nine keys as the name method above. The figures in these
	/// strings (capacity 6 or 12, health 50% or 100%) are fixed text. Nothing here computes or
	/// reads them, so changing the real values elsewhere leaves these strings as they are.
	/// </summary>
	public static string DameTextosDescripcionElementosTiendadaAmpliablesSegunIdiomas(int indiceIdioma, string nombreElemento)
	{
		if (nombreElemento == "Estanteria Mediana")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puedes almacenar hasta 6 elementos";
			case 1: return "Puedes almacenar hasta 6 elementos"; 
			case 2: return "Puedes almacenar hasta 6 elementos";
			}
		}
		else if (nombreElemento == "Estanteria Grande")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puedes almacenar hasta 12 elementos";
			case 1: return "Puedes almacenar hasta 12 elementos"; 
			case 2: return "Puedes almacenar hasta 12 elementos";
			}
		}
		else if (nombreElemento == "Cama Mediana")
		{
			switch(indiceIdioma)
			{
			case 0: return "Restablece el 50% de tu vida";
			case 1: return "Restablece el 50% de tu vida"; 
			case 2: return "Restablece el 50% de tu vida";
			}
		}
		else if (nombreElemento == "Cama Grande")
		{
			switch(indiceIdioma)
			{
			case 0: return "Restablece el 100% de tu vida";
			case 1: return "Restablece el 100% de tu vida"; 
			case 2: return "Restablece el 100% de tu vida";
			}
		}
		else if (nombreElemento == "Slot Equipo Arma")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puedes almacenar un armas mas en tu equipo";
			case 1: return "Puedes almacenar un armas mas en tu equipo"; 
			case 2: return "Puedes almacenar un armas mas en tu equipo";
			}
		}
		else if (nombreElemento == "Slot Equipo Objeto")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puedes almacenar un objeto mas en tu equipo";
			case 1: return "Puedes almacenar un objeto mas en tu equipo"; 
			case 2: return "Puedes almacenar un objeto mas en tu equipo";
			}
		}
		else if (nombreElemento == "Slot Arma Ligera Armero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puedes almacenar un arma ligera mas en tu armero de armas ligeras";
			case 1: return "Puedes almacenar un arma ligera mas en tu armero de armas ligeras"; 
			case 2: return "Puedes almacenar un arma ligera mas en tu armero de armas ligeras";
			}
		}
		else if (nombreElemento == "Slot Arma SemiPesada Armero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puedes almacenar un arma semipesadas mas en tu armero de armas semipesadas";
			case 1: return "Puedes almacenar un arma semipesadas mas en tu armero de armas semipesadas"; 
			case 2: return "Puedes almacenar un arma semipesadas mas en tu armero de armas semipesadas";
			}
		}
		else if (nombreElemento == "Slot Arma Pesada Armero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puedes almacenar un arma pesadas mas en tu armero de armas pesadas";
			case 1: return "Puedes almacenar un arma pesadas mas en tu armero de armas pesadas"; 
			case 2: return "Puedes almacenar un arma pesadas mas en tu armero de armas pesadas";
			}
		}
		return null;
	}

	/// <summary>
	/// Message for dropping a weapon onto a rack of the wrong class. All three keys return the
	/// identical sentence, so the caller's choice of key does not change what is shown. Only an
	/// unknown key or index yields null.
	/// </summary>
	public static string DameTextosVentanaEmegenteSoltarCogerArmasIdiomas(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "No Es Arma Ligera")
		{
			switch(indiceIdioma)
			{
			case 0: return "No Puede soltar este arma Aqui";
			case 1: return "No Puede soltar este arma Aqui"; 
			case 2: return "No Puede soltar este arma Aqui";
			}
		}
		else if (nombreAccion == "No Es Arma SemiPesada")
		{
			switch(indiceIdioma)
			{
			case 0: return "No Puede soltar este arma Aqui";
			case 1: return "No Puede soltar este arma Aqui"; 
			case 2: return "No Puede soltar este arma Aqui";
			}
		}
		else if (nombreAccion == "No Es Arma Pesada")
		{
			switch(indiceIdioma)
			{
			case 0: return "No Puede soltar este arma Aqui";
			case 1: return "No Puede soltar este arma Aqui"; 
			case 2: return "No Puede soltar este arma Aqui";
			}
		}

		return null;
	}

	/// <summary>
	/// Labels for picking up ("Coger") and dropping ("Soltar") a weapon. Unlike the popup methods
	/// around it, each entry returns a different string per language index.
	/// </summary>
	public static string DameTextosCogerSoltarArmasIdiomas(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "Coger")
		{
			switch(indiceIdioma)
			{
			case 0: return "Coger";
			case 1: return "Catch"; 
			case 2: return "Capture";
			}
		}
		else if (nombreAccion == "Soltar")
		{
			switch(indiceIdioma)
			{
			case 0: return "Soltar";
			case 1: return "Drop"; 
			case 2: return "Goutte";
			}
		}
		
		return null;
	}

	/// <summary>
	/// Captions for the save-game and delete-game options, keyed "Texto Guardar" and "Texto
	/// Borrar". Each language index has its own text.
	/// </summary>
	public static string DameTextosMenuGuardarBorrarPartidaIdiomas(string nombreElemento, int indiceIdioma)
	{
		if (nombreElemento == "Texto Guardar")
		{
			switch(indiceIdioma)
			{
			case 0: return "Guardar Partida";
			case 1: return "Save Game"; 
			case 2: return "Partie Sauvegardée";
			}
		}
		else if (nombreElemento == "Texto Borrar")
		{
			switch(indiceIdioma)
			{
			case 0: return "Borrar Partida";
			case 1: return "Delete Game"; 
			case 2: return "Effacer Partie";
			}
		}
		
		return null;
	}

	/// <summary>
	/// Confirmation prompts for saving and deleting. The \n in the delete prompt is a real
	/// line-feed character in the returned string, so the text splits into two lines.
	/// </summary>
	public static string DameTextosConfirmarMenuGuardarBorrarPartidaIdiomas(string nombreElemento, int indiceIdioma)
	{
		if (nombreElemento == "Confirmar Guardar")
		{
			switch(indiceIdioma)
			{
			case 0: return "¿Seguro Desea guardar la partida?";
			case 1: return "¿Seguro Desea guardar la partida?"; 
			case 2: return "¿Seguro Desea guardar la partida?";
			}
		}
		else if (nombreElemento == "Confirmar Borrar")
		{
			switch(indiceIdioma)
			{
			case 0: return "¿Seguro Desea borrar la partida?\nSeras redireccionado al menu de inicio de session de usuarios";
			case 1: return "¿Seguro Desea borrar la partida?\nSeras redireccionado al menu de inicio de session de usuarios"; 
			case 2: return "¿Seguro Desea borrar la partida?\nSeras redireccionado al menu de inicio de session de usuarios";
			}
		}
		
		return null;		
	}
	/// <summary>
	/// Confirmation texts shown after a save ("Guardada") or a delete ("Borrada"). Any other key,
	/// such as "Guardar" or "Borrar", returns null.
	/// </summary>
	public static string DameTextosPartidaGuardadaOBorradaCorrectamente(string nombreElemento, int indiceIdioma)
	{
		if (nombreElemento == "Guardada")
		{
			switch(indiceIdioma)
			{
			case 0: return "¡ La partida se ha guardado correctamente !";
			case 1: return "¡ La partida se ha guardado correctamente !"; 
			case 2: return "La partida se ha guardado correctamente";
			}
		}
		else if (nombreElemento == "Borrada")
		{
			switch(indiceIdioma)
			{
			case 0: return "La partida se ha borrado correctamente.";
			case 1: return "La partida se ha borrado correctamente."; 
			case 2: return "La partida se ha borrado correctamente.";
			}
		}
		return null;		
	}
	/// <summary>
	/// Labels for the money, potion and weapon reward types. All three language indices return the
	/// key text itself.
	/// </summary>
	public static string DameTextosRecompensaIdioma(string nombreElemento, int indiceIdioma)
	{
		if (nombreElemento == "Dinero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Dinero";
			case 1: return "Dinero"; 
			case 2: return "Dinero";
			}
		}
		else if (nombreElemento == "Pocion")
		{
			switch(indiceIdioma)
			{
			case 0: return "Pocion";
			case 1: return "Pocion"; 
			case 2: return "Pocion";
			}
		}
		else if (nombreElemento == "Arma")
		{
			switch(indiceIdioma)
			{
			case 0: return "Arma";
			case 1: return "Arma"; 
			case 2: return "Arma";
			}
		}
		
		return null;		
	}
	/// <summary>
	/// Equipment-full messages, keyed by which equipment list lacks space: "Armas" or "Objetos".
	/// </summary>
	public static string DameTextosVentanaEmergenteRecogerArmaObjeto(string nombreElemento, int indiceIdioma)
	{
		if (nombreElemento == "Armas")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene suficiente espacio en tu equipo de armas";
			case 1: return "No tiene suficiente espacio en tu equipo de armas"; 
			case 2: return "No tiene suficiente espacio en tu equipo de armas";
			}
		}
		else if (nombreElemento == "Objetos")
		{
			switch(indiceIdioma)
			{
			case 0: return "No tiene suficiente espacio en tu equipo de objetos";
			case 1: return "No tiene suficiente espacio en tu equipo de objetos"; 
			case 2: return "No tiene suficiente espacio en tu equipo de objetos";
			}
		}
		return null;		
	}

	/// <summary>
	/// Upper-case titles for the login, new-user and forgotten-account screens. The keys here
	/// differ from the tab keys in DameTextosElementosMenuSesionIdioma, which carry a "Pestana "
	/// prefix. Passing one method's key to the other returns null.
	/// </summary>
	public static string DameTextosSuperiorIdioma(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "Iniciar Sesion")
		{
			switch(indiceIdioma)
			{
			case 0: return "INICIO DE SESION";
			case 1: return "INICIO DE SESION";
			case 2: return "INICIO DE SESION";
			}
		}
		else if (nombreAccion == "Nuevo Usuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "NUEVO USUARIO";
			case 1: return "NEW USER";
			case 2: return "NOUVEL UTILISATEUR";
			}
		}
		else if (nombreAccion == "Olvido Cuenta")
		{
			switch(indiceIdioma)
			{
			case 0: return "OLVIDO CUENTA";
			case 1: return "FORGOT ACCOUNT";
			case 2: return "OUBLIÉ LE COMPTE";
			}
		}

		return null;		
	}

	/// <summary>
	/// Tab and button captions for the session menu. Different keys can give the same text:
	/// "Pestana Iniciar Sesion" and "Boton Iniciar Sesion" both return "Login" for indices 1 and 2.
	/// A displayed string therefore cannot be mapped back to a unique key.
	/// </summary>
	public static string DameTextosElementosMenuSesionIdioma(string nombreElemento, int indiceIdioma)
	{
		if(nombreElemento == "Pestana Nuevo Usuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Nuevo Usuario";
			case 1: return "New User";
			case 2: return "Nouvel Utilisateur";
			}
		}
		else if(nombreElemento == "Pestana Iniciar Sesion")
		{
			switch(indiceIdioma)
			{
			case 0: return "Iniciar Sesion";
			case 1: return "Login";
			case 2: return "Login";
			}
		}
		else if(nombreElemento == "Pestana Olvido Cuenta")
		{
			switch(indiceIdioma)
			{
			case 0: return "Olvido Cuenta";
			case 1: return "Forgot Account";
			case 2: return "Oublié le Compte";
			}
		}
		else if(nombreElemento == "Boton Olvido Cuenta")
		{
			switch(indiceIdioma)
			{
			case 0: return "¡No recuerdo mi cuenta!";
			case 1: return "¡I don't remenber my account!";
			case 2: return "¡No recuerdo mi cuenta!";
			}
		}
		else if(nombreElemento == "Boton Enviar Datos Usuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Enviar";
			case 1: return "Send";
			case 2: return "Envoyer";
			}
		}
		else if(nombreElemento == "Boton Iniciar Sesion")
		{
			switch(indiceIdioma)
			{
			case 0: return "Iniciar";
			case 1: return "Login";
			case 2: return "Login";
			}
		}
		else if(nombreElemento == "Boton Registrar Usuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Registrar";
			case 1: return "Register";
			case 2: return "Enregistrement";
			}
		}

		return null;
	}
	
	/// <summary>
	/// Labels and placeholders for the registration form. Each field has a label key ("texto...")
	/// and a placeholder key ("placeholder...") that return the same text, e.g. "textoRPass" and
	/// "placeholderRPass" both give "Password" at index 1. Only the password-confirmation field has
	/// a placeholder key without a matching label key.
	/// </summary>
	public static string DameTextosElementosMenuNuevoUsuarioIdioma(string nombreElemento, int indiceIdioma)
	{
		if(nombreElemento == "textoRUsuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Nombre Usuario";
			case 1: return "User Name";
			case 2: return "Nom D'Utilisateur";
			}
		}
		else if(nombreElemento == "textoRPass")
		{
			switch(indiceIdioma)
			{
			case 0: return "Contraseña";
			case 1: return "Password";
			case 2: return "Mot de Passe";
			}
		}
		else if(nombreElemento == "placeholderRUsuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Nombre Usuario";
			case 1: return "User Name";
			case 2: return "Nom D'Utilisateur";
			}
		}
		else if(nombreElemento == "placeholderRPass")
		{
			switch(indiceIdioma)
			{
			case 0: return "Contraseña";
			case 1: return "Password";
			case 2: return "Mot de Passe";
			}
		}
		else if(nombreElemento == "placeholderRConfirmarPass")
		{
			switch(indiceIdioma)
			{
			case 0: return "Repetir Contraseña";
			case 1: return "Repeat Password";
			case 2: return "Répéter le Mot de Passe";
			}
		}

		return null;
	}

	/// <summary>
	/// Label and placeholder for the username field of the account-recovery form. Both keys map to
	/// the same text for each language. The placeholder key is abbreviated
	/// ("placeholderNombreUsuRecuperar") while the label key is not, so each must be spelled
	/// exactly as shown.
	/// </summary>
	public static string DameTextosElementosMenuRecuperarCuentaIdioma(string nombreElemento, int indiceIdioma)
	{
		if(nombreElemento == "textoNombreUsuarioRecuperar")
		{
			switch(indiceIdioma)
			{
			case 0: return "Nombre Usuario";
			case 1: return "User Name";
			case 2: return "Nom D'Utilisateur";
			}
		}
		else if(nombreElemento == "placeholderNombreUsuRecuperar")
		{
			switch(indiceIdioma)
			{
			case 0: return "Nombre Usuario";
			case 1: return "User Name";
			case 2: return "Nom D'Utilisateur";
			}
		}

		return null;
	}
	
	/// <summary>
	/// Texts for the e-mail assignment screen: two explanatory sentences, the field label, two
	/// placeholders and the register button. "textoBotonRegistrarCorreo" returns the same words as
	/// "Boton Registrar Usuario" in the session menu. They are still separate entries and must be
	/// edited separately.
	/// </summary>
	public static string DameTextosElementosMenuAsignacionCorreoIdioma(string nombreElemento, int indiceIdioma)
	{
		if(nombreElemento == "textoImformativoAsignarCorreo")
		{
			switch(indiceIdioma)
			{
			case 0: return "Debe introducir un correo valido y funcional por si tienes que recuperar los datos de tu cuenta.";
			case 1: return "Please introduce a valid and working email in case you need to recover data from your account.";
			case 2: return "Please introduce a valid and working email in case you need to recover data from your account.";
			}
		}
		else if(nombreElemento == "textoImformativoConfirmarAsignarCorreo")
		{
			switch(indiceIdioma)
			{
			case 0: return "¿Esta seguro al 100% de que el correo esta bien escrito? Una vez registrado no podra cambiarlo.";
			case 1: return "Are you 100% sure that the mail is well written? Once registered will not be able to change it.";
			case 2: return "Are you 100% sure that the mail is well written? Once registered will not be able to change it.";
			}
		}
		else if(nombreElemento == "textoAsignarCorreo")
		{
			switch(indiceIdioma)
			{
			case 0: return "Dirección de Correo";
			case 1: return "Email";
			case 2: return "Email";
			}
		}
		else if(nombreElemento == "placeholderAsignarCorreo")
		{
			switch(indiceIdioma)
			{
			case 0: return "Dirección de Correo";
			case 1: return "Email";
			case 2: return "Email";
			}
		}
		else if(nombreElemento == "placeholderConfirmarAsignarCorreo")
		{
			switch(indiceIdioma)
			{
			case 0: return "Repetir Correo";
			case 1: return "Repeat Email";
			case 2: return "Répétez L'Email";
			}
		}
		else if(nombreElemento == "textoBotonRegistrarCorreo")
		{
			switch(indiceIdioma)
			{
			case 0: return "Registrar";
			case 1: return "Register";
			case 2: return "Enregistrement";
			}
		}

		return null;
	}

	/// <summary>
	/// Labels and placeholders for the login form. The keys mirror the registration form's keys
	/// without the R: "textoUsuario" here versus "textoRUsuario" in
	/// DameTextosElementosMenuNuevoUsuarioIdioma. Passing one method's key to the other returns
	/// null.
	/// </summary>
	public static string DameTextosElementosMenuInicioSesionUsuarioIdioma(string nombreElemento, int indiceIdioma)
	{
		if(nombreElemento == "textoUsuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Nombre Usuario";
			case 1: return "User Name";
			case 2: return "Nom D'Utilisateur";
			}
		}
		else if(nombreElemento == "textoPass")
		{
			switch(indiceIdioma)
			{
			case 0: return "Contraseña";
			case 1: return "Password";
			case 2: return "Mot de Passe";
			}
		}
		else if(nombreElemento == "placeholderUsuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Nombre Usuario";
			case 1: return "User Name";
			case 2: return "Nom D'Utilisateur";
			}
		}
		else if(nombreElemento == "placeholderPass")
		{
			switch(indiceIdioma)
			{
			case 0: return "Contraseña";
			case 1: return "Password";
			case 2: return "Mot de Passe";
			}
		}

		return null;
	}

	/// <summary>
	/// Status and validation messages for loading, registration, login and e-mail checks: twenty
	/// keys in one if-chain. Several keys are near-identical, and only exact matches count. "Existe
	/// Usuario R" gives "Usuario correcto.", while "Existe Usuario" gives the username-taken
	/// message. The two "No Existe Usuario" keys likewise return different messages.
	/// </summary>
	public static string DameTextosInformativosIdioma(string nombreAccion, int indiceIdioma)
	{
		if(nombreAccion == "No Internet")
		{
			switch(indiceIdioma)
			{
			case 0: return "Se ha perdido la conexion con internet.";
			case 1: return "It has lost the connection to the Internet.";
			case 2: return "A perdu la connexion à l'Internet.";
			}
		}
		else if(nombreAccion == "No Datos Guardados")
		{
			// The key names the case where no saved data exists, and its text is a plain loading
			// message. The next key gives the variant that mentions saved data.
			switch(indiceIdioma)
			{
			case 0: return "Cargando...";
			case 1: return "Loading...";
			case 2: return "Chargement...";
			}
		}
		else if(nombreAccion == "Datos Guardados")
		{
			switch(indiceIdioma)
			{
			case 0: return "Cargando datos guardados..";
			case 1: return "Loading saved data...";
			case 2: return "Chargement des données sauvegardées...";
			}
		}
		else if(nombreAccion == "Usuario Registrado")
		{
			switch(indiceIdioma)
			{
			case 0: return "Se ha Registrado Correctamente.";
			case 1: return "It has been successfully registered.";
			case 2: return "Elle a été enregistrée avec succès.";
			}
		}
		else if(nombreAccion == "Usuario No Registrado")
		{
			switch(indiceIdioma)
			{
			case 0: return "No se ha registrado correctamente.";
			case 1: return "It has not been registered correctly.";
			case 2: return "Elle n'a pas été enregistrée correctement.";
			}
		}
		else if(nombreAccion == "Datos Cuenta")
		{
			switch(indiceIdioma)
			{
			case 0: return "Se ha enviado los datos de su cuenta a su correo.";
			case 1: return "It has sent the data from your account to your email.";
			case 2: return "Les données envoyées à partir de votre compte à votre e-mail.";
			}
		}
		else if(nombreAccion == "Existe Usuario R")
		{
			switch(indiceIdioma)
			{
			case 0: return "Usuario correcto.";
			case 1: return "Success User.";
			case 2: return "Succès utilisateur.";
			}
		}
		else if(nombreAccion == "No Existe Usuario R")
		{
			switch(indiceIdioma)
			{
			case 0: return "El nombre del usuario que ha introducido no existe.";
			case 1: return "The username you entered does not exist.";
			case 2: return "Ne existe pas le nom d'utilisateur que vous avez entré.";
			}
		}
		else if(nombreAccion == "Existe Usuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "El nombre del usuario que ha elegido ya existe";
			case 1: return "The username that you chose already exists";
			case 2: return "Le nom d'utilisateur que vous avez choisi existe déjà";
			}
		}
		else if(nombreAccion == "No Existe Usuario")
		{
			switch(indiceIdioma)
			{
			case 0: return "Usuario disponible.";
			case 1: return "User available.";
			case 2: return "Utilisateur disponible.";
			}
		}
		else if(nombreAccion == "Dominio Valido")
		{
			switch(indiceIdioma)
			{
			case 0: return "El dominio es valido @ dominio.com";
			case 1: return "The domain is valid @ domain.com";
			case 2: return "Le domaine est valide @ domaine.com";
			}
		}
		else if(nombreAccion == "Dominio No Valido")
		{
			switch(indiceIdioma)
			{
			case 0: return "El dominio no es valido @ dominio.com";
			case 1: return "The domain is not valid @ domain.com";
			case 2: return "Le domaine est pas valable @ domaine.com";
			}
		}
		else if(nombreAccion == "Correo Registrado")
		{
			switch(indiceIdioma)
			{
			case 0: return "Correo registrado correctamente.";
			case 1: return "Properly registered email.";
			case 2: return "Email correctement enregistré.";
			}
		}
		else if(nombreAccion == "Correo No Registrado")
		{
			switch(indiceIdioma)
			{
			case 0: return "Correo no registrado.";
			case 1: return "Not registered email.";
			case 2: return "Email pas enregistré.";
			}
		}
		else if(nombreAccion == "Nombre Maximo")
		{
			switch(indiceIdioma)
			{
			// The minimum of 6 characters in this and the next message is fixed text. This method
			// checks no lengths.
			case 0: return "El Nombre Debe Tener Al Menos 6 Caracteres.";
			case 1: return "The name must be at least 6 characters.";
			case 2: return "Le nom doit être au moins 6 caractères";
			}
		}
		else if(nombreAccion == "Contraseña Maxima")
		{
			// Keys containing ñ, such as "Contraseña Maxima", match only if the caller passes the
			// same code points, because string == compares ordinally. An n followed by a combining
			// tilde would not match.
			switch(indiceIdioma)
			{
			case 0: return "La contraseña debe tener al menos 6 caracteres.";
			case 1: return "The password must be at least 6 characters.";
			case 2: return "Le mot de passe doit comporter au moins 6 caractères.";
			}
		}
		else if(nombreAccion == "Contraseñas No Coinciden")
		{
			switch(indiceIdioma)
			{
			case 0: return "Las contraseñas no coinciden.";
			case 1: return "Passwords do not match.";
			case 2: return "Les mots de passe ne correspondent pas.";
			}
		}
		else if(nombreAccion == "Correos No Coinciden")
		{
			switch(indiceIdioma)
			{
			case 0: return "Las direcciones de correo no coinciden.";
			case 1: return "Email do not match.";
			case 2: return "Les emails ne correspondent pas.";
			}
		}
		else if(nombreAccion == "Datos Correctos")
		{
			switch(indiceIdioma)
			{
			// Index 0 says the login succeeded, and "Datos No Correctos" below gives the failure
			// text. These two keys are the login outcome pair.
			case 0: return "Se ha iniciado sesión correctamente";
			case 1: return "It has logged correctly.";
			case 2: return "Sont consignées correctement.";
			}
		}
		else if(nombreAccion == "Datos No Correctos")
		{
			switch(indiceIdioma)
			{
			case 0: return "El usuario o contraseña no existen.";
			case 1: return "The user or password does not exist.";
			case 2: return "Ne existent pas l'utilisateur ou mot de passe.";
			}
		}

		return null;
	}

	/// <summary>
	/// Titles for shops and interaction points: weapon, potion and upgrade shops, rewards, save
	/// point, healing, racks, shelf, colosseum selection and the fight button. The first three keys
	/// return a trade name rather than the key. For example, "Tienda Ampliables" gives
	/// "Carpintero", "Carpenter" or "Charpentier". Most of the remaining keys repeat the key for
	/// every index.
	/// </summary>
	public static string DameTextosNombreTiendasIdiomas(string nombreTienda, int indiceIdioma)
	{
		if (nombreTienda == "Tienda Armas")
		{
			switch(indiceIdioma)
			{
			case 0: return "Herrero";
			case 1: return "Herrero"; 
			case 2: return "Herrero";
			}
		}
		else if (nombreTienda == "Tienda Pociones")
		{
			switch(indiceIdioma)
			{
			case 0: return "Mercader";
			case 1: return "Merchant"; 
			case 2: return "Marchand";
			}
		}
		else if (nombreTienda == "Tienda Ampliables")
		{
			switch(indiceIdioma)
			{
			case 0: return "Carpintero";
			case 1: return "Carpenter"; 
			case 2: return "Charpentier";
			}
		}
		else if (nombreTienda == "Puntos de Habilidad")
		{
			switch(indiceIdioma)
			{
			case 0: return "Puntos de Habilidad";
			case 1: return "Puntos de Habilidad"; 
			case 2: return "Puntos de Habilidad";
			}
		}
		else if (nombreTienda == "Recompensa Dinero")
		{
			switch(indiceIdioma)
			{
			case 0: return "Recompensa Dinero";
			case 1: return "Recompensa Dinero"; 
			case 2: return "Recompensa Dinero";
			}
		}
		else if (nombreTienda == "Recompensa Arma")
		{
			switch(indiceIdioma)
			{
			case 0: return "Recompensa Arma";
			case 1: return "Recompensa Arma"; 
			case 2: return "Recompensa Arma";
			}
		}
		else if (nombreTienda == "Recompensa Objeto")
		{
			switch(indiceIdioma)
			{
			case 0: return "Recompensa Objeto";
			case 1: return "Recompensa Objeto"; 
			case 2: return "Recompensa Objeto";
			}
		}
		else if (nombreTienda == "Guardar Partida")
		{
			switch(indiceIdioma)
			{
			case 0: return "Guardar Partida";
			case 1: return "Saved Game"; 
			case 2: return "Guardar Partida";
			}
		}
		else if (nombreTienda == "Recuperar Vida")
		{
			switch(indiceIdioma)
			{
			case 0: return "Recuperar Vida";
			case 1: return "Recuperar Vida"; 
			case 2: return "Recuperar Vida";
			}
		}
		else if (nombreTienda == "Armero Ligeras")
		{
			switch(indiceIdioma)
			{
			case 0: return "Armero Ligeras";
			case 1: return "Armero Ligeras"; 
			case 2: return "Armero Ligeras";
			}
		}
		else if (nombreTienda == "Armero SemiPesadas")
		{
			switch(indiceIdioma)
			{
			case 0: return "Armero SemiPesadas";
			case 1: return "Armero SemiPesadas"; 
			case 2: return "Armero SemiPesadas";
			}
		}
		else if (nombreTienda == "Armero Pesadas")
		{
			switch(indiceIdioma)
			{
			case 0: return "Armero Pesadas";
			case 1: return "Armero Pesadas"; 
			case 2: return "Armero Pesadas";
			}
		}
		else if (nombreTienda == "Estanteria Objetos")
		{
			switch(indiceIdioma)
			{
			case 0: return "Estanteria Objetos";
			case 1: return "Estanteria Objetos"; 
			case 2: return "Estanteria Objetos";
			}
		}
		else if (nombreTienda == "Seleccion de Coliseo")
		{
			switch(indiceIdioma)
			{
			case 0: return "Seleccion de Coliseo";
			case 1: return "Seleccion de Coliseo"; 
			case 2: return "Seleccion de Coliseo";
			}
		}
		else if (nombreTienda == "Luchar")
		{
			switch(indiceIdioma)
			{
			case 0: return "Luchar";
			case 1: return "Fight"; 
			case 2: return "Bats Toi";
			}
		}

		return null;
	}

	/// <summary>
	/// Instruction labels telling the player to tap an item to drop or take it. There are four
	/// keys, each pairing "Soltar" or "Coger" with "Arma" or "Objeto".
	/// </summary>
	public static string DameTextosEtiquetaMenusTuneles(string nombreAccion, int indiceIdioma)
	{
		if(nombreAccion == "Soltar Arma")
		{
			switch(indiceIdioma)
			{
			case 0: return "Pulsa en el Arma del equipo para soltarla.";
			case 1: return "Pulsa en el Arma del equipo para soltarla.";
			case 2: return "Pulsa en el Arma del equipo para soltarla.";
			}
		}
		else if(nombreAccion == "Coger Arma")
		{
			switch(indiceIdioma)
			{
			case 0: return "Pulsa en el Arma del armero para cogerla.";
			case 1: return "Pulsa en el Arma del armero para cogerla.";
			case 2: return "Pulsa en el Arma del armero para cogerla.";
			}
		}
		else if(nombreAccion == "Soltar Objeto")
		{
			switch(indiceIdioma)
			{
			case 0: return "Pulsa en el Objeto del equipo para soltarlo.";
			case 1: return "Pulsa en el Objeto del equipo para soltarlo.";
			case 2: return "Pulsa en el Objeto del equipo para soltarlo.";
			}
		}
		else if(nombreAccion == "Coger Objeto")
		{
			switch(indiceIdioma)
			{
			case 0: return "Pulsa en el Objeto de la estanteria para cogerlo.";
			case 1: return "Pulsa en el Objeto de la estanteria para cogerlo.";
			case 2: return "Pulsa en el Objeto de la estanteria para cogerlo.";
			}
		}

		return null;
	}

	/// <summary>
	/// Popup text for lacking the required level. Only the key "No Tiene Nivel" returns text, and
	/// it is the same for every language index.
	/// </summary>
	public static string DameTextosVentanaEmegenteSeleccionColiseo(string nombreAccion, int indiceIdioma)
	{
		if (nombreAccion == "No Tiene Nivel")
		{
			switch(indiceIdioma)
			{
			case 0: return "No puede luchar en este coliseo, no tiene el nivel requerido";
			case 1: return "No puede luchar en este coliseo, no tiene el nivel requerido"; 
			case 2: return "No puede luchar en este coliseo, no tiene el nivel requerido";
			}
		}

		return null;
	}

	/// <summary>
	/// Names for the three colosseums; each returns its key unchanged for indices 0 to 2. The key
	/// "Coliseo Pequeño" contains ñ, so the ordinal matching rule for "Contraseña Maxima" applies
	/// here too.
	/// </summary>
	public static string DameTextosNombreColiseosSeleccionColiseo(string nombreColiseo, int indiceIdioma)
	{
		if (nombreColiseo == "Coliseo Pequeño")
		{
			switch(indiceIdioma)
			{
			case 0: return "Coliseo Pequeño";
			case 1: return "Coliseo Pequeño"; 
			case 2: return "Coliseo Pequeño";
			}
		}
		else if (nombreColiseo == "Coliseo Mediano")
		{
			switch(indiceIdioma)
			{
			case 0: return "Coliseo Mediano";
			case 1: return "Coliseo Mediano"; 
			case 2: return "Coliseo Mediano";
			}
		}
		else if (nombreColiseo == "Coliseo Grande")
		{
			switch(indiceIdioma)
			{
			case 0: return "Coliseo Grande";
			case 1: return "Coliseo Grande"; 
			case 2: return "Coliseo Grande";
			}
		}

		return null;
	}

	/// <summary>
	/// Title and body text of the interiors explanation panel, keyed "Titulo" and "Texto
	/// Explicacion". The body is one long string with no line breaks, so wrapping is left to
	/// whatever displays it.
	/// </summary>
	public static string DameTextosExplicacionTunelesIdioma(string nombreElemento, int indiceIdioma)
	{
		if(nombreElemento == "Titulo")
		{
			switch(indiceIdioma)
			{
			case 0: return "Interiores Coliseo";
			case 1: return "Interiores Coliseo";
			case 2: return "Interiores Coliseo";
			}
		}
		else if(nombreElemento == "Texto Explicacion")
		{
			switch(indiceIdioma)
			{
			case 0: return "En los interiores podras comprar y vender tanto armas como objetos, ademas de poder aunmentar tu habilidades o restablecer algo de salud y muchas cosas mas esploralos.";
			case 1: return "En los interiores podras comprar y vender tanto armas como objetos, ademas de poder aunmentar tu habilidades o restablecer algo de salud y muchas cosas mas esploralos.";
			case 2: return "En los interiores podras comprar y vender tanto armas como objetos, ademas de poder aunmentar tu habilidades o restablecer algo de salud y muchas cosas mas esploralos.";
			}
		}

		// As in every method here, an unknown key or an index outside 0 to 2 ends here with null.
		return null;
	}
}
