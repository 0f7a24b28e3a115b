/*
 * Click handler that sets a static flag, plays the "Sonido Entrar" sound and turns off the
 * animator's mostrarBanner bool.
 */
using UnityEngine;

[System.Serializable]
public class PulsarEnBotonInicio : MonoBehaviour {
	public static bool haPulsadoEnBotonInicio;
	
	public void HaPulsadoEnBotonInicio() {
		haPulsadoEnBotonInicio = true;
		GameObject.Find("Sonido Entrar").audio.Play();
		Jugabilidad.animPersonaje.SetBool("mostrarBanner", false);
	}
	
	void Start () {
		
	}
	
	void Update () {
	
	}
}
