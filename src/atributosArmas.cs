/*
 * Serves as a fixed table of integer weapon stats, looked up by weapon name and attribute name
 * ("Dano", "Peso" or "Duracion"). DameAtributosArma is static, so callers such as
 * ArmaRecogible.DameVidaArma use it without an instance. Each weapon has its own inner switch, and
 * every lookup that matches returns its constant at once. Any name or attribute that does not
 * match ends in a shared result of 0. The MonoBehaviour Start and Update methods are empty, so a
 * scene copy of this component adds no behaviour.
 */
using UnityEngine;

public class atributosArmas : MonoBehaviour {
	
	/// <summary>
	/// Matching is exact and case-sensitive on both strings. For example, ("Piedra","Duracion")
	/// returns 1. ("Piedra","Color") finds no inner case, reaches that weapon's break and falls
	/// through to the final return 0. An unknown weapon such as ("Espada","Dano") skips the outer
	/// switch and also returns 0.
	/// </summary>
	public static int DameAtributosArma(string nombreArma,string nombreAtributo){
		switch(nombreArma){
		// The key, baton and heel entries have a Duracion of 0. That is the same value an unknown
		// name gets, so a caller cannot tell these three from a missing weapon by duration alone.
		case "Llave Tubular":
			switch(nombreAtributo){
			case "Dano":
				return 8;
			case "Peso":
				return 100;
			case "Duracion":
				return 0;
			}
		// Control reaches this break only when nombreAtributo matched none of the inner cases.
		// Each later weapon block follows the same pattern.
		break;
		case "Porra":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 0;
			}
		break;
		case "Tacon":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 0;
			}
		break;
		// With a Duracion of 1, the stone gets the smallest non-zero durability in the table.
		case "Piedra":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 1;
			}
		break;
		case "Baston Ligero":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Cuchillo Corto Ligero":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Cuchillo Largo Ligero":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Hoz Ligera":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Hacha Corta Ligera":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Alabarba Larga Ligera":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Alabarba Corta Ligera":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Martillo Ligero":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Alabarba Japonesa SemiPesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Acero Doble SemiPesado":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Hacha Barbara SemiPesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Palo con Clavos SemiPesado":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Maza SemiPesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Hacha Larga SemiPesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Guadana SemiPesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Guillotina SemiPesada":
			switch(nombreAtributo){
			case "Dano":
				return 25;
			case "Peso":
				return 100;
			case "Duracion":
				// The scene name is read on every call, not cached. The same query returns 15
				// while "Tutorial Final" is loaded and 30 in any other scene.
				if(Application.loadedLevelName=="Tutorial Final") return 15;// Si estamos en el tutorial final siempre es duracion 15 y es para salir pitando del coliseo al campo de batalla
				return 30;
			}
		break;
		case "Maza Pesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Martillo Pesado":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Hacha Pesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Espada Pesada":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		// Only the name is used for lookup, so the order of cases does not matter. A new weapon
		// needs its own block here, or every attribute for it will come back as 0.
		case "Arco":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		case "Lanza":
			switch(nombreAtributo){
			case "Dano":
				return 100;
			case "Peso":
				return 100;
			case "Duracion":
				return 100;
			}
		break;
		}
		// Ponemos este return si que no estan en la lista no se les puede coger.
		return 0;
	}
	
	// Use this for initialization
	public void Start () {	
	}
	
	// Update is called once per frame
	public void Update () {		
	}
}
