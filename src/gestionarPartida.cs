/*
 * Saves game state to Unity PlayerPrefs and restores it. It works through static fields held on
 * other classes such as sincronizarEquipo, menuArmero, pocionesEstanteria, pulsaEnBotonPocion,
 * tiendaAmpliables, Jugabilidad and ControlTablaEstadisticas. Each Guardar method writes an array
 * as a length key plus one key per index, and its Cargar partner rebuilds the array at that length
 * and reads the same keys back, so the two key sets must stay identical. guardarPartida runs the
 * save steps. cargarPartida runs the load steps and then hands the restored data to scene
 * components found by name. cargarPartidaEscenarioDeCombate restores only equipment, potions and a
 * subset of character values.
 */
using UnityEngine;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// Every save and load member is static, so callers use it without an instance; Start and Update do
/// nothing.
/// </summary>
public class gestionarPartida : MonoBehaviour {

	static public int tamanoArmero;
	static public string paginaGuadarDatosEnBaseDeDatos = "http://partidas.example/GuardarDatosPatida.php";
	static public string seguridad = "SECURITY_KEY_PLACEHOLDER";
	static public string armasEquipo;
	static public string vidaArmasEquipo;
	static public string objetosEquipo;
	static public string objetosEstanteria;
	static public string armasArmeroDeArmasLigeras;
	static public string vidaArmasLigerasArmero;
	static public string armasArmeroDeArmasSemiPesadas;
	static public string vidaArmasSemiPesadasArmero;
	static public string armasArmeroDeArmasPesadas;
	static public string vidaArmasPesadasArmero;

	/// <summary>
	/// Joins the strings with commas and no trailing separator, so {"a","b","c"} gives "a,b,c" and
	/// {"a"} gives "a", because concatenating null with a string yields that string. An empty array
	/// skips the loop and returns null, not an empty string.
	/// </summary>
	static public string DameCadenaConcatenada(string[] cadena){
		string cadenaConcatenada = null;
		for (int i=0  ; i < cadena.Length ; i++){
			if (i < cadena.Length-1){
				cadenaConcatenada = cadenaConcatenada + cadena[i] + ",";
			} else {
				cadenaConcatenada = cadenaConcatenada + cadena[i];
			}
		}
		return cadenaConcatenada;
	}
	/// <summary>
	/// Same joining for ints, each written as its decimal text: {3,0,12} gives "3,0,12", and an
	/// empty array returns null.
	/// </summary>
	static public string DameCadenaConcatenadaInt(int[] cadena){
		string cadenaConcatenada = null;
		for (int i=0  ; i < cadena.Length ; i++){
			if (i < cadena.Length-1){
				cadenaConcatenada = cadenaConcatenada + cadena[i] + ",";
			} else {
				cadenaConcatenada = cadenaConcatenada + cadena[i];
			}
		}
		return cadenaConcatenada;
	}

	/// <summary>
	/// Writes the equipped weapons under armasEquipo0, armasEquipo1, ... and the matching
	/// vidaElementosEquipo values under vidaArmasEquipo0, ..., plus the count, bag width and
	/// selected slot that CargarArmasEquipo reads back. vidaElementosEquipo must have at least as
	/// many entries as armasEquipoGuardadas, or the loop throws IndexOutOfRangeException.
	/// </summary>
	static public void GuardarArmasEquipo(){
		PlayerPrefs.SetInt ("tamanoMaximoArmasEquipo", sincronizarEquipo.armasEquipoGuardadas.Length);
		// Only the width is stored, and on load the height is fixed at 70, so a bag saved 350 wide
		// comes back with sizeDelta (350, 70).
		PlayerPrefs.SetFloat("tamanoMaximoBolsaArmas", sincronizarEquipo.bolsaArmas.rect.width);
		PlayerPrefs.SetInt ("armaSeleccionado", sincronizarEquipo.armaSeleccionado);
		for ( int i = 0; i < sincronizarEquipo.armasEquipoGuardadas.Length; i++){
			PlayerPrefs.SetString("armasEquipo" + i, sincronizarEquipo.armasEquipoGuardadas[i]);
			PlayerPrefs.SetInt("vidaArmasEquipo" + i, sincronizarEquipo.vidaElementosEquipo[i]);
		}
	}
	
