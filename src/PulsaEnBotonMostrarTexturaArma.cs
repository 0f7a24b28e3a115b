/*
 * Click handler that only sets an instance flag; nothing in this component clears it.
 */
using UnityEngine;

[System.Serializable]
public class PulsaEnBotonMostrarTexturaArma : MonoBehaviour {
	public bool haPulsadoEnBotonMostrarTexturaArma;

	public void HaPulsadoEnBotonMostrarTexturaArma() {
		haPulsadoEnBotonMostrarTexturaArma = true;
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
