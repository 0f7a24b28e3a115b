/*
 * Stores the five ratings the player gives in the game analysis: gameplay, graphics, sound, fun
 * and difficulty. Each Analisis method overwrites one counter with the number it receives, so only
 * the latest choice per category is kept. The five button arrays and the two private strings are
 * Inspector or field data that the shown methods do not read.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnalisisJuego : MonoBehaviour {
	//Almacena los distinto datos del analisis de juego enviado por el jugador//
	public int contJugabilidad;
	public int contGraficos;
	public int contSonido;
	public int contDiversion;
	public int contDificultad;
	public Button[] arrayJugabilidad;
	public Button[] arrayGraficos;
	public Button[] arraySonido;
	public Button[] arrayDiversion;
	public Button[] arrayDificultad;
	private string paginaGuadarDatosAnalisisEnBaseDeDatos="http://juego.example/GuardarDatosPatida.php";
	private string seguridad="PLACEHOLDER_SECRET";
	
	public virtual void GuardarDatosEnBaseDeDatos()
	{
		
	}
	
	/// <summary>
	/// Takes the value as given, with no range check. A second call replaces the first, so choosing
	/// 3 and then 5 leaves contJugabilidad at 5.
	/// </summary>
	public virtual void AnalisisJugabilidad( int numero  )
	{
		contJugabilidad=numero;
	}
	
	public virtual void AnalisisGraficos( int numero  )
	{
		contGraficos=numero;
	}
	
	public virtual void AnalisisSonido( int numero  )
	{
		contSonido=numero;
	}
	
	public virtual void AnalisisDiversion( int numero  )
	{
		contDiversion=numero;
	}
	
	public virtual void AnalisisDificultad( int numero  )
	{
		contDificultad=numero;
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
}