	/// <summary>
	/// Same pattern as GuardarArmasEquipo for the potion bag, but with one string per slot and no
	/// selection index.
	/// </summary>
	static public void GuardarObjetosEquipo(){
		PlayerPrefs.SetInt ("tamanoMaximoObjetosEquipo", pulsaEnBotonPocion.objetosEquipoGuardadas.Length);
		PlayerPrefs.SetFloat("tamanoMaximoBolsaObjetos", pulsaEnBotonPocion.bolsaObjetos.rect.width);
		for ( int i = 0; i < pulsaEnBotonPocion.objetosEquipoGuardadas.Length; i++){
			PlayerPrefs.SetString("objetosEquipo" + i, pulsaEnBotonPocion.objetosEquipoGuardadas[i]);
		}
	}
	
	/// <summary>
	/// Stores the shelf count and one string per slot under objetosEstanteria0, objetosEstanteria1,
	/// ...; no width is saved for the shelf.
	/// </summary>
	static public void GuardarObjetosEstanteria(){
		PlayerPrefs.SetInt ("tamanoMaximoObjetosEstanteria", pocionesEstanteria.objetosGuardadoEstanteria.Length);
		for ( int i = 0; i < pocionesEstanteria.objetosGuardadoEstanteria.Length; i++){
			PlayerPrefs.SetString("objetosEstanteria" + i, pocionesEstanteria.objetosGuardadoEstanteria[i]);
		}
	}
	
	/// <summary>
	/// The three armero savers differ only in array and key prefix: a count key, then a name and a
	/// vida value per slot, so each vida array must be at least as long as its name array.
	/// </summary>
	static public void GuardarArmasArmeroLigeras(){
		PlayerPrefs.SetInt ("tamanoMaximoArmeroArmasLigeras", menuArmero.armasLigerasGuardadasArmero.Length);
		for ( int i = 0; i < menuArmero.armasLigerasGuardadasArmero.Length; i++){
			PlayerPrefs.SetString("armasArmeroDeArmasLigeras" + i, menuArmero.armasLigerasGuardadasArmero[i]);
			PlayerPrefs.SetInt("vidaArmasLigerasArmero" + i, menuArmero.vidaArmasLigerasArmero[i]);
		}
	}
	
	static public void GuardarArmasArmeroSemiPesadas(){
		PlayerPrefs.SetInt ("tamanoMaximoArmeroArmasSemiPesadas", menuArmero.armasSemiPesadasGuardadasArmero.Length);
		for ( int i = 0; i < menuArmero.armasSemiPesadasGuardadasArmero.Length; i++){
			PlayerPrefs.SetString("armasArmeroDeArmasSemiPesadas" + i, menuArmero.armasSemiPesadasGuardadasArmero[i]);
			PlayerPrefs.SetInt("vidaArmasSemiPesadasArmero" + i, menuArmero.vidaArmasSemiPesadasArmero[i]);
		}
	}
	
