/*
 * Click handler that sets a static flag, plays the "Sonido Entrar" sound, turns off the animator's
 * mostrarBanner bool and turns on mostrarIntersticial.
 */
using UnityEngine;

[System.Serializable]
public class PulsarEnBotonSiguiente : MonoBehaviour {
	public static bool haPulsadoEnBotonSiguiente;
	
	public void HaPulsadoEnBotonSiguiente() {
		haPulsadoEnBotonSiguiente = true;
		GameObject.Find("Sonido Entrar").audio.Play();
		Jugabilidad.animPersonaje.SetBool("mostrarBanner", false);
		Jugabilidad.animPersonaje.SetBool("mostrarIntersticial", true);
	}
	
	void Start () {
		
	}
	
	void Update () {
	
	}
}
