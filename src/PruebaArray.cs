/*
 * Test component that keeps a list of weapon objects and edits it from the keyboard. Q, W, E and R
 * append a weapon, and A and S print entries 0 and 1. Z and X remove entries 0 and 1, D and F
 * print and then remove entries 2 and 3, P prints the list and O prints its length.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PruebaArray : MonoBehaviour {
	public GameObject[] arrayArmasArmero = new GameObject[0];
	public UnityScript.Lang.Array armasArmero;
	public GameObject pistola;
	public GameObject maza;
	public GameObject porra;
	public GameObject tacon;
	
	/// <summary>
	/// Wraps arrayArmasArmero in the list at construction time, before Start runs.
	/// </summary>
	public PruebaArray() {
		armasArmero = new UnityScript.Lang.Array((IEnumerable)arrayArmasArmero);
	}
	
	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Q)){
			armasArmero.Push(pistola);
		}
		if(Input.GetKeyDown(KeyCode.W)){
			armasArmero.Push(maza);
		}
		if(Input.GetKeyDown(KeyCode.E)){
			armasArmero.Push(porra);
		}
		if(Input.GetKeyDown(KeyCode.R)){
			armasArmero.Push(tacon);
		}
		if(Input.GetKeyDown(KeyCode.A)){
			print(armasArmero[0]);
		}
		if(Input.GetKeyDown(KeyCode.S)){
			print(armasArmero[1]);
		}
		if(Input.GetKeyDown(KeyCode.D)){
			print(armasArmero[2]);
		}
		if(Input.GetKeyDown(KeyCode.F)){
			print(armasArmero[3]);
		}
		if(Input.GetKeyDown(KeyCode.Z)){
			armasArmero.RemoveAt(0);
		}
		if(Input.GetKeyDown(KeyCode.X)){
			armasArmero.RemoveAt(1);
		}
		if(Input.GetKeyDown(KeyCode.D)){
			armasArmero.RemoveAt(2);
		}
		if(Input.GetKeyDown(KeyCode.F)){
			armasArmero.RemoveAt(3);
		}
		if(Input.GetKeyDown(KeyCode.P)){
			print(armasArmero);
		}
		if(Input.GetKeyDown(KeyCode.O)){
			print(armasArmero.length);
		}
	}
}