	static public void GuardarArmasArmeroPesadas(){
		PlayerPrefs.SetInt ("tamanoMaximoArmeroArmasPesadas", menuArmero.armasPesadasGuardadasArmero.Length);
		for ( int i = 0; i < menuArmero.armasPesadasGuardadasArmero.Length; i++){
			PlayerPrefs.SetString("armasArmeroDeArmasPesadas" + i, menuArmero.armasPesadasGuardadasArmero[i]);
			PlayerPrefs.SetInt("vidaArmasPesadasArmero" + i, menuArmero.vidaArmasPesadasArmero[i]);
		}
	}
	/// <summary>
	/// Reallocates armasEquipoGuardadas to the saved count; if the key is absent,
	/// PlayerPrefs.GetInt returns 0, the array is empty and the loop does nothing.
	/// vidaElementosEquipo is not reallocated, so it must already hold at least that many entries.
	/// </summary>
	static public void CargarArmasEquipo(){
		sincronizarEquipo.armasEquipoGuardadas = new string[PlayerPrefs.GetInt ("tamanoMaximoArmasEquipo")];
		sincronizarEquipo.bolsaArmas.sizeDelta = new Vector2 (PlayerPrefs.GetFloat("tamanoMaximoBolsaArmas"), 70);
		sincronizarEquipo.armaSeleccionado = PlayerPrefs.GetInt("armaSeleccionado");
		for ( int i = 0; i < sincronizarEquipo.armasEquipoGuardadas.Length; i++){
			sincronizarEquipo.armasEquipoGuardadas[i] = PlayerPrefs.GetString("armasEquipo" + i);
			sincronizarEquipo.vidaElementosEquipo[i] = PlayerPrefs.GetInt("vidaArmasEquipo" + i);
		} 
	}
	
	/// <summary>
	/// Same rebuild for the potion bag: a saved count of 4 leads to reads of objetosEquipo0 through
	/// objetosEquipo3, and a missing string key comes back as an empty string.
	/// </summary>
	static public void CargarObjetosEquipo(){
		pulsaEnBotonPocion.objetosEquipoGuardadas = new string[PlayerPrefs.GetInt ("tamanoMaximoObjetosEquipo")];
		pulsaEnBotonPocion.bolsaObjetos.sizeDelta = new Vector2 (PlayerPrefs.GetFloat("tamanoMaximoBolsaObjetos"), 70);
		
		for ( int i = 0; i < pulsaEnBotonPocion.objetosEquipoGuardadas.Length; i++){
			pulsaEnBotonPocion.objetosEquipoGuardadas[i] = PlayerPrefs.GetString("objetosEquipo" + i);
		} 
	}
	
	static public void CargarObjetosEstanteria(){
		pocionesEstanteria.objetosGuardadoEstanteria = new string[PlayerPrefs.GetInt ("tamanoMaximoObjetosEstanteria")];
		for ( int i = 0; i < pocionesEstanteria.objetosGuardadoEstanteria.Length; i++){
			pocionesEstanteria.objetosGuardadoEstanteria[i] = PlayerPrefs.GetString("objetosEstanteria" + i);
		}
	}
	
	/// <summary>
	/// Rebuilds the name array at the saved size but writes vida values into the existing
	/// vidaArmasLigerasArmero array, which must already be long enough; the semi-heavy and heavy
	/// loaders below follow the same rule.
	/// </summary>
	static public void CargarArmasArmeroLigeras(){
		menuArmero.armasLigerasGuardadasArmero = new string[PlayerPrefs.GetInt ("tamanoMaximoArmeroArmasLigeras")];
		for ( int i = 0; i < menuArmero.armasLigerasGuardadasArmero.Length; i++){
			menuArmero.armasLigerasGuardadasArmero[i] = PlayerPrefs.GetString("armasArmeroDeArmasLigeras" + i);
			menuArmero.vidaArmasLigerasArmero[i] = PlayerPrefs.GetInt("vidaArmasLigerasArmero" + i);
		}
	}
	
	static public void CargarArmasArmeroSemiPesadas(){
		menuArmero.armasSemiPesadasGuardadasArmero = new string[PlayerPrefs.GetInt ("tamanoMaximoArmeroArmasSemiPesadas")];
		for ( int i = 0; i < menuArmero.armasSemiPesadasGuardadasArmero.Length; i++){
			menuArmero.armasSemiPesadasGuardadasArmero[i] = PlayerPrefs.GetString("armasArmeroDeArmasSemiPesadas" + i);
			menuArmero.vidaArmasSemiPesadasArmero[i] = PlayerPrefs.GetInt("vidaArmasSemiPesadasArmero" + i);
		}
	}
	
	static public void CargarArmasArmeroPesadas(){
		menuArmero.armasPesadasGuardadasArmero = new string[PlayerPrefs.GetInt ("tamanoMaximoArmeroArmasPesadas")];
		for ( int i = 0; i < menuArmero.armasPesadasGuardadasArmero.Length; i++){
			menuArmero.armasPesadasGuardadasArmero[i] = PlayerPrefs.GetString("armasArmeroDeArmasPesadas" + i);
			menuArmero.vidaArmasPesadasArmero[i] = PlayerPrefs.GetInt("vidaArmasPesadasArmero" + i);
		}
	}
	/// <summary>
	/// Stores booleans as the text "true" or "false" so they can go through PlayerPrefs.SetString,
	/// since PlayerPrefs has no bool setter.
	/// </summary>
	static public string ConvertirBooleanToString(bool valorBooleano){
		if (valorBooleano == true){
			return "true";
		} else {
			return "false";
		}
	}
	/// <summary>
	/// Only the exact lowercase "true" maps to true. "True", the empty string returned for a
	/// missing key, or any other text gives false, so flags that were never saved load as false.
	/// </summary>
	static public bool ConvertirStringToBoolean(string valorString){
		if (valorString == "true"){
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Writes shop slot counts, purchase flags, stock counts, money, level and experience, skill
	/// points, life, statistics and coliseum percentages as separate keys. Some key strings differ
	/// from their field names (numSlotLigeroArmero, numeroStockSlotEstaneriaMediana), and
	/// CargarElementosPersonaje must use exactly the same spellings to read them back.
	/// </summary>
	static public void GuardarElementosPersonaje(){
		PlayerPrefs.SetInt ("numSlotEquipo", tiendaAmpliables.numSlotEquipo);
		PlayerPrefs.SetInt ("numSlotObjetos", tiendaAmpliables.numSlotObjetos);
		PlayerPrefs.SetInt ("numSlotLigeroArmero", tiendaAmpliables.numSlotLigeraArmero);
		PlayerPrefs.SetInt ("numSlotSemiPesadaArmero", tiendaAmpliables.numSlotSemiPesadaArmero);
		PlayerPrefs.SetInt ("numSlotPesadaArmero", tiendaAmpliables.numSlotPesadaArmero);
		PlayerPrefs.SetInt ("numSlotEstanteria", tiendaAmpliables.numSlotEstanteria);
		PlayerPrefs.SetString ("haCompradoCamaMediana", ConvertirBooleanToString(tiendaAmpliables.haCompradoCamaMediana));
		PlayerPrefs.SetString ("haCompradoCamaGrande", ConvertirBooleanToString(tiendaAmpliables.haCompradoCamaGrande));
		PlayerPrefs.SetString ("haCompradoEstanteriaMediana", ConvertirBooleanToString(tiendaAmpliables.haCompradoEstanteriaMediana));
		PlayerPrefs.SetString ("haCompradoEstanteriaGrande", ConvertirBooleanToString(tiendaAmpliables.haCompradoEstanteriaGrande));
		PlayerPrefs.SetInt ("numeroStockSlotEstaneriaMediana", tiendaAmpliables.numeroStockSlotEstanteriaMediana);
		PlayerPrefs.SetInt ("numeroStockSlotEstanteriaGrande", tiendaAmpliables.numeroStockSlotEstanteriaGrande);
		PlayerPrefs.SetInt ("numeroStockSlotCamaMediana", tiendaAmpliables.numeroStockSlotCamaMediana);
		PlayerPrefs.SetInt ("numeroStockSlotCamaGrande", tiendaAmpliables.numeroStockSlotCamaGrande);
		PlayerPrefs.SetInt ("numeroStockSlotEquipo", tiendaAmpliables.numeroStockSlotEquipo);
		PlayerPrefs.SetInt ("numeroStockSlotObjetos", tiendaAmpliables.numeroStockSlotObjetos);
		PlayerPrefs.SetInt ("numeroStockSlotLigeraArmero", tiendaAmpliables.numeroStockSlotLigeraArmero);
		PlayerPrefs.SetInt ("numeroStockSlotSemiPesadasArmero", tiendaAmpliables.numeroStockSlotSemiPesadasArmero);
		PlayerPrefs.SetInt ("numeroStockSlotPesadasArmero", tiendaAmpliables.numeroStockSlotPesadasArmero);
		PlayerPrefs.SetInt ("ValorDineroDisponible", Jugabilidad.ValorDineroDisponible);
		PlayerPrefs.SetInt("valorNivelPersonaje", sincronizarEquipo.valorNivelPersonaje);
		PlayerPrefs.SetInt("valorMaximoSubirNivel", sincronizarEquipo.valorMaximoSubirNivel);
		PlayerPrefs.SetInt("expRecogida", sincronizarEquipo.expRecogida);
		PlayerPrefs.SetInt("expTotal", sincronizarEquipo.expTotal);
		PlayerPrefs.SetInt("valorPuntosHabilidadObtenidos", CollPergaminoHabilidades.valorPuntosHabilidadObtenidos);
		PlayerPrefs.SetInt("vida", CollPergaminoHabilidades.contVida);
		PlayerPrefs.SetInt("fuerza", CollPergaminoHabilidades.contFuerza);
		PlayerPrefs.SetInt("agilidad", CollPergaminoHabilidades.contAgilidad);
		// Slider values are floats and the cast truncates, so a bar at 87.6 is saved as 87.
		PlayerPrefs.SetInt("vidaActualPersonaje", (int)Jugabilidad.barraDuracionVidaPersonaje.value);
		PlayerPrefs.SetInt("vidaMaximaPersonaje", (int)Jugabilidad.barraDuracionVidaPersonaje.maxValue);
		PlayerPrefs.SetInt("dineroGastado", ControlTablaEstadisticas.dineroGastado);
		PlayerPrefs.SetInt("distanciaRecorrida", ControlTablaEstadisticas.distanciaRecorrida);
		PlayerPrefs.SetInt("pocionesTomadas", ControlTablaEstadisticas.pocionesTomadas);
		PlayerPrefs.SetInt("recompensasAdquiridas", ControlTablaEstadisticas.recompensasAdquiridas);
		PlayerPrefs.SetInt("vecesMuerto", ControlTablaEstadisticas.vecesMuerto);
		PlayerPrefs.SetInt("zombiesMatados", ControlTablaEstadisticas.zombiesMatados);
		PlayerPrefs.SetInt("porcentajeColiseoPequeno", Jugabilidad.porcentajeColiseoPequeno);
		PlayerPrefs.SetInt("porcentajeColiseoMediano", Jugabilidad.porcentajeColiseoMediano);
		PlayerPrefs.SetInt("porcentajeColiseoGrande", Jugabilidad.porcentajeColiseoGrande);
	}
	
	/// <summary>
	/// Reads back every key GuardarElementosPersonaje writes, in the same grouping; an absent key
	/// yields 0, or false for the flags, and the money label is refreshed as part of the load.
	/// </summary>
	static public void CargarElementosPersonaje(){
		tiendaAmpliables.numSlotEquipo = PlayerPrefs.GetInt ("numSlotEquipo");
		tiendaAmpliables.numSlotObjetos = PlayerPrefs.GetInt ("numSlotObjetos");
		tiendaAmpliables.numSlotLigeraArmero = PlayerPrefs.GetInt ("numSlotLigeroArmero");
		tiendaAmpliables.numSlotSemiPesadaArmero = PlayerPrefs.GetInt ("numSlotSemiPesadaArmero");
		tiendaAmpliables.numSlotPesadaArmero = PlayerPrefs.GetInt ("numSlotPesadaArmero");
		tiendaAmpliables.numSlotEstanteria = PlayerPrefs.GetInt ("numSlotEstanteria");
		tiendaAmpliables.haCompradoCamaMediana = ConvertirStringToBoolean(PlayerPrefs.GetString ("haCompradoCamaMediana"));
		tiendaAmpliables.haCompradoCamaGrande = ConvertirStringToBoolean(PlayerPrefs.GetString ("haCompradoCamaGrande"));
		tiendaAmpliables.haCompradoEstanteriaMediana = ConvertirStringToBoolean(PlayerPrefs.GetString ("haCompradoEstanteriaMediana"));
		tiendaAmpliables.haCompradoEstanteriaGrande = ConvertirStringToBoolean(PlayerPrefs.GetString ("haCompradoEstanteriaGrande"));
		tiendaAmpliables.numeroStockSlotEstanteriaMediana = PlayerPrefs.GetInt ("numeroStockSlotEstaneriaMediana");
		tiendaAmpliables.numeroStockSlotEstanteriaGrande = PlayerPrefs.GetInt ("numeroStockSlotEstanteriaGrande");
		tiendaAmpliables.numeroStockSlotCamaMediana = PlayerPrefs.GetInt ("numeroStockSlotCamaMediana");
		tiendaAmpliables.numeroStockSlotCamaGrande = PlayerPrefs.GetInt ("numeroStockSlotCamaGrande");
		tiendaAmpliables.numeroStockSlotEquipo = PlayerPrefs.GetInt ("numeroStockSlotEquipo");
		tiendaAmpliables.numeroStockSlotObjetos = PlayerPrefs.GetInt ("numeroStockSlotObjetos");
		tiendaAmpliables.numeroStockSlotLigeraArmero = PlayerPrefs.GetInt ("numeroStockSlotLigeraArmero");
		tiendaAmpliables.numeroStockSlotSemiPesadasArmero = PlayerPrefs.GetInt ("numeroStockSlotSemiPesadasArmero");
		tiendaAmpliables.numeroStockSlotPesadasArmero = PlayerPrefs.GetInt("numeroStockSlotPesadasArmero");
		Jugabilidad.ValorDineroDisponible = PlayerPrefs.GetInt ("ValorDineroDisponible");
		// The "n0" format adds group separators and no decimals, so 12345 shows as 12,345 under a
		// culture that groups digits with commas.
		Jugabilidad.dineroDisponible.text = Jugabilidad.ValorDineroDisponible.ToString("n0");
		sincronizarEquipo.valorNivelPersonaje = PlayerPrefs.GetInt("valorNivelPersonaje");
		sincronizarEquipo.valorMaximoSubirNivel = PlayerPrefs.GetInt("valorMaximoSubirNivel");
		sincronizarEquipo.expRecogida = PlayerPrefs.GetInt("expRecogida");
		sincronizarEquipo.expTotal = PlayerPrefs.GetInt("expTotal");
		CollPergaminoHabilidades.valorPuntosHabilidadObtenidos = PlayerPrefs.GetInt("valorPuntosHabilidadObtenidos");
		CollPergaminoHabilidades.contVida = PlayerPrefs.GetInt("vida");
		CollPergaminoHabilidades.contFuerza = PlayerPrefs.GetInt("fuerza");
		CollPergaminoHabilidades.contAgilidad = PlayerPrefs.GetInt("agilidad");
		// maxValue is set before value because a Slider clamps value to its range: if the old
		// maximum were 100, restoring a value of 120 first would store 100.
		Jugabilidad.barraDuracionVidaPersonaje.maxValue = PlayerPrefs.GetInt("vidaMaximaPersonaje");
		Jugabilidad.barraDuracionVidaPersonaje.value = PlayerPrefs.GetInt("vidaActualPersonaje");
		// The life label and CollCama.vidaQueSube are copied from the bar after it is set.
		sincronizarEquipo.numeroVidaActualPersonaje.text = "" + Jugabilidad.barraDuracionVidaPersonaje.value;
		CollCama.vidaQueSube = Jugabilidad.barraDuracionVidaPersonaje.value;
		ControlTablaEstadisticas.dineroGastado = PlayerPrefs.GetInt("dineroGastado");
		ControlTablaEstadisticas.distanciaRecorrida = PlayerPrefs.GetInt("distanciaRecorrida");
		ControlTablaEstadisticas.pocionesTomadas = PlayerPrefs.GetInt("pocionesTomadas");
		ControlTablaEstadisticas.recompensasAdquiridas = PlayerPrefs.GetInt("recompensasAdquiridas");
		ControlTablaEstadisticas.vecesMuerto = PlayerPrefs.GetInt("vecesMuerto");
		ControlTablaEstadisticas.zombiesMatados = PlayerPrefs.GetInt("zombiesMatados");
		Jugabilidad.porcentajeColiseoPequeno = PlayerPrefs.GetInt("porcentajeColiseoPequeno");
		Jugabilidad.porcentajeColiseoMediano = PlayerPrefs.GetInt("porcentajeColiseoMediano");
		Jugabilidad.porcentajeColiseoGrande = PlayerPrefs.GetInt("porcentajeColiseoGrande");
	}

	/// <summary>
	/// Loads only money, life and statistics for the combat scene; slot counts, purchase flags,
	/// level, experience, skill points and coliseum percentages keep whatever values they already
	/// hold.
	/// </summary>
	static public void CargarElementosPersonajeEscenarioDeCombate(){
		Jugabilidad.ValorDineroDisponible = PlayerPrefs.GetInt ("ValorDineroDisponible");
		Jugabilidad.dineroDisponible.text = Jugabilidad.ValorDineroDisponible.ToString("n0");
		// Same max-then-value order as in CargarElementosPersonaje, for the same clamping reason.
		Jugabilidad.barraDuracionVidaPersonaje.maxValue = PlayerPrefs.GetInt("vidaMaximaPersonaje");
		Jugabilidad.barraDuracionVidaPersonaje.value = PlayerPrefs.GetInt("vidaActualPersonaje");
		sincronizarEquipo.numeroVidaActualPersonaje.text = "" + Jugabilidad.barraDuracionVidaPersonaje.value;
		CollCama.vidaQueSube = Jugabilidad.barraDuracionVidaPersonaje.value;
		ControlTablaEstadisticas.dineroGastado = PlayerPrefs.GetInt("dineroGastado");
		ControlTablaEstadisticas.distanciaRecorrida = PlayerPrefs.GetInt("distanciaRecorrida");
		ControlTablaEstadisticas.pocionesTomadas = PlayerPrefs.GetInt("pocionesTomadas");
		ControlTablaEstadisticas.recompensasAdquiridas = PlayerPrefs.GetInt("recompensasAdquiridas");
		ControlTablaEstadisticas.vecesMuerto = PlayerPrefs.GetInt("vecesMuerto");
		ControlTablaEstadisticas.zombiesMatados = PlayerPrefs.GetInt("zombiesMatados");
	}
	
	/// <summary>
	/// Writes the sprite name of each bag button's image under Equipo0, Equipo1, ... and its vida
	/// under VidaEquipo0, ...; these keys are separate from the armasEquipo keys. Every button
	/// needs an image with a sprite, and vidaElementosEquipo must be at least as long as
	/// armasMenuBolsa.
	/// </summary>
	static public void guardarArrayEquipo(){
		for ( int i = 0; i < sincronizarEquipo.armasMenuBolsa.Length; i++){
			PlayerPrefs.SetString("Equipo" + i, sincronizarEquipo.armasMenuBolsa[i].image.sprite.name);
			PlayerPrefs.SetInt("VidaEquipo" + i, sincronizarEquipo.vidaElementosEquipo[i]);
		} 
	}
	
	/// <summary>
	/// The other classes' own save methods are called first. The PlayerPrefs writers that follow
	/// read the static arrays and counters those classes hold, so anything those calls change is
	/// included in what gets written.
	/// </summary>
	static public void guardarPartida(){
		pocionesEstanteria.GuardarObjetosEstanteria();
		menuArmero.GuardarArmeroArmasLigeras();
		menuArmero.GuardarArmeroArmasSemiPesadas();
		menuArmero.GuardarArmeroArmasPesadas();
		sincronizarEquipo.GuardarArmasEquipo();
		pulsaEnBotonPocion.GuardarObjetosEquipo();
		GuardarArmasEquipo();
		GuardarObjetosEquipo();
		GuardarElementosPersonaje();
		GuardarObjetosEstanteria();
		GuardarArmasArmeroLigeras();
		GuardarArmasArmeroSemiPesadas();
		GuardarArmasArmeroPesadas();
	}

	/// <summary>
	/// Restores the equipment and potion arrays plus the combat subset of character values, then
	/// has the sincronizarEquipo component and pulsaEnBotonPocion load. The static reads come first
	/// so that those later calls run with the shared fields already filled.
	/// </summary>
	static public void cargarPartidaEscenarioDeCombate(){
		sincronizarEquipo post4;
		gestionarPartida.CargarArmasEquipo();
		gestionarPartida.CargarObjetosEquipo();
		gestionarPartida.CargarElementosPersonajeEscenarioDeCombate();
		// GameObject.Find returns null when no active object has this name, and GetComponent then
		// throws, so the scene needs an active Botones Barra Vida object carrying a
		// sincronizarEquipo component.
		post4 = (sincronizarEquipo) GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo));
		post4.CargarArmasEquipo();
		pulsaEnBotonPocion.CargarObjetosEquipo();
	}

	/// <summary>
	/// Full load: all PlayerPrefs readers run first and fill the static fields. Only then are the
	/// shelf, armero and equipment components located and asked to load, followed by
	/// pulsaEnBotonPocion.
	/// </summary>
	static public void cargarPartida(){
		GameObject DineroBarras;
		pocionesEstanteria post;
		menuArmero post3;
		sincronizarEquipo post4;
		gestionarPartida.CargarArmasEquipo();
		gestionarPartida.CargarObjetosEquipo();
		gestionarPartida.CargarObjetosEstanteria();
		gestionarPartida.CargarArmasArmeroLigeras();
		gestionarPartida.CargarArmasArmeroSemiPesadas();
		gestionarPartida.CargarArmasArmeroPesadas();
		gestionarPartida.CargarElementosPersonaje();
		// Requires active objects named Estanteria, CollArmeroLigeras and Botones Barra Vida
		// carrying these components. If one is missing, Find returns null, the following
		// GetComponent call throws, and the remaining load steps do not run.
		DineroBarras = GameObject.Find("Estanteria");
		post = (pocionesEstanteria) DineroBarras.GetComponent(typeof(pocionesEstanteria));
		post.CargarPocionesEstanteria();
		// One menuArmero instance on CollArmeroLigeras loads all three armero categories.
		post3 = (menuArmero) GameObject.Find("CollArmeroLigeras").GetComponent(typeof(menuArmero));
		post3.CargarArmeroArmasLigeras();
		post3.CargarArmeroArmasSemiPesadas();
		post3.CargarArmeroArmasPesadas();
		post4 = (sincronizarEquipo) GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo));
		post4.CargarArmasEquipo();
		pulsaEnBotonPocion.CargarObjetosEquipo();
		// Reached only after every load step above has finished without throwing.
		tuneles.desactivarHabitaciones = true;
	}
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
